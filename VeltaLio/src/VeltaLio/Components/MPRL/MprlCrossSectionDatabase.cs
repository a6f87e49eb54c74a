/*
 * A Grasshopper component that browses the shared cross-section database. The integer Type input
 * selects a CrossSectionDBTypes category, and the groups of that category are output on every
 * solve. Only when a Group is supplied does the component also output that group's items, narrowed
 * by an optional dynamic LINQ query string. Both outputs come from the one
 * CrossSectionDatabase.Instance fetched at the start of SolveInstance.
 */
using Grasshopper.Kernel;

using SyneLin.OpenModel;

using PrideZa.Grasshopper;
using PrideZa.IOM2Rhino.Libraries;

using System;

namespace VeltaLio.Components.MPRL
{
    public class MprlCrossSectionDatabase : GH_Component
    {
        public MprlCrossSectionDatabase() : base("Cross-section DB", "CssDB", "Cross-section database search", "IDEA StatiCa", "  Materials")
        {
        }

        public override GH_Exposure Exposure => GH_Exposure.septenary;

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            // The enum's names and integer values become the Type description and its named
            // values, so picker entries map one to one onto CrossSectionDBTypes, which the casts
            // in SolveInstance rely on.
            var enums = PrideZa.Grasshopper.Tools.ListEnums(typeof(CrossSectionDBTypes), out var names, out var values);
            pManager.AddIntegerParameter("Type", "T", enums, GH_ParamAccess.item, 0);
            pManager.GetIntParam(0).AddNamedValuesFromEnum(names, values);

            pManager.AddTextParameter("Group", "G", "Type group to provide items from", GH_ParamAccess.item);
            pManager.AddTextParameter("Query", "Q", "Dynamic linq query for filtering of items within a group. Query parameters= D (Height), B (width), t (thickness - RHS/CHS/SHS/Angle), tw (web thick - I/Channel), tf (flange thick - I/Channel) ", GH_ParamAccess.item, "");

            // Making Group and Query optional lets the component solve with only a type, producing
            // just the groups list.
            pManager.GetParameter(1).Optional = pManager.GetParameter(2).Optional = true;
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddTextParameter("Groups", "G", "Groups of cross-sections avaliable in the cross section database.", GH_ParamAccess.list);
            pManager.AddTextParameter("Items", "I", "List of items in a particular group, use the custom query to filter.", GH_ParamAccess.list);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            int typeEnum = 0;
            string groupType = "";
            string query = "";
            var database = CrossSectionDatabase.Instance;
            DA.GetData(0, ref typeEnum);

            // Groups are written before the Group input is checked, so the list appears even when
            // no group is wired and Items stays empty.
            DA.SetDataList(0, database.GetListOfGroups((CrossSectionDBTypes)typeEnum));

            if (DA.GetData(1, ref groupType))
            {
                DA.GetData(2, ref query);
                var items = database.GetGroupItems((CrossSectionDBTypes)typeEnum, groupType, query);
                // An empty result is only a remark, and the empty list is still written, so
                // downstream components receive an empty list rather than no data.
                if (items.Count == 0)
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Remark, $"No items avaliable for {groupType} with query {query}.");

                DA.SetDataList(1, items);
            }
        }

        protected override System.Drawing.Bitmap Icon => Properties.Resources.cross_section_database;
        public override Guid ComponentGuid => new Guid("{f716f9cc-2e74-470b-9c3a-8f9714910486}");
    }
}
