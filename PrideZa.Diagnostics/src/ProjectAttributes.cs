namespace PrideZa.Diagnostics
{
    /// <summary>
    /// Project attributes
    /// </summary>
    public class ProjectAttributes
    {
        /// <summary>
        /// Local project ID. Must be filled in the Projects.Attributes JSON object.
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// The project type. Must be filled in the Projects.Attributes JSON object.
        /// </summary>
        public ProjectType Type { get; set; }

        /// <summary>
        /// The current design code type - 'EN-TITLE' or 'AISC-TITLE'.
        /// </summary>
        public string DesignCode { get; set; }

        /// <summary>
        /// How the project was created.
        /// </summary>
        public ProjectCreationMethod CreationMethod { get; set; }

        /// <summary>
        /// Name of the application the project was imported from by BIM Integration.
        /// </summary>
        public string BimImportSourceApp { get; set; }

        /// <summary>
        /// Name of wizard we recommended to a user in an web application type question.
        /// </summary>
        public string WizardSource { get; set; }

        /// <summary>
        /// The current taxonomy.
        /// </summary>
        public string ConnectionTypology { get; set; }
    }
}
