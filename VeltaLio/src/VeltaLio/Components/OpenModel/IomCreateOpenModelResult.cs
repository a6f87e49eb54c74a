/*
 * Grasshopper component that creates an Open Model result from an optional reference model and
 * three options. The options say whether results are given by element, whether positions are
 * absolute or relative, and whether forces use the local or the principle system. SolveInstance
 * reads the inputs, casts the two integers to their enums, and wraps the new RhinoModelResult as
 * GH_IdeaModelResult.
 */
using PrideZa.Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel.Result;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.RhinoObjects;
using PrideZa.IOM2Rhino.RhinoObjects.Enums;
using VeltaLio.GHGoo;


namespace VeltaLio.Components.OpenModel
{
    public class IomCreateOpenModelResult : GH_Component
    {
        public IomCreateOpenModelResult()
          : base("Create Open Model Result (IOM)", "IOMResults",
              "Construct IOM Model Results From a List of Member or Element Results",
              "IDEA StatiCa", "   Open Model")
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Open Model Ref (IOM)", "OpenModel", 
                "Reference Open Model for Mapping Member and Load Case References", GH_ParamAccess.item);

            pManager.AddBooleanParameter("By Element", "E",
                "Loads are provided at Element Positions not by Member PositionsThis is only relavant if Members are built up by multiple elements",
                GH_ParamAccess.item, false);

            pManager.AddIntegerParameter("Absolute Pos", "A",
           "Absolute Position is a value of 0 to total length and provides valuest with respect to the start of the member/element, "+
           "Relative provides forces placed with respect to the nearest end.",
           GH_ParamAccess.item, 1);
            // Named values from AbsoluteRelative let the user pick by name. The default of 1 is
            // cast to AbsoluteRelative in SolveInstance.
            pManager[2].AddNamedValuesFromEnum(typeof(AbsoluteRelative));

            pManager.AddIntegerParameter("Principle", "P",
           "Results may be provided in the local or principle system" +
               "principle system requires principle axis angle transformations provided with the model/member result",
           GH_ParamAccess.item, 0);
            pManager[3].AddNamedValuesFromEnum(typeof(ResultLocalSystemType));

            // Only the model is optional. Without it rm stays null, and a RhinoModelResult is
            // still created and output with that null model.
            pManager[0].Optional = true;
        }
        public override GH_Exposure Exposure => GH_Exposure.tertiary;
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Open Model Result", "R", "Open Model Result (IOM)", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_IdeaModel ggh_iom = null;
            RhinoModel rm = null;

            DA.GetData<GH_IdeaModel>(0, ref ggh_iom);
            // The type test also covers a null or unread input, in which case rm stays null.
            if (ggh_iom is GH_IdeaModel iom)
            {
                rm = iom.Value;
            }

            bool byElement = false;
            int principle = 0;
            int absPos = 1;

            DA.GetData<bool>(1, ref byElement);
            DA.GetData<int>(2, ref absPos);
            DA.GetData<int>(3, ref principle);

            // Both integers are cast without a range check, so a number outside either enum passes
            // through as an unnamed value. Output 0 is set on every solve.
            RhinoModelResult res = new RhinoModelResult(rm, byElement, 
                (ResultLocalSystemType)principle, (AbsoluteRelative)absPos);
            DA.SetData(0, new GH_IdeaModelResult(res));



        }

        protected override System.Drawing.Bitmap Icon => Properties.Resources.document_iom_result;

        public override System.Guid ComponentGuid => new System.Guid("{c2af7988-0717-42de-90de-fed3722911f7}");
    }
}
