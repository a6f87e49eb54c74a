/*
 * Lets a user browse a cross-section catalogue in two steps. It always lists the groups for the
 * chosen database type, and once a group name is given it also lists that group's items, filtered
 * by an optional query string. The integer Type input carries the enum's names and values.
 * SolveInstance casts that integer back to CrossSectionDBTypes for both lookups against the shared
 * CrossSectionDatabase.Instance.
 */
namespace VeltaLio.Components
{
    using Grasshopper.Kernel;
    using PrideZa.Grasshopper;
    using PrideZa.IOM2Rhino.Libraries;
    using System;

    /// <summary>
    /// Produce the CSS from the database.
    /// </summary>
    public class MprlCrossSectionDatabase : GH_Component
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MprlCrossSectionDatabase"/> class.
        /// </summary>
        public MprlCrossSectionDatabase()
          : base("Cross-section DB", "CssDB",
              "Cross-section database search",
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
            // Tools.ListEnums returns the text used as this input's description and hands back the
            // enum's names and values through the out arrays. When nothing is connected, the
            // default of 0 is cast to CrossSectionDBTypes.
            pManager.AddIntegerParameter("Type", "T", Tools.ListEnums(typeof(CrossSectionDBTypes), out names, out values), GH_ParamAccess.item, 0);
            // pManager[0] is the Type input registered just above, so the named values are
            // attached to it before the next input shifts the indices.
            GrasshopperExtensions.AddNamedValuesFromEnum(pManager[0], names, values);
            pManager.AddTextParameter("Group", "G", "Type group to provide items from", GH_ParamAccess.item);
            pManager.AddTextParameter("Query", "Q", "Dynamic linq query for filtering of items within a group. Query parameters= D (Height), B (width), t (thickness - RHS/CHS/SHS/Angle), tw (web thick - I/Channel), tf (flange thick - I/Channel) ", GH_ParamAccess.item, string.Empty);
            // Group is optional, so the component still solves and shows the group list when only
            // Type is set. An unconnected Query falls back to an empty string.
            pManager[1].Optional = pManager[2].Optional = true;
        }

        /// <summary>
        /// Registers the output parameters.
        /// </summary>
        /// <param name="pManager">The p manager.</param>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddTextParameter("Groups", "G", "Groups of cross-sections avaliable in the cross section database.", GH_ParamAccess.list);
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

            var crossSectionDatabase = CrossSectionDatabase.Instance;

            DA.GetData(0, ref typeIndex);
            // Groups are written before the Group input is read, so this output is filled on every
            // solve, even when no group is given.
            DA.SetDataList(0, crossSectionDatabase.GetListOfGroups((CrossSectionDBTypes)typeIndex));

            if (DA.GetData(1, ref group))
            {
                DA.GetData(2, ref query);

                // The same cast type index is used for both lookups, so the items always come from
                // the database whose groups were just listed.
                var items = crossSectionDatabase.GetGroupItems((CrossSectionDBTypes)typeIndex, group, query);
                if (items.Count == 0)
                {
                    // An empty match only raises a warning; the empty list is still written to the
                    // Items output below.
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, $"No items avaliable for {group} with query {query}.");
                }

                DA.SetDataList(1, items);
            }
        }

        /// <summary>
        /// Gets the icon.
        /// </summary>
        protected override System.Drawing.Bitmap Icon => Properties.Resources.cross_section_name;

        /// <summary>
        /// Gets the GUID.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{f716f9cc-2e74-470b-9c3a-8f9714910486}");
    }
}
