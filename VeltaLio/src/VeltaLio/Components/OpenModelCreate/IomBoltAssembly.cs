/*
 * Looks up a bolt assembly in the shared bolt assembly database by name and country code. It wraps
 * the found item in a RhinoBoltAssembly and outputs it as GH_IdeaBoltAssembly goo. Nothing is
 * produced when the Name input cannot be read.
 */
using Grasshopper.Kernel;

using PrideZa.Grasshopper;

using SyneLin.OpenModel;
using PrideZa.IOM2Rhino.Libraries;
using VeltaLio.Properties;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.Factories;
using VeltaLio.GHGoo;
using System;

namespace VeltaLio.Components.OpenModelCreate
{
    public class IomBoltAssembly : GH_Component
    {
        public IomBoltAssembly()
            : base("Bolt Assembly By Name (IOM)", "BA", "Bolt Assembley", "IDEA StatiCa", "  Materials")
        { }

        public override GH_Exposure Exposure => GH_Exposure.secondary;

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            // Both inputs have defaults, so the component returns a result without any wiring. The
            // country code default of 1 is an enum integer value, matching the named values added
            // below.
            pManager.AddTextParameter("Name", "N", "Bolt Assembly to Search in Database", GH_ParamAccess.item, "M20 8.8");
            var enums = PrideZa.Grasshopper.Tools.ListEnums(typeof(CountryCode), out var names, out var values);
            pManager.AddIntegerParameter("Country Code", "C", enums, GH_ParamAccess.item, 1);
            pManager.GetIntParam(1).AddNamedValuesFromEnum(names, values);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.Register_GenericParam("Bolt Assembly", "B", "Bolt Assembly Property");
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            string boltAssemblyName = "";
            int countryCode = 0;
            // The country code is read only after a name is obtained, so an unread name skips both
            // the lookup and the output.
            if (DA.GetData(0, ref boltAssemblyName))
            {
                BoltAssemblyDatabase database = BoltAssemblyDatabase.Instance;
                DA.GetData(1, ref countryCode);
                // The integer is cast to CountryCode without a range check, so a value outside the
                // enum reaches the lookup as an unnamed enum value.
                DBBoltAssembly? baItem = database.GetItemByCountryCodeAndName(boltAssemblyName, (CountryCode)countryCode);
                RhinoBoltAssembly ba = new RhinoBoltAssembly(baItem);

                DA.SetData(0, new GH_IdeaBoltAssembly(ba));
            }
        }

        public override Guid ComponentGuid => new("{28f281f2-65db-4af0-a677-c588bafb41aa}");

        protected override System.Drawing.Bitmap Icon => Resources.bolt_assembly;
    }
}
