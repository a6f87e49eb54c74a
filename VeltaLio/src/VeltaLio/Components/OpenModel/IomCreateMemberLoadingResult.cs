/*
 * Grasshopper component that builds one member loading result for a load case from lists of
 * positions and internal forces. SolveInstance turns the member input and the load-case input into
 * RhinoReferenceElement references. It then reads the seven number lists and passes everything to
 * a RhinoMemberLoadingResult, which is wrapped as GH_IdeaMember1dLoadingResult. A reference is
 * built by name from a member or load case object, or taken from a reference element input with
 * its type name overwritten.
 */
using PrideZa.Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.RhinoObjects.Enums;
using VeltaLio.GHGoo;
using System.Collections.Generic;
using PrideZa.IOM2Rhino.RhinoObjects;
using System.Linq;


namespace VeltaLio.Components.OpenModel
{
    public class IomCreateMemberLoadingResult : GH_Component
    {
        public IomCreateMemberLoadingResult()
          : base("Create Member Loading Result (IOM)", "IOMMemLoadingResult",
              "Construct a Member Result for a Load Case from a List of Member or Element Results",
              "IDEA StatiCa", "   Open Model")
        {

        }
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Member 1D", "M", 
                "Relating Member or Element in the IOM Model to Assign the Loading Results",
                GH_ParamAccess.item);
            pManager.AddGenericParameter("Load Case", "LC", 
                "Load Case that the Results Apply", 
                GH_ParamAccess.item);

            pManager.AddNumberParameter("Positions", "L",
                "List of Positions that Forces are to be provided along the Element/Member. Forces should be provided with Absolute (0 to its length) Position values, with respect to the reference list",
                GH_ParamAccess.list);
            pManager.AddNumberParameter("N", "N", 
                "List of Axial Forces at the corresponding Postions",
                GH_ParamAccess.list);
            pManager.AddNumberParameter("Qy", "Qy", 
                "List of Qy Shear Forces at the corresponding Postions",
                GH_ParamAccess.list);
            pManager.AddNumberParameter("Qz", "Qz", 
                "List of Qz Shear Forces at the corresponding Postions",
                GH_ParamAccess.list);
            pManager.AddNumberParameter("Mx", "Mx", 
                "List of Mx Moment Forces at the corresponding Postions",
                GH_ParamAccess.list);
            pManager.AddNumberParameter("My", "My",
                "List of My Moment Forces at the corresponding Postions",
                GH_ParamAccess.list);
            pManager.AddNumberParameter("Mz", "Mz",
                "List of Mz Moment Forces at the corresponding Postions",
                GH_ParamAccess.list);

            // Load Case, Positions and N are marked optional, but SolveInstance still produces no
            // output unless a load case item can be read. Positions and N may arrive as empty
            // lists.
            pManager[1].Optional = pManager[2].Optional = pManager[3].Optional = true;
        }
        public override GH_Exposure Exposure => GH_Exposure.tertiary;

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Member1D Loading Result", "R", 
                "A result of loading for a particular Member and LoadCase. Provide to the Modify Open Model Result component to compile into Member Results", 
                GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            RhinoReferenceElement refMember = null;
            RhinoReferenceElement refLoadCase = null;

            IGH_Goo mem = null;
            IGH_Goo lc = null;

            // Without a member item nothing else is read and the output stays empty. An item of
            // any other goo type leaves refMember null, and that null is still passed to the
            // result.
            if (DA.GetData<IGH_Goo>(0, ref mem))
            {
                // Get our member reference
                if (mem as GH_IdeaMember1d is GH_IdeaMember1d gh_mem)
                {
                    // A member object becomes a reference with type name Member1D, the member's
                    // name and ReferenceType.Name.
                    refMember = new RhinoReferenceElement("Member1D", gh_mem.Value.Name, ReferenceType.Name);
                }
                else if (mem as GH_IdeaReferenceElement is GH_IdeaReferenceElement gh_ref)
                {
                    refMember = gh_ref.Value;
                    // A supplied reference element has its TypeName set to Member1D, whatever it
                    // carried before, so it matches the form built from a member object.
                    refMember.TypeName = "Member1D";
                }

                // Get our loadcase
                if (DA.GetData<IGH_Goo>(1, ref lc))
                {
                    if (lc as GH_IdeaLoadCase is GH_IdeaLoadCase gh_LoadCase)
                    {
                        // Load cases are handled the same way, referenced by name with type name
                        // LoadCase. Any other goo type leaves refLoadCase null.
                        refLoadCase = new RhinoReferenceElement("LoadCase", gh_LoadCase.Value.Name, ReferenceType.Name);
                    }
                    else if (lc as GH_IdeaReferenceElement is GH_IdeaReferenceElement gh_ref)
                    {
                        refLoadCase = gh_ref.Value;
                        // As with the member, the reference element's TypeName is overwritten,
                        // here with LoadCase.
                        refLoadCase.TypeName = "LoadCase";
                    }

                    // Get our results
                    List<double> pos = new List<double>();
                    List<double> n = new List<double>();
                    List<double> qy = new List<double>();
                    List<double> qz = new List<double>();
                    List<double> mx = new List<double>();
                    List<double> my = new List<double>();
                    List<double> mz = new List<double>();

                    // Lists are read from inputs 2 to 8 in registration order and passed on as
                    // read. Item i of each force list belongs to position i of Positions. For
                    // example, on a member of length 6, Positions [0, 3, 6] with N [-10, -10, -12]
                    // give axial forces at the start, middle and end.
                    DA.GetDataList<double>(2, pos);
                    DA.GetDataList<double>(3, n);
                    DA.GetDataList<double>(4, qy);
                    DA.GetDataList<double>(5, qz);
                    DA.GetDataList<double>(6, mx);
                    DA.GetDataList<double>(7, my);
                    DA.GetDataList<double>(8, mz);

                    // Build our RH result
                    RhinoMemberLoadingResult memberRes = new RhinoMemberLoadingResult(
                        refMember,
                        refLoadCase,
                        pos, n, qy, qz, mx, my, mz);

                    // The output is set only on this path, that is, only when both the member item
                    // and the load case item were read.
                    DA.SetData(0, new GH_IdeaMember1dLoadingResult(memberRes));
                }
            }
        }

        protected override System.Drawing.Bitmap Icon => Properties.Resources.checkmark_list_create;
        public override System.Guid ComponentGuid => new System.Guid("{ad772158-93f4-42f4-8d05-5a79c5dca39a}");
    }
}
