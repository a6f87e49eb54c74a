/*
 * Runs the reverse of MapFromTekla. It pairs parameter keys with values for one detail, passes the
 * pairs to the mapper's FromIdea, and gets detailing-software keys and values back. Values arrive
 * as Grasshopper goo and are unwrapped to plain objects before mapping, so the mapper receives
 * ordinary values. The result is split into two aligned output lists, the same way as in the
 * forward conversion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using VeltaLio.Properties;
using TemplateMapping;

namespace VeltaLio.Components
{
    public class MapToTekla : GH_Component
    {
        public MapToTekla() : base("IdeaToTekla", "IdeaToTekla", "Converts IDEA parameters back to Tekla format. NOTE: Component is apart of a POC to link Tekla Macros with IDEA parametric templates", "IDEA StatiCa", "Tools") { }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Parameter Mapper", "PM", "The parameter mapper object", GH_ParamAccess.item);
            pManager.AddTextParameter("Detail", "D", "Tekla detail number", GH_ParamAccess.item);
            pManager.AddTextParameter("IDEA Keys", "IK", "The list of IDEA parameter keys", GH_ParamAccess.list);
            pManager.AddGenericParameter("IDEA Values", "IV", "The list IDEA parameter values", GH_ParamAccess.list);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddTextParameter("Tekla Key", "TK", "The output parameter key", GH_ParamAccess.list);
            pManager.AddTextParameter("Tekla Value", "TV", "The output parameter value", GH_ParamAccess.list);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            ParameterMapper mapper = null;
            string detail = "";
            var paramKeys = new List<string>();
            var paramValuesIn = new List<IGH_Goo>();

            if (!DA.GetData(0, ref mapper)) return;
            if (!DA.GetData(1, ref detail)) return;
            // GetDataList returns false when a list input has no data, so a missing key or value
            // list ends the solve with no output.
            if (!DA.GetDataList(2, paramKeys)) return;
            if (!DA.GetDataList(3, paramValuesIn)) return;

            // Keys and values are paired by position, and the surplus of the longer list is
            // dropped. For example, 5 keys with 3 values gives 3 pairs, and the fourth and fifth
            // keys never reach the mapper.
            int count = Math.Min(paramKeys.Count, paramValuesIn.Count);
            var paramData = new List<KeyValuePair<string, object>>();

            for (int i = 0; i < count; i++)
            {
                var goo = paramValuesIn[i];
                // A null or invalid item becomes a null value rather than being skipped. Its key
                // is still sent, so positions stay aligned with the key list. ScriptVariable gives
                // the underlying value, such as a double for a number item.
                object val = (goo != null && goo.IsValid) ? goo.ScriptVariable() : null;
                paramData.Add(new KeyValuePair<string, object>(paramKeys[i], val));
            }

            // The detail tells the mapper which mapping to apply in reverse. The pairs are passed
            // in input order.
            var output = mapper.FromIdea(detail, paramData);

            // The same pairing approach as the forward component keeps index i of both outputs
            // referring to one entry.
            DA.SetDataList(0, output.ConvertAll(x => x.Key).ToList());
            DA.SetDataList(1, output.ConvertAll(x => x.Value).ToList());
        }

        protected override System.Drawing.Bitmap Icon => Resources.braces_get;

        public override Guid ComponentGuid => new Guid("{2ceaec61-2651-4dc3-b4f6-f002e77e1fcc}");
    }
}
