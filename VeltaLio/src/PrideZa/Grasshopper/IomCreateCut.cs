/*
 * Builds a cut between two connection parts. SolveInstance unwraps the modified object and the
 * cutting object from their goo wrappers into ICuttingObject values. It reads the method,
 * orientation and part as integers and the offset as a number, optionally reads a weld property,
 * and passes all of it to a RhinoCut that is output wrapped as cut goo. The integer inputs are
 * cast straight to CutMethod, CutOrientation and CutPart, so their named values are registered
 * from those same enums at setup.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using System;
using System.Linq;
using IOM2Rhino = PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino;
using SyneLin.OpenModel.Connection;
using PrideZa.Grasshopper;
using System.Drawing;


namespace PrideZa.Grasshopper
{
    public class IomCreateCut : GH_Component
    {
        public IomCreateCut()
          : base("Create Cut (IOM)", "Cut",
            "Create a Cut between a Connection Parts",
            "IDEA StatiCa", "  Open Model Create")
        {
        }

        public override GH_Exposure Exposure => GH_Exposure.quinary;

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            //Cutting which occurs to modified object
            pManager.AddGenericParameter("Modified Object", "M", "Member or Plate to be Modified by the Cut.", GH_ParamAccess.item);
            //Cutting which is occuring from cutting object
            pManager.AddGenericParameter("Cutting Object", "C", "Member or Plate which is used to base cutting of Member", GH_ParamAccess.item);
            //Cut Method
            pManager.AddIntegerParameter("Cut Method", "M", Tools.ListEnums(typeof(CutMethod), out string[] methodNames, out int[] methodValues), GH_ParamAccess.item, 0);
            // ListEnums gives the description text plus parallel name and value arrays, and
            // AddNamedValuesFromEnum attaches those pairs to the parameter at the given index.
            // Each index must therefore match the order in which the parameters are added: 2 for
            // method, 3 for orientation and 4 for part.
            GrasshopperExtensions.AddNamedValuesFromEnum(pManager[2], methodNames, methodValues);

            pManager.AddIntegerParameter("Cut Orientation", "O", Tools.ListEnums(typeof(CutOrientation), out string[] orientationNames, out int[] orientationValues), GH_ParamAccess.item, 0);
            GrasshopperExtensions.AddNamedValuesFromEnum(pManager[3], orientationNames, orientationValues);

            //Cut Part
            pManager.AddIntegerParameter("Cut Part", "P", Tools.ListEnums(typeof(CutPart), out string[] partNames, out int[] partValues), GH_ParamAccess.item, 1);
            GrasshopperExtensions.AddNamedValuesFromEnum(pManager[4], partNames, partValues);

            //Cut Offset
            pManager.AddNumberParameter("Offset", "O", "Cut Offset", GH_ParamAccess.item, 0.0);

            // Weld Property
            pManager.AddGenericParameter("Weld Prop", "P", " Optional Weld Property to be applied to Weld", GH_ParamAccess.item);
            pManager[6].Optional = true; // Make it optional, in case no weld is to be applied.

        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.Register_GenericParam("Cut", "C", "Member or Plate Cut To Be provided into Connection Component");
        }
        protected override void SolveInstance(IGH_DataAccess DA)
        {

            IGH_Goo modG = null;   // Modified Object Goo
            IGH_Goo cutG = null;   // Cutting Object Goo
            ICuttingObject mod = null;   // Modified Object 
            ICuttingObject cut = null;   // Cutting Object 
            // Records whether input 6 delivered a weld property. It is passed to RhinoCut along
            // with the property itself, so false with a null property means no weld.
            bool weldPropWasProvided = false;
            DA.GetData(0, ref modG);
            DA.GetData(1, ref cutG);
            // Pattern matching picks the part type, and plates, connected members and stiffening
            // members are accepted as the modified object. Anything else, including a missing
            // input that leaves the goo null, reports an error and returns before any output is
            // set.
            switch (modG)
            {
                case GH_IdeaPlate modPl:
                    mod = (modPl as GH_IdeaPlate).Value;
                    break;
                case GH_IdeaConnectedMember modCm:
                    mod = (modCm as GH_IdeaConnectedMember).Value;
                    break;
                case GH_IdeaStiffeningMember modSm:
                    mod = (modSm as GH_IdeaStiffeningMember).Value;
                    break;
                default:
                    {
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Provide Plate or Connected Member");
                        return;
                    }
            }

            // The cutting object accepts the same types plus negative-volume members, so a
            // negative volume can cut another part but cannot itself be the modified object here.
            switch (cutG)
            {
                case GH_IdeaPlate cutPl:
                    cut = (cutG as GH_IdeaPlate).Value;
                    break;
                case GH_IdeaConnectedMember cutCm:
                    cut = (cutCm as GH_IdeaConnectedMember).Value;
                    break;
                case GH_IdeaStiffeningMember cutSm:
                    cut = cutSm.Value;
                    break;
                case GH_IdeaNegativeVolumeMember cutNgSm:
                    cut = cutNgSm.Value;
                    break;
                default:
                    {
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Provide Plate or Connected Member");
                        return;
                    }
            }

            int cutMethodInt = 0;
            DA.GetData(2, ref cutMethodInt);

            int cutOrientationInt = 0;
            DA.GetData(3, ref cutOrientationInt);

            int cutPartInt = 0;
            DA.GetData(4, ref cutPartInt);

            double offsetNumber = 0.0;
            DA.GetData(5, ref offsetNumber);

            GH_IdeaWeldProp gH_WeldProp = null;
            IOM2Rhino.RhinoWeld.RhinoWeldProperty weldProperty = null;
            // GetData returns false when the optional weld input is empty, which leaves
            // weldProperty null and the flag false.
            if (DA.GetData(6, ref gH_WeldProp))
            {
                weldPropWasProvided = true;
                weldProperty = gH_WeldProp.Value;
            }

            // The integers are cast directly. C# allows a cast from any int, so a number typed
            // outside the listed choices still reaches RhinoCut as an enum value with no name.
            var cut_ = new IOM2Rhino.RhinoCut(mod, cut, (CutMethod)cutMethodInt, (CutOrientation)cutOrientationInt, (CutPart)cutPartInt, offsetNumber, weldPropWasProvided, weldProperty);

            DA.SetData(0, new GH_IdeaCut(cut_));

        }

        public override Guid ComponentGuid => new Guid("{3369418f-ef5b-4234-b726-427eb165cb80}");
        protected override Bitmap Icon => VeltaLio.Properties.Resources.cut_add;
    }
}
