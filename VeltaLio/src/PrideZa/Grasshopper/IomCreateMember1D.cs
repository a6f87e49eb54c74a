/*
 * Turns a linear curve into a RhinoMember. The curve is split into straight LineCurve segments,
 * then combined with a cross section, an LCS vector, a Member1DType and a name. The Alignment and
 * the two offset planes are registered as inputs but never read in SolveInstance. The type input
 * carries named values built from the Member1DType enum, so users pick by name while the component
 * receives the underlying integer.
 */
using Grasshopper.Kernel;
using SyneLin.OpenModel.Model;
using PrideZa.IOM2Rhino;
using Rhino.Geometry;
using System.Collections.Generic;
using System;

namespace PrideZa.Grasshopper
{
	/// <summary>
	/// Component to Create Idea Statica Member 1D
	/// </summary>
	public class IomCreateMember1D : GH_Component
	{
		/// <summary>
		/// Class constructor
		/// </summary>
		public IomCreateMember1D()
		  : base("Create Member 1D (IOM)", "Member1D",
			  "Create a 1D Member",
			  "IDEA StatiCa", "  Open Model Create")
		{
		}

		/// <summary>
		/// Register Grasshopper Component Inputs
		/// </summary>
		/// <param name="pManager"></param>
		protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
		{
			// Item access means one curve per solve; a polyline produces one member with one
			// segment per edge.
			pManager.AddCurveParameter("Line or Polyline", "L", "Provide a Line or Polyline to Create Member Elements. If a polyline is provide 1 member will consist of multiple elements", GH_ParamAccess.item);
			pManager.AddGenericParameter("Cross Section", "C", "Plate and Connection Members which are to be connected by Weld", GH_ParamAccess.item);
			pManager.AddVectorParameter("LCS Vector", "V", "Plate and Connection Members which are to be connected by Weld", GH_ParamAccess.item);
			pManager.AddIntegerParameter("Alignment", "A", "Alignment. XXX Not Implemented", GH_ParamAccess.item);
			pManager.AddPlaneParameter("Offset A", "OA", "Vector offset at Start. XXX Not Implemented", GH_ParamAccess.item);
			pManager.AddPlaneParameter("Offset B", "OB", "Vector offset at End. XXX Not Implemented", GH_ParamAccess.item);

			string[] names;
			int[] values;

			// Tools.ListEnums supplies the description text and fills names and values from
			// Member1DType, with 0 as the default. This parameter is the seventh registered, which
			// is why pManager[6] is used on the next line.
			pManager.AddIntegerParameter("Type", "T", Tools.ListEnums(typeof(Member1DType), out names, out values), GH_ParamAccess.item, 0);
			pManager[6].AddNamedValuesFromEnum(names, values);

			pManager.AddTextParameter("Name", "N", "Name", GH_ParamAccess.item);

			// Indices 2 to 5 and 7 are optional, so the curve at 0, the cross section at 1 and the
			// type at 6 stay required.
			pManager[2].Optional = true;
			pManager[3].Optional = true;
			pManager[4].Optional = true;
			pManager[5].Optional = true;
			pManager[7].Optional = true;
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
			pManager.AddGenericParameter("Member1D", "M", "Open Model Member1D", GH_ParamAccess.item); 
		}

		/// <summary>
		/// See: <see cref="GH_Component.SolveInstance(IGH_DataAccess)"/> for further details.
		/// </summary>
		/// <param name="DA"></param>
		protected override void SolveInstance(IGH_DataAccess DA)
		{
			Curve curve = null;
			// If no vector is connected, Unset is passed on to RhinoMember unchanged.
			Vector3d lcsVector = Vector3d.Unset;
			int type = 0;
			string name = "";

			if (DA.GetData(0, ref curve))
			{
				List<LineCurve> lines = new List<LineCurve>();

				// IsLinear with a 1e-06 tolerance accepts only curves that lie on one straight
				// line. The polyline branch therefore sees collinear vertex chains, for example
				// (0,0,0),(1,0,0),(3,0,0) giving segments of length 1 and 2.
				if (curve.IsLinear(1e-06))
				{
					if (curve.IsPolyline())
					{
						// The bool returned by TryGetPolyline is not checked; the IsValid test
						// below decides whether segments are built.
						curve.TryGetPolyline(out Polyline polyline);

						if (polyline.IsValid)
						{
							// A polyline with n vertices gives n-1 segments, each from one vertex
							// to the next.
							for (int j = 0; j < polyline.Count - 1; j++)
							{
								var ptStart = polyline[j];
								var ptEnd = polyline[j + 1];
								lines.Add(new LineCurve(ptStart, ptEnd));
							}
						}
					}
					else
					{
						// A straight curve that isn't a polyline is reduced to a single segment
						// between its end points.
						lines.Add(new LineCurve(curve.PointAtStart, curve.PointAtEnd));
					}
				}
				else
				{
					// Solving stops after this message and no member is output.
					AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Curve input must be linear. Either line-like curve or linear Polyline");
					return;
				}

				GH_IdeaCrossSection ghIomCrossSec = null;
				if (!DA.GetData(1, ref ghIomCrossSec))
					return;
				DA.GetData(2, ref lcsVector);
				// The integer is cast directly to Member1DType when the member is built.
				DA.GetData(6, ref type);
				DA.GetData(7, ref name);

				RhinoMember iomMember1d = new RhinoMember(lines, 
					ghIomCrossSec.Value, lcsVector, 
					(Member1DType)type, name);

				//Set iom
				DA.SetData(0, new GH_IdeaMember1d(iomMember1d));
			}
		}

		/// <summary>
		/// The icon is taken from the project's embedded resources.
		/// </summary>
		protected override System.Drawing.Bitmap Icon => VeltaLio.Properties.Resources.member_add;

		public override Guid ComponentGuid => new Guid("{1d4e98e0-fe73-4662-bb8d-84b4fd8a4fcc}");
	}
}
