/*
 * Adds a planar cut to a connected member. It reads the member wrapper, a Rhino plane, an offset
 * and an integer orientation, then builds a RhinoCutByPlane from them and outputs it wrapped as
 * goo. Output is set only when the member and the plane are both supplied and the plane is valid,
 * so any missing input leaves the output empty rather than giving a partial object.
 */
using Grasshopper.Kernel;
using System;
using SyneLin.OpenModel;
using Rhino.Geometry;
using System.Drawing;
using IOMConnection = SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Structure;
using SyneLin.OpenModel.Connection;

namespace PrideZa.Grasshopper
{
    public class IomCutByPlane : GH_Component
    {

        public IomCutByPlane()
          : base("Cut By Plane (IOM)", "CPln",
            "Cut and IOM Connected Member By a Plane",
            "IDEA StatiCa", "  Open Model Create")
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Connected Member", "CM", "IOM Connected Member", GH_ParamAccess.item);
            pManager.AddPlaneParameter("Cut Plane", "C", "Member or Plate which is used to base cutting of Member", GH_ParamAccess.item);
            pManager.AddNumberParameter("Offset", "O", "Cut Offset", GH_ParamAccess.item, 0.0);
            // The orientation is an integer input whose choices come from the CutOrientation enum.
            // ListEnums fills the description and the parallel name and value arrays, and the next
            // line attaches them to parameter 3 as named values. The default of 0 selects the enum
            // member whose value is 0.
            pManager.AddIntegerParameter("Cut Orientation", "O", Tools.ListEnums(typeof(CutOrientation), out string[] orientationNames, out int[] orientationValues), GH_ParamAccess.item, 0);
            GrasshopperExtensions.AddNamedValuesFromEnum(pManager[3], orientationNames, orientationValues);

        }

        public override GH_Exposure Exposure => GH_Exposure.quinary | GH_Exposure.obscure;

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Cut By Plane", "CP", "The Connected Member to Add Cut planes and plates too", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_IdeaConnectedMember cm = null;

            if (DA.GetData<GH_IdeaConnectedMember>("Connected Member", ref cm))
            {
                Plane cutPlaneRH = Plane.Unset;
                double distance = 0;
                int cutOrientationIndex = 0;

                if (DA.GetData("Cut Plane", ref cutPlaneRH))
                {
                    DA.GetData("Offset", ref distance);
                    DA.GetData("Cut Orientation", ref cutOrientationIndex);

                    // An invalid plane, for example one with zero-length axes, is ignored here, so
                    // no cut is built and nothing is output.
                    if (cutPlaneRH.IsValid)
                    {
                        PrideZa.IOM2Rhino.RhinoCutByPlane cutByPlane = new IOM2Rhino.RhinoCutByPlane(cm.Value, cutPlaneRH, distance, (CutOrientation)cutOrientationIndex);

                        DA.SetData(0, new GH_IdeaCutByPlane(cutByPlane));
                    }
                }

            }
        }

        protected override Bitmap Icon => VeltaLio.Properties.Resources.cut_plane;
        public override Guid ComponentGuid => new Guid("{6ea800dc-e924-4fdc-a669-25ea914cd870}");


    }
}
