/*
 * Grasshopper component, hidden from the ribbon, that builds a RhinoCut from two model parts and
 * outputs it wrapped as a GH_IdeaCut. SolveInstance first resolves both generic inputs to
 * ICuttingObject by checking their wrapper types, and stops with an error if either fails. It then
 * reads the three enum-coded integers, the offset and the optional weld property before
 * constructing the cut.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel.Connection;
using PrideZa.Grasshopper;
using PrideZa.IOM2Rhino.Interfaces;
using PrideZa.IOM2Rhino.RhinoObjects;
using static PrideZa.IOM2Rhino.RhinoObjects.RhinoWeld;
using VeltaLio.GHGoo;
using System;

namespace VeltaLio.Components.OpenModelCreate
{
	public class IomCreateCut_OBSOLETE : GH_Component
	{
		public IomCreateCut_OBSOLETE()
		: base("Create Cut (IOM)", "Cut", "Create a Cut between a Connection Parts", "IDEA StatiCa", "  Open Model Create")
		{
		}
        /// <summary>
        /// Hidden exposure leaves the component off the ribbon, while definitions that already
        /// contain it still find it through ComponentGuid.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
			pManager.AddGenericParameter("Modified Object", "M", "Member or Plate to be Modified by the Cut.", GH_ParamAccess.item);
			pManager.AddGenericParameter("Cutting Object", "C", "Member or Plate which is used to base cutting of Member", GH_ParamAccess.item);
			// ListEnums returns the text used as this input's description and fills parallel name
			// and value arrays. The next line attaches those arrays to input 2 so the integer can
			// be picked by name. Inputs 3 and 4 follow the same pattern; Part defaults to 1, the
			// others to 0.
			pManager.AddIntegerParameter("Cut Method", "M", Tools.ListEnums(typeof(CutMethod), out string[] enum_names, out int[] enum_values), GH_ParamAccess.item, 0);
			pManager[2].AddNamedValuesFromEnum(enum_names, enum_values);
			pManager.AddIntegerParameter("Cut Orientation", "O", Tools.ListEnums(typeof(CutOrientation), out string[] enum_names2, out int[] enum_values2), GH_ParamAccess.item, 0);
			pManager[3].AddNamedValuesFromEnum(enum_names2, enum_values2);
			pManager.AddIntegerParameter("Cut Part", "P", Tools.ListEnums(typeof(CutPart), out string[] enum_names3, out int[] enum_values3), GH_ParamAccess.item, 1);
			pManager[4].AddNamedValuesFromEnum(enum_names3, enum_values3);
			pManager.AddNumberParameter("Offset", "O", "Cut Offset", GH_ParamAccess.item, 0);
			pManager.AddGenericParameter("Weld Prop", "P", " Optional Weld Property to be applied to Weld", GH_ParamAccess.item);
			pManager[6].Optional = true;
		}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			pManager.Register_GenericParam("Cut", "C", "Member or Plate Cut To Be provided into Connection Component");
		}
		protected override void SolveInstance(IGH_DataAccess DA)

		{
			IGH_Goo objMain = null;
			IGH_Goo objCut = null;


			ICuttingObject RHModified;
			ICuttingObject RHCutting;

			bool toWeld = false;
			int CutMethod = 0;
			int Orientation = 0;
			int Part = 0;
			double Offset = 0;
			GH_IdeaWeldProp IDEAweldProp = null;
			RhinoWeldProperty RHEWeldProp = null;

			DA.GetData(0, ref objMain);
			DA.GetData(1, ref objCut);

			// The modified object may be a plate, connected member or stiffening member. Anything
			// else, including an empty input, posts an error and returns before any output is set.
			if (objMain is GH_IdeaPlate plateMain)
			{ RHModified = plateMain.Value; }
			else if (objMain is GH_IdeaConnectedMember connectedMainMember)
			{ RHModified = connectedMainMember.Value; }
			else if (objMain is GH_IdeaStiffeningMember stiffeningMainMember)
			{ RHModified = stiffeningMainMember.Value; }
			else
			{ AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Provide Plate or Connected Member"); return; }

			// The cutting object also accepts a negative volume member, which the modified side
			// does not.
			if (objCut is GH_IdeaPlate plateCut)
			{ RHCutting = plateCut.Value; }
			else if (objCut is GH_IdeaConnectedMember connectedMemberCut)
			{ RHCutting = connectedMemberCut.Value; }
			else if (objCut is GH_IdeaStiffeningMember stiffMemberCut)
			{ RHCutting = stiffMemberCut.Value; }
			else if (objCut is GH_IdeaNegativeVolumeMember negativeVolumeMemberCut)
			{ RHCutting = negativeVolumeMemberCut.Value; }
			else
			{ AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Provide Plate or Connected Member"); return; }

			DA.GetData(2, ref CutMethod);
			DA.GetData(3, ref Orientation);
			DA.GetData(4, ref Part);
			DA.GetData(5, ref Offset);
			// GetData returns false when the optional weld input is empty, leaving toWeld false
			// and RHEWeldProp null, so the cut carries no weld.
			if (DA.GetData(6, ref IDEAweldProp)) { toWeld = true; RHEWeldProp = IDEAweldProp.Value; }

			// The integers are cast directly to the enum types; for example, Part left at its
			// default 1 becomes (CutPart)1.
			RhinoCut cut = new RhinoCut(RHModified, RHCutting, (CutMethod)CutMethod, false, (CutOrientation)Orientation, (CutPart)Part, Offset, toWeld, RHEWeldProp, "");
			DA.SetData(0, new GH_IdeaCut(cut));
		}

		protected override System.Drawing.Bitmap Icon => Properties.Resources.cut_add;

		public override Guid ComponentGuid => new Guid("{3369418f-ef5b-4234-b726-427eb165cb80}");
	}
}
