/*
 * Creates a material identified by a name and a country code, to be matched against a library of
 * the same names. The name and the integer country code are read, passed to RhinoMaterialByName,
 * and the result is wrapped as GH_IdeaMaterial.
 */
using System;
using System.Windows.Forms;

using Grasshopper.Kernel;
using Rhino.Geometry;
using PrideZa.IOM2Rhino;
using SyneLin.OpenModel;

namespace PrideZa.Grasshopper
{
    public class IomMaterialByName : GH_Component
    {
        public IomMaterialByName()
          : base("Material By Name (IOM)", "MatName", "Create a Material by Name. Provide Name which corresponds to that in IDEA StatiCa Library", "IDEA StatiCa", "  Open Model Create")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddTextParameter("Name", "N", "Name of Material. Provide Name which corresponds to that in IDEA StatiCa Library", GH_ParamAccess.item);

            // The enum names and values from Tools.ListEnums become the named values of the
            // country code input, whose default is 1.
            var val = Tools.ListEnums(typeof(CountryCode), out string[] vals, out int[] nums);
            pManager.AddIntegerParameter("Country Code", "C", val, GH_ParamAccess.item, 1);
            pManager[1].AddNamedValuesFromEnum(vals, nums);

            pManager.AddIntegerParameter("Type", "T", "Material Type. XXX Not Implemented", GH_ParamAccess.item);

            // The type input is optional, so the component solves without it.
            pManager[2].Optional = true;
        }

        public override GH_Exposure Exposure => GH_Exposure.primary;

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Material", "M", "Open Model Material", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            string materialName = "";
            int countryCode = 0;
            DA.GetData(0, ref materialName);
            DA.GetData(1, ref countryCode);

            // The country code integer is cast to CountryCode as received, and the name is passed
            // exactly as typed.
            var mat = new RhinoMaterialByName(materialName, (CountryCode)countryCode);
            DA.SetData(0, new GH_IdeaMaterial(mat));
        }

        protected override System.Drawing.Bitmap Icon => VeltaLio.Properties.Resources.material_name;

        public override Guid ComponentGuid => new Guid("{2e21f229-9452-4547-af1c-3e3610fa34e4}");
    }
}
