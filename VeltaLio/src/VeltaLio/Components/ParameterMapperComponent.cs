/*
 * Builds a ParameterMapper from a working-directory path and outputs it as a single item.
 * MapFromTekla and MapToTekla both read this object from their first input. A new mapper is
 * created on every solve from the current path, and none is kept between solves.
 */
using System;
using Grasshopper.Kernel;
using VeltaLio.Properties;
using TemplateMapping;

namespace VeltaLio.Components
{
    public class ParameterMapperComponent : GH_Component
    {
        public ParameterMapperComponent() : base("Parameter Mapper", "ParamMapper", "Loads the parameter mappings from a working directory. NOTE: Component is apart of a POC to link Tekla Macros with IDEA parametric templates", "IDEA StatiCa", "Tools") { }

        public override GH_Exposure Exposure => GH_Exposure.primary;

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddTextParameter("WorkingDirectory", "WD", "Directory containing the JSON mapping files", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("ParameterMapper", "PM", "The loaded parameter mapper", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            string workingDir = "";
            // A missing directory input ends the solve before a mapper is built. The path itself
            // is not validated here and is passed to the constructor as given.
            if (!DA.GetData(0, ref workingDir)) return;

            ParameterMapper mapper = new ParameterMapper(workingDir);
            // The mapper is output as generic data, so downstream components read it back with
            // GetData into a ParameterMapper variable.
            DA.SetData(0, mapper);
        }

        protected override System.Drawing.Bitmap Icon => Resources.braces_get;

        public override Guid ComponentGuid => new Guid("{3fd46cf8-4af0-42b7-9fd5-2b2e9c50705b}");
    }
}
