/*
 * Builds one RhinoMemberLoadingResult, the internal forces of a single member under a single load
 * case, sampled at a list of positions. The member and the load case can each be given as a model
 * object wrapper, which is turned into a reference here, or as an existing
 * GH_IdeaReferenceElement, whose type name is overwritten with the expected one. The seven number
 * lists for positions, N, Qy, Qz, Mx, My and Mz go to the constructor as read. The output is meant
 * for Modify Open Model Result.
 */
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Result;
using SyneLin.OpenModel.Model;
using PrideZa.IOM2Rhino;

namespace PrideZa.Grasshopper
{
    public class IomCreateMemberLoadingResult : GH_Component
    {

        public IomCreateMemberLoadingResult()
          : base("Create Member Loading Result (IOM)", "IOMMemLoadingResult", "Construct a Member Result for a Load Case from a List of Member or Element Results", "IDEA StatiCa", "  Open Model")
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Member 1D", "M", "Relating Member or Element in the IOM Model to Assign the Loading Results", GH_ParamAccess.item);
            pManager.AddGenericParameter("Load Case", "LC", "Load Case that the Results Apply", GH_ParamAccess.item);

            pManager.AddNumberParameter("Positions", "L", "List of Positions that Forces are to be provided along the Element/Member", GH_ParamAccess.list);
            pManager.AddNumberParameter("N", "N", "List of Axial Forces at the corresponding Postions", GH_ParamAccess.list);

            pManager.AddNumberParameter("Qy", "Qy", "List of Qy Shear Forces at the corresponding Postions", GH_ParamAccess.list);
            pManager.AddNumberParameter("Qz", "Qz", "List of Qz Shear Forces at the corresponding Postions", GH_ParamAccess.list);

            pManager.AddNumberParameter("Mx", "Mx", "List of Mx Moment Forces at the corresponding Postions", GH_ParamAccess.list);
            pManager.AddNumberParameter("My", "My", "List of My Moment Forces at the corresponding Postions", GH_ParamAccess.list);
            pManager.AddNumberParameter("Mz", "Mz", "List of Mz Moment Forces at the corresponding Postions", GH_ParamAccess.list);

            // Load case, positions and N are marked optional, but the solve below outputs nothing
            // when no load case arrives; positions and N may stay empty.
            pManager[1].Optional = pManager[2].Optional = pManager[3].Optional = true;
        }

        public override GH_Exposure Exposure => GH_Exposure.tertiary;

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Member1D Loading Result", "R", "A result of loading for a particular Member and LoadCase. Provide to the Modify Open Model Result component to compile into Member Results", GH_ParamAccess.item);
        }


        protected override void SolveInstance(IGH_DataAccess DA)
        {
            RhinoReferenceElement rhinoMemberRef = null;
            RhinoReferenceElement rhinoLoadCaseRef = null;
            IGH_Goo GH_member = null;
            IGH_Goo GH_loadCase = null;
            if (DA.GetData(0, ref GH_member))
            {

                // A member wrapper is referenced through the RhinoReferenceElement constructor
                // that takes the member itself.
                if (GH_member is GH_IdeaMember1d)
                {
                    rhinoMemberRef = new RhinoReferenceElement(((GH_IdeaMember1d)GH_member).Value);
                }
                else if (GH_member is GH_IdeaReferenceElement)
                {

                    var rhinoMember = ((GH_IdeaReferenceElement)GH_member).Value;
                    // Whatever type name the reference had, it is set to Member1D so that it is
                    // treated as a member reference.
                    rhinoMember.TypeName = "Member1D";
                    rhinoMemberRef = rhinoMember;
                }

                // Each reference stays null when its input is of some other type and is then
                // passed to the constructor as null. A load case is required for any output at
                // all.
                if (DA.GetData(1, ref GH_loadCase))
                {

                    if (GH_loadCase is GH_IdeaLoadCase)
                    {
                        // A load case wrapper is referenced by the load case's name rather than by
                        // an id, using ReferenceType.CrossRef.
                        rhinoLoadCaseRef = new RhinoReferenceElement("LoadCase", ((GH_IdeaLoadCase)GH_loadCase).Value.Name, ReferenceType.CrossRef);
                    }
                    else if (GH_loadCase is GH_IdeaReferenceElement)
                    {
                        var loadCaseRef = ((GH_IdeaReferenceElement)GH_loadCase).Value;
                        // The type name is forced to LoadCase, in the same way as the member
                        // reference above.
                        loadCaseRef.TypeName = "LoadCase";
                        rhinoLoadCaseRef = loadCaseRef;
                    }



                    List<double> positions = new List<double>();
                    List<double> nFcs = new List<double>();
                    List<double> qyFcs = new List<double>();
                    List<double> qzFcs = new List<double>();
                    List<double> mxFcs = new List<double>();
                    List<double> myFcs = new List<double>();
                    List<double> mzFcs = new List<double>();

                    // Unconnected lists stay empty. The input descriptions give each force at the
                    // corresponding position, so index i of every force list belongs to
                    // positions[i]; the list lengths are not compared here.
                    DA.GetDataList(2, positions);
                    DA.GetDataList(3, nFcs);
                    DA.GetDataList(4, qyFcs);
                    DA.GetDataList(5, qzFcs);
                    DA.GetDataList(6, mxFcs);
                    DA.GetDataList(7, myFcs);
                    DA.GetDataList(8, mzFcs);

                    var rhinoMemberLoadingResult = new RhinoMemberLoadingResult(rhinoMemberRef, rhinoLoadCaseRef, positions, nFcs, qyFcs, qzFcs, mxFcs, myFcs, mzFcs);
                    DA.SetData(0, new GH_IdeaMember1dLoadingResult(rhinoMemberLoadingResult));

                }
            }
        }

        protected override System.Drawing.Bitmap Icon => VeltaLio.Properties.Resources.checkmark_list_create;

        public override Guid ComponentGuid => new Guid("{ad772158-93f4-42f4-8d05-5a79c5dca39a}");
    }
}
