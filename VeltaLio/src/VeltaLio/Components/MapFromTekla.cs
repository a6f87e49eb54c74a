/*
 * Converts the raw attribute string of one detail into parameter keys and values, using a
 * ParameterMapper built by ParameterMapperComponent. The mapper's ToIdea returns key/value pairs.
 * These are split into two parallel lists, so index i of the key output belongs with index i of
 * the value output.
 */
using System;
using System.Linq;
using Grasshopper.Kernel;
using VeltaLio.Properties;
using TemplateMapping;

namespace VeltaLio.Components
{
    public class MapFromTekla : GH_Component
    {
        public MapFromTekla() : base("TeklaToIdea", "TeklaToIdea", "Converts Tekla attributes to IDEA parameters. NOTE: Component is apart of a POC to link Tekla Macros with IDEA parametric templates", "IDEA StatiCa", "Tools") { }

        public override GH_Exposure Exposure => GH_Exposure.primary;

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Parameter Mapper", "PM", "The parameter mapper object", GH_ParamAccess.item);
            pManager.AddTextParameter("Tekla Detail", "D", "Tekla detail number", GH_ParamAccess.item);
            pManager.AddTextParameter("Atts", "A", "Raw Tekla attributes", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddTextParameter("Idea Key", "K", "The IDEA parameter key", GH_ParamAccess.list);
            pManager.AddGenericParameter("Idea Value", "V", "The IDEA parameter value", GH_ParamAccess.list);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            ParameterMapper mapper = null;
            string detail = "";
            string atts = "";

            // All three inputs are required. If any is missing, the solve stops with empty outputs
            // and ToIdea is never called with partial data.
            if (!DA.GetData(0, ref mapper)) return;
            if (!DA.GetData(1, ref detail)) return;
            if (!DA.GetData(2, ref atts)) return;

            // Detail and attributes are passed through as text. Parsing the attribute string is
            // left entirely to the mapper.
            var mapping = mapper.ToIdea(detail, atts);

            // Keys and values are read from the same list in the same order, which keeps the two
            // outputs aligned. MapToTekla consumes them again in this paired form.
            DA.SetDataList(0, mapping.ConvertAll(x => x.Key).ToList());
            DA.SetDataList(1, mapping.ConvertAll(x => x.Value).ToList());
        }

        protected override System.Drawing.Bitmap Icon => Resources.braces_get;

        public override Guid ComponentGuid => new Guid("{0d841907-0c08-4dbf-aae8-c9a835779647}");
    }
}
