/*
 * Lets a user browse a bolt assembly catalogue. For the chosen country code it always lists the
 * available bolt grades, and when a grade is given it lists that grade's items, filtered by an
 * optional query on Diameter. The integer Country code input carries the CountryCode enum's names
 * and values. SolveInstance casts it back to CountryCode for both lookups against the shared
 * BoltAssemblyDatabase.Instance, and output 1 is written only when a grade is supplied.
 */
namespace VeltaLio.Components
{
    using System;
    using Grasshopper.Kernel;
    using PrideZa.Grasshopper;
    using SyneLin.OpenModel;
    using PrideZa.IOM2Rhino.Libraries;

    /// <summary>
    /// Produce the Bolt Assemblies from the database.
    /// </summary>
    public class MprlBoltAssemblyDatabase : GH_Component
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MprlBoltAssemblyDatabase"/> class.
        /// </summary>
        public MprlBoltAssemblyDatabase()
          : base("Bolt Assembly DB", "BoltsDB",
              "Bolt Assembly database search",
              "IDEA StatiCa", "MPRL")
        {
        }

        /// <summary>
        /// Gets the exposure.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.primary;

        /// <summary>
        /// Registers the input parameters.
        /// </summary>
        /// <param name="pManager">The p manager.</param>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            string[] names;
            int[] values;
            // ListEnums supplies the description text and, through the out arrays, the enum names
            // and values. When the input is left unconnected, the default of 1 is cast to
            // CountryCode in SolveInstance.
            pManager.AddIntegerParameter("Country code", "C", Tools.ListEnums(typeof(CountryCode), out names, out values), GH_ParamAccess.item, 1);
            GrasshopperExtensions.AddNamedValuesFromEnum(pManager[0], names, values);
            pManager.AddTextParameter("Bolt grade", "G", "Grade to provide items from", GH_ParamAccess.item);
            pManager.AddTextParameter("Query", "Q", "Dynamic linq query for filtering of items within a group. Query parameters=Diameter", GH_ParamAccess.item, string.Empty);
            // Grade and Query are optional so the grade list can come from the country code alone.
            // The user can then pick a grade from output 0 before filling input 1.
            pManager[1].Optional = pManager[2].Optional = true;
        }

        /// <summary>
        /// Registers the output parameters.
        /// </summary>
        /// <param name="pManager">The p manager.</param>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddTextParameter("Bolt grades", "G", "Bolt grades avaliable for a particular bolt assembly database.", GH_ParamAccess.list);
            pManager.AddTextParameter("Items", "I", "List of items in a particular group, use the custom query to filter.", GH_ParamAccess.list);
        }

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        /// <param name="DA">The DA object is used to retrieve from inputs and store in outputs.</param>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            int typeIndex = 0;
            string group = string.Empty;
            string query = string.Empty;

            DA.GetData(0, ref typeIndex);
            var boltAssemblyDatabase = BoltAssemblyDatabase.Instance;

            // Grades are written before the grade input is checked, so output 0 is set on every
            // solve.
            DA.SetDataList(0, boltAssemblyDatabase.GetCountryBoltGrades((CountryCode)typeIndex));

            if (DA.GetData(1, ref group))
            {
                DA.GetData(2, ref query);

                // The grade string serves as the group key for the lookup. The query stays an
                // empty string when input 2 is unconnected.
                var items = boltAssemblyDatabase.GetGroupItems((CountryCode)typeIndex, group, query);
                if (items.Count == 0)
                {
                    // An empty match only raises a warning; the empty list is still written to
                    // output 1 below.
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, $"No items avaliable for {group} with query {query}.");
                }

                DA.SetDataList(1, items);
            }
        }

        /// <summary>
        /// Gets the icon.
        /// </summary>
        protected override System.Drawing.Bitmap Icon => Properties.Resources.bolt_assembly;

        /// <summary>
        /// Gets the GUID.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{e59a6a50-2ede-4bc1-9549-7b77b682ae41}");
    }
}
