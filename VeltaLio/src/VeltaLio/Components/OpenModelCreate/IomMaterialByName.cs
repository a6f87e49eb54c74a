/*
 * Creates a material reference from a name, a country code and a material type, then outputs it
 * wrapped as GH_IdeaMaterial. The country code and material type arrive as integers that are cast
 * to their enums. The material is described only by these three values, and it is built even when
 * the name input was not read.
 */
using Grasshopper.Kernel;

using PrideZa.Grasshopper;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.RhinoObjects.Enums;

using VeltaLio.GHGoo;
using VeltaLio.Properties;

using System;

namespace VeltaLio.Components.OpenModelCreate
{
    public class IomMaterialByName : GH_Component
    {
        public IomMaterialByName()
         : base("Material By Name (IOM)", "MatName",
             "Create a Material by Name. Provide Name which corresponds to that in IDEA StatiCa Library", "IDEA StatiCa", "  Materials")
        { }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddTextParameter("Name", "N", "Name of Material. Provide Name which corresponds to that in IDEA StatiCa Library", GH_ParamAccess.item);
            // Both integer inputs get named values from their enums, so the picker shows enum
            // names while the solve receives the underlying integers. Each has a default of 1.
            var enums = Tools.ListEnums(typeof(SyneLin.OpenModel.CountryCode), out var names, out var values);
            pManager.AddIntegerParameter("Country Code", "C", enums, GH_ParamAccess.item, 1);
            pManager.GetIntParam(1).AddNamedValuesFromEnum(names, values);
            var enumsMT = Tools.ListEnums(typeof(MaterialType), out var namesMT, out var valuesMT);
            pManager.AddIntegerParameter("Material Type", "T", enumsMT, GH_ParamAccess.item, 1);
            pManager.GetIntParam(2).AddNamedValuesFromEnum(namesMT, valuesMT);
        }

        public override GH_Exposure Exposure => GH_Exposure.primary;

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Material", "M", "Open Model Material", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            string name = "";
            // These locals start at the same value as the registered defaults of 1, so a failed
            // read and an untouched input give the same material settings.
            int ccInt = 1;
            int matType = 1;
            RhinoMaterialByName? rMat = null;

            DA.GetData(0, ref name);
            DA.GetData(1, ref ccInt);
            DA.GetData(2, ref matType);

            // The casts do no range check, so an integer outside either enum becomes an unnamed
            // enum value. An unread name is passed on as an empty string.
            rMat = new RhinoMaterialByName(name, (SyneLin.OpenModel.CountryCode)ccInt, (MaterialType)matType);

            DA.SetData(0, new GH_IdeaMaterial(rMat));

        }

        protected override System.Drawing.Bitmap Icon => Resources.material_name;

        public override Guid ComponentGuid => new("{2e21f229-9452-4547-af1c-3e3610fa34e4}");
    }
}
