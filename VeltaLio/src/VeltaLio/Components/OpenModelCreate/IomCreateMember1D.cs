/*
 * Grasshopper component that turns a straight line or collinear polyline into a RhinoMember made
 * of one LineCurve per segment. The member also takes a cross section, an optional local-axis
 * vector, a Member1DType, optional element ids and a name. SolveInstance first splits the curve
 * into segments, then reads the remaining inputs. It checks that any supplied element ids match
 * the segment count before creating the member and outputting it wrapped in GH_IdeaMember1d. Input
 * indices used in SolveInstance follow the registration order, so they must be renumbered
 * together.
 */
using Grasshopper.Kernel;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Model;
using PrideZa.Grasshopper;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo;
using VeltaLio.Properties;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using PrideZa.BimApi;

namespace VeltaLio.Components.OpenModelCreate;
public class IomCreateMember1D : GH_Component
{
    public IomCreateMember1D()
      : base("Create Member 1D (IOM)", "Member1D",
        "Create a 1D Member",
            "IDEA StatiCa", "  Open Model Create") { }

    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
        _ = pManager.AddCurveParameter("Line or Polyline", "L", "Provide a Line or Polyline to Create Member Elements. If a polyline is provide 1 member will consist of multiple elements", GH_ParamAccess.item);
        _ = pManager.AddGenericParameter("Cross Section", "C", "Plate and Connection Members which are to be connected by Weld", GH_ParamAccess.item);
        _ = pManager.AddVectorParameter("LCS Vector", "V", "Plate and Connection Members which are to be connected by Weld", GH_ParamAccess.item); // optional
        _ = pManager.AddIntegerParameter("Alignment", "A", "Alignment. XXX Not Implemented", GH_ParamAccess.item); // optional
        _ = pManager.AddPlaneParameter("Offset A", "OA", "Vector offset at Start. XXX Not Implemented", GH_ParamAccess.item); // optional
        _ = pManager.AddPlaneParameter("Offset B", "OB", "Vector offset at End. XXX Not Implemented", GH_ParamAccess.item); // optional


        // ListEnums supplies the description and fills e and f, which become the named values of
        // the Type menu; the default 0 selects the Member1DType value 0.
        _ = pManager.AddIntegerParameter("Type", "T",
            Tools.ListEnums(typeof(Member1DType), out string[] e, out int[] f), GH_ParamAccess.item, 0); // optional
        pManager[6].AddNamedValuesFromEnum(e, f);

        _ = pManager.AddTextParameter("Name", "N", "Name", GH_ParamAccess.item);

        _ = pManager.AddIntegerParameter("Element Ids", "E", "[Optional] the Ids to be assigned to elements that make up the Memmber. Use this when you want to relate results that are provided on elements in the source app. Id list must match the number and order of the input polyline.", GH_ParamAccess.list); // optional

        // Indices 2 to 5, 7 and 8 are optional; the curve (0) and cross section (1) are required,
        // and Type (6) has a default.
        pManager[2].Optional = pManager[3].Optional = pManager[4].Optional = pManager[5].Optional = pManager[7].Optional = pManager[8].Optional = true;
    }

    /// <summary>
    /// Fourth toolbar section of the category.
    /// </summary>
    public override GH_Exposure Exposure => GH_Exposure.quarternary;

    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
        _ = pManager.AddGenericParameter("Member1D", "M", "Open Model Member1D", GH_ParamAccess.item);
    }

    /// <summary>
    /// This is the method that actually does the work.
    /// </summary>
    /// <param name="DA">The DA object is used to retrieve from inputs and store in outputs.</param>
    protected override void SolveInstance(IGH_DataAccess DA)
    {
        Curve crv = null!;
        // Left Unset when no LCS vector is connected, and passed to the member as is.
        Vector3d v = Vector3d.Unset;
        int t = 0;
        List<int> edsIds = new();
        string name = "";

        if (DA.GetData(0, ref crv))
        {
            List<LineCurve> cvL = new();

            // IsLinear with tolerance 0.001 accepts only curves lying on a straight line, so any
            // polyline reaching the inner branch has collinear vertices; bent curves get a warning
            // and no output.
            if (crv.IsLinear(0.001))
            {
                if (crv.IsPolyline())
                {
                    bool a = crv.TryGetPolyline(out Polyline pl);

                    if (pl.IsValid)
                    {
                        // One LineCurve is made per pair of consecutive vertices: a polyline with
                        // 4 vertices gives segments 0–1, 1–2 and 2–3, so 3 entries in cvL.
                        for (int i = 0; i < pl.Count - 1; i++)
                        {
                            Point3d crvStart = pl[i];
                            Point3d crvEnd = pl[i + 1];

                            cvL.Add(new(crvStart, crvEnd));
                        }
                    }
                }
                else
                {
                    // Any other straight curve becomes a single segment from its start point to
                    // its end point.
                    cvL.Add(new(crv.PointAtStart, crv.PointAtEnd));
                }
            }
            else
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Curve input must be linear. Either line-like curve or linear Polyline");
                return;
            }

            GH_IdeaCrossSection cs = null!;
            _ = DA.GetData(1, ref cs);
            _ = DA.GetData(2, ref v); // local axis correction (optional)
            _ = DA.GetData(6, ref t); //Member1DType (optional)
            _ = DA.GetData(7, ref name); //Name (optional)
            _ = DA.GetDataList(8, edsIds); 


            // check that there is correct number of element Ids match the curve Ids
            if(edsIds.Count > 0)
            {
                // An empty id list skips this check; otherwise, for example, 3 segments need
                // exactly 3 ids, given in segment order.
                if (cvL.Count != edsIds.Count)
                {
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Number of Polyline segments does not match number of Element Ids provided.");
                    return;
                }
            }


            var member = new RhinoMember(cvL, cs.Value, v , (Member1DType)t, edsIds, name);

            DA.SetData(0, new GH_IdeaMember1d(member));
        }
    }

    /// <summary>
    /// Provides an Icon for the component.
    /// </summary>
    protected override System.Drawing.Bitmap Icon => Resources.member_add;

    /// <summary>
    /// Gets the unique ID for this component. Do not change this ID after release.
    /// </summary>
    public override Guid ComponentGuid => new Guid("{1745FED4-0B6C-482A-BC08-74DE5B1AC2D9}");
}
