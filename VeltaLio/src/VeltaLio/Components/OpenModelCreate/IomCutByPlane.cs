/*
 * Creates a plane cut for an IOM connected member. It takes the member, a cutting plane, an offset
 * and a cut orientation chosen from the CutOrientation enum, and outputs a RhinoCutByPlane wrapped
 * as goo. Output is produced only when both the member and a valid plane arrive; otherwise the
 * component ends with no output and no message.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using VeltaLio.GHGoo;
using VeltaLio.Properties;
using SyneLin.OpenModel.Connection;
using Rhino.Geometry;
using PrideZa.Grasshopper;
using PrideZa.IOM2Rhino.RhinoObjects;

namespace VeltaLio.Components.OpenModelCreate
{
    public class IomCutByPlane : GH_Component
    {
        public IomCutByPlane() : base("Cut By Plane (IOM)", "CPln", "Cut and IOM Connected Member By a Plane", "IDEA StatiCa", "  Open Model Create")
        {
        }
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Connected Member", "CM", "IOM Connected Member", GH_ParamAccess.item);
            pManager.AddPlaneParameter("Cut Plane", "C", "Member or Plate which is used to base cutting of Member", GH_ParamAccess.item);
            pManager.AddNumberParameter("Offset", "O", "Cut Offset", GH_ParamAccess.item, 0);
            // Tools.ListEnums builds this input's description from CutOrientation and returns the
            // enum names and values, which the next statement attaches as selectable named values.
            pManager.AddIntegerParameter("Cut Orientation", "O", Tools.ListEnums(typeof(CutOrientation), out var enumNames1, out var enumValues1), GH_ParamAccess.item, 0);
            pManager[3].AddNamedValuesFromEnum(enumNames1, enumValues1);
        }

        public override GH_Exposure Exposure => GH_Exposure.quinary | GH_Exposure.obscure;

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Cut By Plane", "CP", "The Connected Member to Add Cut planes and plates too", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {

            GH_IdeaConnectedMember member = null!;

            if (DA.GetData(0, ref member))
            {

                Plane plane = Plane.Unset;
                double offset = 0;
                // Offset 0 and orientation index 0 are the fallbacks when those inputs give
                // nothing.
                int cutOrientationIndex = 0;

                if (DA.GetData(1, ref plane))
                {

                    DA.GetData(2, ref offset);
                    DA.GetData(3,ref cutOrientationIndex);

                    // An invalid plane is skipped silently rather than reported as an error.
                    if (plane.IsValid)
                    {

                        // The orientation integer is cast directly to CutOrientation and passed
                        // with the member, plane and offset to the cut's constructor.
                        RhinoCutByPlane cutPlane = new RhinoCutByPlane(member.Value, plane, offset, (CutOrientation)cutOrientationIndex);
                        DA.SetData(0,new GH_IdeaCutByPlane(cutPlane));

                    }
                
                }


            }
        }

        protected override Bitmap Icon => Resources.cut_plane;

        public override Guid ComponentGuid => new Guid("{6ea800dc-e924-4fdc-a669-25ea914cd870}");

    }
}
