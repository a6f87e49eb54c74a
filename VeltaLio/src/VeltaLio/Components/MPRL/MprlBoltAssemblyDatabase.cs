/*
 * Grasshopper component that looks up bolt assemblies in the shared BoltAssemblyDatabase.Instance.
 * The integer country code input offers the CountryCode enum's names and values, and it always
 * yields the list of bolt grades on output 0. When a grade is also supplied, output 1 receives
 * that grade's items, filtered by the optional query. Without a grade, output 1 is left unset.
 */
using Grasshopper.Kernel;

using SyneLin.OpenModel;

using PrideZa.Grasshopper;
using PrideZa.IOM2Rhino.Libraries;

using System;

namespace VeltaLio.Components.MPRL
{
    public class MprlBoltAssemblyDatabase : GH_Component
    {
        public MprlBoltAssemblyDatabase() : base("Bolt Assembly DB", "BoltsDB", "Bolt Assembly database search", "IDEA StatiCa", "  Materials")
        {
        }

        public override GH_Exposure Exposure => GH_Exposure.septenary;

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            var enums = PrideZa.Grasshopper.Tools.ListEnums(typeof(CountryCode), out var names, out var values);
            pManager.AddIntegerParameter("Country code", "C", enums, GH_ParamAccess.item, 1);
            pManager.GetIntParam(0).AddNamedValuesFromEnum(names, values);

            pManager.AddTextParameter("Bolt grade", "G", "Grade to provide items from", GH_ParamAccess.item);
            pManager.AddTextParameter("Query", "Q", "Dynamic linq query for filtering of items within a group. Query parameters=Diameter", GH_ParamAccess.item, "");

            // Grade and Query are optional so that the grade list can be produced from the country
            // code alone.
            pManager.GetParameter(1).Optional = pManager.GetParameter(2).Optional = true;
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddTextParameter("Bolt grades", "G", "Bolt grades avaliable for a particular bolt assembly database.", GH_ParamAccess.list);
            pManager.AddTextParameter("Items", "I", "List of items in a particular group, use the custom query to filter.", GH_ParamAccess.list);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            int countryInt = 0;
            string boltGrade = "";
            string query = "";
            DA.GetData(0, ref countryInt);

            var databse = BoltAssemblyDatabase.Instance;

            // This is written before the grade is checked, so output 0 is set on every solve. The
            // integer is cast to CountryCode without a range check.
            DA.SetDataList(0, databse.GetCountryBoltGrades((CountryCode)countryInt));

            if (DA.GetData(1, ref boltGrade))
            {
                DA.GetData(2, ref query);
                var items = databse.GetGroupItems((CountryCode)countryInt, boltGrade, query);
                // An empty match raises only a remark, and the empty list is still written to
                // output 1.
                if (items.Count == 0)
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Remark, $"No items avaliable for {boltGrade} with query {query}.");

                DA.SetDataList(1, items);
            }
        }

        protected override System.Drawing.Bitmap Icon => Properties.Resources.bolt_assembly_database;

        public override Guid ComponentGuid => new Guid("{e59a6a50-2ede-4bc1-9549-7b77b682ae41}");
    }
}
