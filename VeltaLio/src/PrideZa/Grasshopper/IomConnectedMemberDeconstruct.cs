/*
 * Splits one connected-member wrapper into three outputs: the related 1D member wrapped again as
 * member goo, the cut planes as a plane list, and each plate wrapped as plate goo. It keeps no
 * state, and each solve reads the single input and writes the outputs straight from the wrapped
 * value's Member, CutPlanes and Plates.
 */
using Grasshopper.Kernel;
using System;
using System.Collections.Generic;
using SyneLin.OpenModel;
using System.Drawing;
using Rhino.Geometry;

namespace PrideZa.Grasshopper
{
    public class IomConnectedMemberDeconstruct : GH_Component
    {

        public IomConnectedMemberDeconstruct()
          : base("Deconstruct Connected Member (IOM)", "DecCM",
            "Deconstruct an IOM Connected Member",
            "IDEA StatiCa", "  Open Model Create")
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Connected Member", "CM", "IOM Connected Member", GH_ParamAccess.item);
        }

        /// <summary>
        /// Places the component in the fifth section of its tab and flags it as obscure.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.quinary | GH_Exposure.obscure;
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Relating Member", "RM", "The Member1D Related to the Connected Member", GH_ParamAccess.item);
            pManager.AddPlaneParameter("Cut Planes", "C", "Connect Member Cut Planes", GH_ParamAccess.list);
            pManager.AddGenericParameter("Plates", "M", "List of Connected Members with Associated Member Data", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_IdeaConnectedMember cm = null;
            DA.GetData<GH_IdeaConnectedMember>("Connected Member", ref cm);
            DA.SetData(0, new GH_IdeaMember1d(cm.Value.Member));

            // Cut planes are written only when a member is present, and plates only when the plate
            // list exists. Otherwise those outputs stay empty for this solve.
            if (cm.Value.Member != null)
                DA.SetDataList("Cut Planes", cm.Value.CutPlanes);
            if (cm.Value.Plates != null)
                DA.SetDataList("Plates", cm.Value.Plates.ConvertAll(x => new GH_IdeaPlate(x)));
        }

        protected override Bitmap Icon => VeltaLio.Properties.Resources.point_wrench_iom;
        public override System.Guid ComponentGuid => new Guid("312BFF78-C2FC-4422-8B54-AA37ED1C0D08");
    }
}
