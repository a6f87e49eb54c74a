using Grasshopper.Kernel.Types;
using PrideZa.Api.Connection.Model;
using VeltaLio.GHGoo.Tools;
using System;


namespace VeltaLio.GHGoo
{
    /// <summary>
    /// Represents a Grasshopper goo type for a connection
    /// which corresponds to the <see cref="ConConnection"/> class.
    /// Contains properties for name, description, analysis type, connection number, identifier
    /// and access to the project.
    /// </summary>
    public class GH_ConConnection : GH_Goo<ConConnection>
    {
        #region Properties
        /// <summary>
        /// The name of the connection.
        /// </summary>
        [GHProperty(true)]
        public string Name
        {
            get { return Value?.Name; }

            set { Value.Name = value; }
        }

        /// <summary>
        /// Gets or sets the description of the connection.
        /// </summary>
        [GHProperty(true)]
        public string Description
        {
            get { return Value?.Description; }

            set { Value.Description = value; }
        }

        /// <summary>
        /// Gets or sets the analysis type of the connection.
        /// </summary>
        [GHProperty(true)]
        public ConAnalysisTypeEnum AnalysisType
        {
            get { return Value?.AnalysisType ?? 0; }

            set { Value.AnalysisType = value; }
        }

        /// <summary>
        /// Gets the connection number.
        /// </summary>
        [GHProperty]
        public int Id
        {
            get { return Value?.Id ?? 0; }
        }

        /// <summary>
        /// Gets the connection identifier.
        /// </summary>
        [GHProperty]
        public string Identifier
        {
            get { return Value?.Identifier; }
        }

        /// <summary>
        /// Gets the project.
        /// </summary>
        [GHProperty]
        public GH_ConProject Project { get; }

        /// <summary>
        /// Throws when the connection was built without a project, as the parameterless
        /// constructor does.
        /// </summary>
        public Guid ConProjectId => this.Project.Value.ProjectId;
        #endregion Properties

        #region Constructors

        public GH_ConConnection()
        {
        }

        public GH_ConConnection(ConConnection connection, GH_ConProject project) : base(connection)
        {
            this.Project = project;
        }

        /// <summary>
        /// Project is carried over from the source connection.
        /// </summary>
        public GH_ConConnection(GH_ConConnection ghConnection) : base(ghConnection.Value)
        {
            this.Project = ghConnection.Project;
        }

        #endregion Constructors

        #region Methods
        public override string ToString()
        {
            return "Connection (" + Value?.Name + ")";
        }

        public override IGH_Goo Duplicate()
        {
            // The project is duplicated along with the connection so the copy does not share the
            // project wrapper.
            return new GH_ConConnection(DeepCopyHelper.DeepCopyJson(Value), (GH_ConProject)this.Project?.Duplicate());
        }
        #endregion Methods
        
        public override bool IsValid => true;

        public override string TypeDescription => "Connection";

        public override string TypeName => "Connection";

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
    }
}
