/*
 * Builds a new connection point from a centre point, a list of wrapped 1D members and an optional
 * name. It outputs the point together with the connected members it holds. SolveInstance only
 * proceeds when both the point and the member list are read; otherwise both outputs stay empty.
 * The connected-member output is read back from the new point. It therefore reflects what
 * RhinoConnectionPoint made of the inputs, not the input list itself.
 */
using PrideZa.IOM2Rhino;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino;
using System.Drawing;

namespace PrideZa.Grasshopper
{
	/// <summary>
	/// Component to Create a Idea Statica Connection Point (IOM)
	/// </summary>
	public class IomConnectionPointCreate : GH_Component
	{
		/// <summary>
		/// Class constructor
		/// </summary>
		public IomConnectionPointCreate()
		  : base("Create Connection Point (IOM)", "CP",
			  "Create a Connection Point From a List of Member 1D's",
			  "IDEA StatiCa", "  Open Model Create")
		{
		}

		/// <summary>
		/// Register Grasshopper Component Inputs
		/// </summary>
		/// <param name="pManager"></param>
		protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
		{
			pManager.AddPointParameter("Centre Point", "L", "Origin of Connection Point", GH_ParamAccess.item);
			pManager.AddGenericParameter("Member1Ds", "M", "Member 1D's to be apart of the Connection Point", GH_ParamAccess.list);
			pManager.AddGenericParameter("Name", "N", "Optional Name", GH_ParamAccess.item);

			// Only the name is optional; the point and the member list gate the whole solve.
			pManager[2].Optional = true;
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
				pManager.AddGenericParameter("Connection Point", "CP", "Connection Point", GH_ParamAccess.item);
				pManager.AddGenericParameter("Connected Members", "CM", "Connected Members in the Connection Point", GH_ParamAccess.list);
		}

		/// <summary>
		/// See: <see cref="GH_Component.SolveInstance(IGH_DataAccess)"/> for further details.
		/// </summary>
		/// <param name="DA"></param>
		protected override void SolveInstance(IGH_DataAccess DA)
		{
			System.Collections.Generic.List<GH_IdeaMember1d> ideaMembersIn = new List<GH_IdeaMember1d>();
			// The point stays Unset unless GetData succeeds, and the branch below depends on that
			// success flag.
			Point3d refPoint = Point3d.Unset;

			if (DA.GetData(0, ref refPoint))
			{
				var pt = new RhinoPoint(refPoint, "");

				// If the member list can't be read, nothing is output, even though a point was
				// supplied.
				if (DA.GetDataList(1, ideaMembersIn))
				{
					string name = "";
					// When no name is connected, GetData leaves the empty default in place.
					DA.GetData(2, ref name);

					// Each goo is unwrapped to its Value before it is handed to the constructor.
					var conPointOut = new RhinoConnectionPoint(pt, ideaMembersIn.Select(x => x.Value).ToList(), name);


					DA.SetData(0, new GH_IdeaConnectionPoint(conPointOut));
					// The members are taken from the new connection point and wrapped one by one
					// as GH_IdeaConnectedMember.
					DA.SetDataList(1, conPointOut.GetConnectedMembers().ConvertAll(x => new GH_IdeaConnectedMember(x)));

				}
			}
		}

		protected override Bitmap Icon => VeltaLio.Properties.Resources.point_add;

		public override Guid ComponentGuid => new Guid("{ea70a19e-27ed-4b33-a632-d272f74c5992}");
	}
}
