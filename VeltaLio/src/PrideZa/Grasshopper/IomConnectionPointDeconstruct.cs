/*
 * Unwraps a connection point from its Grasshopper wrapper and splits its content across seven
 * outputs: the reference point, the plain connected members, the added members, plates, bolt
 * grids, welds and cuts. The order in which outputs are registered sets the indices that
 * SolveInstance writes to, so the two methods must be kept in step. Members are sorted by their
 * runtime type. Objects whose type is exactly RhinoConnectedMember go to output 1. Stiffening and
 * negative-volume members are wrapped in their own goo types and merged into output 2. Every other
 * list is wrapped element by element in its matching GH_Idea goo type.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.Grasshopper 
{
    /// <summary>
    /// Component to Deconstruct PrideZa Connection Point (IOM)
    /// </summary>
    public class IomConnectionPointDeconstruct : GH_Component
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        public IomConnectionPointDeconstruct()
          : base("Deconstruct Connection Point (IOM)", "DecCon",
              "Deconstruct an IOM Model Connection Point",
              "IDEA StatiCa", "  Open Model Create")
        {
        }

        /// <summary>
        /// Register Grasshopper Component Inputs
        /// </summary>
        /// <param name="pManager"></param>
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            // Index 0 is the only input and uses item access, so SolveInstance runs once for each
            // connection point in the incoming data tree.
            pManager.AddGenericParameter("Connection Point", "M", "IOM Connection Point to Deconstruct", GH_ParamAccess.item);
        }

        /// <summary>
        /// Exposure of this component to Grasshopper
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.secondary;

        /// <summary>
        /// Register Grasshopper Component Outputs
        /// </summary>
        /// <param name="pManager"></param>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Outputs 0 to 6 match the SetData and SetDataList indices in SolveInstance, so
            // inserting or reordering an output here moves every later index there.
            pManager.AddGenericParameter("Ref Point", "Point", "Reference Point3d which denotes the centre of the connection point", GH_ParamAccess.item);
            pManager.AddGenericParameter("Connected Members", "M", "List of Connected Members with Associated Member Data", GH_ParamAccess.list);
            // Stiffening and negative-volume members share this one list, with all stiffening
            // members first, followed by the negative-volume ones.
            pManager.AddGenericParameter("Added Members", "A", "List of Connected Members which are added. Includes Negative and Stiffening Members", GH_ParamAccess.list);
            pManager.AddGenericParameter("Plates", "J", "List of Plates in the Connection", GH_ParamAccess.list);
            pManager.AddGenericParameter("Bolt Grids", "M", "List of Bolt Grids in the Connection", GH_ParamAccess.list);
            pManager.AddGenericParameter("Welds", "W", "List of Welds in the Connection", GH_ParamAccess.list);
            pManager.AddGenericParameter("Cuts", "C", "List of Cuts in the Connection", GH_ParamAccess.list);
        }

        /// <summary>
        /// See: <see cref="GH_Component.SolveInstance(IGH_DataAccess)"/> for further details.
        /// </summary>
        /// <param name="DA"></param>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_IdeaConnectionPoint ghIomConnPt = null;
            // GetData fills the wrapper from input 0, and nothing is output when it fails.
            if (!DA.GetData(0, ref ghIomConnPt) || ghIomConnPt == null) return;

            RhinoConnectionPoint iomConnPt = ghIomConnPt.Value;

            // The reference point is written as it is, without a GH_Idea wrapper, unlike every
            // list output below.
            DA.SetData(0, iomConnPt.ReferencePoint);

            List<RhinoConnectedMember> members = iomConnPt.GetConnectedMembers();
            List<RhinoPlate> plates = iomConnPt.GetPlates();
            List<RhinoBoltGrid> boltGrids = iomConnPt.GetBoltsGrids();
            List<RhinoWeld> welds = iomConnPt.GetWelds();
            List<RhinoCut> cuts = iomConnPt.GetCuts();

			// This compares exact types instead of using OfType, so any member whose runtime type
			// is a derived class is left out. For example, members [connected, stiffening,
			// negative] gives connectedMembers [connected], while the other two are picked up
			// below.
			List<RhinoConnectedMember> connectedMembers = members.Where(member => member.GetType() == typeof(RhinoConnectedMember)).ToList();

            // Typing the list as IGH_Goo lets two different wrapper types share one output list.
            List<IGH_Goo> ghAddedMembers = new List<IGH_Goo>();

			List<RhinoStiffeningMember> stiffeningMembers = members.OfType<RhinoStiffeningMember>().ToList();
			// ConvertAll keeps the order of the source list, so stiffening members appear in the
			// order the connection point returned them.
			ghAddedMembers.AddRange(stiffeningMembers.ConvertAll((x) => { return new GH_IdeaStiffeningMember(x); }));

            List<RhinoNegativeVolumeMember> negativeMembers = members.OfType<RhinoNegativeVolumeMember>().ToList();
			// Negative-volume members are appended after all stiffening members, not interleaved
			// with them.
			ghAddedMembers.AddRange(negativeMembers.ConvertAll((x) => { return new GH_IdeaNegativeVolumeMember(x); }));

			// Each list is wrapped in its goo type before output, and each index follows the
			// registration order above.
			DA.SetDataList(1, connectedMembers.ConvertAll(x => new GH_IdeaConnectedMember(x)));
			DA.SetDataList(2, ghAddedMembers);
			DA.SetDataList(3, plates.ConvertAll(x => new GH_IdeaPlate(x)));
			DA.SetDataList(4, boltGrids.ConvertAll(x => new GH_IdeaBoltGrid(x)));
			DA.SetDataList(5, welds.ConvertAll(x => new GH_IdeaWeld(x)));
			DA.SetDataList(6, cuts.ConvertAll(x => new GH_IdeaCut(x)));
		}

		protected override System.Drawing.Bitmap Icon => VeltaLio.Properties.Resources.point_wrench;

		public override Guid ComponentGuid => new Guid("{33a5f137-be2b-4192-8754-ca00a20eb7bf}");
    }
}
