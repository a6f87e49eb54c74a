/*
 * Splits an IOM connected member into its related Member1D, its cut planes and its plates, each on
 * its own output. Nothing is set when the input can't be read. Cut planes and plates are set only
 * when their lists are non-null, so a member without them leaves those outputs empty.
 */
using Grasshopper.Kernel;
using VeltaLio.GHGoo;
using VeltaLio.Properties;
using System;
using System.Drawing;
using PrideZa.IOM2Rhino.Interfaces;
using PrideZa.IOM2Rhino.RhinoObjects;

namespace VeltaLio.Components.OpenModelCreate
{
    public class IomConnectedMemberDeconstruct : GH_Component
    {

        public IomConnectedMemberDeconstruct() : base("Deconstruct Connected Member (IOM)", "DecCM", "Deconstruct an IOM Connected Member", "IDEA StatiCa", "  Open Model Create")
        {
        }
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Connected Member", "CM", "IOM Connected Member",GH_ParamAccess.item);
        }

        /// <summary>
        /// The obscure flag keeps this component in the quinary group's drop-down rather than on
        /// the visible ribbon.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.quinary | GH_Exposure.obscure;

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Relating Member", "RM","The Member1D Related to the Connected Member",GH_ParamAccess.item);
            pManager.AddPlaneParameter("Cut Planes", "C","Connect Member Cut Planes",GH_ParamAccess.list);
            pManager.AddGenericParameter("Plates", "M", "List of Connected Members with Associated Member Data", GH_ParamAccess.list);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            
            // The null! initialiser only silences the nullable warning; the GetData check below
            // guards every use.
            GH_IdeaConnectedMember connectedMember = null!;

            if (DA.GetData(0, ref connectedMember))
            {
                // The member is wrapped in a new GH_IdeaMember1d so it can flow into other Open
                // Model components.
                DA.SetData(0, new GH_IdeaMember1d(connectedMember.Value.Member));

                if (connectedMember.Value.CutPlanes != null)
                    DA.SetDataList(1, connectedMember.Value.CutPlanes);

                if (connectedMember.Value.Plates != null) 
                    DA.SetDataList(2, connectedMember.Value.Plates.ConvertAll(x => new GH_IdeaPlate(x)));
            }
        }

        protected override Bitmap Icon => Resources.point_wrench_iom;

        public override Guid ComponentGuid => new Guid("312BFF78-C2FC-4422-8B54-AA37ED1C0D08");




    }
}
