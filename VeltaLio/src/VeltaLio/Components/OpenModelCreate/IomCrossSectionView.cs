/*
 * Draws the geometry of an IOM cross-section on a chosen plane. Plain shapes, cross-sections and
 * cross-section components give only their outlines, while a reinforced cross-section also gives
 * longitudinal bar circles, stirrup centre lines and stirrup surfaces. The input is tested against
 * four goo types in turn, and the first match fills the outputs and returns; any other type
 * produces an error. All geometry is moved by one transform from world XY onto the input plane and
 * is applied to copies, so the section objects keep their own geometry.
 */
using Grasshopper.Kernel;
using System;
using System.Collections.Generic;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel;
using PrideZa.IOM2Rhino.RhinoObjects;
using PrideZa.SAF2IOM;
using PrideZa.Plugin;
using VeltaLio.GHGoo;
using VeltaLio.GHGoo.RcsModels;
using Microsoft.Win32;
using Rhino.Geometry;
using PrideZa.IOM2Rhino.RhinoObjects.RCS;

namespace VeltaLio.Components.OpenModelCreate;

public class IomCrossSectionView : GH_Component
{
    public IomCrossSectionView() : base("Cross-section View (IOM)",
        "IOMCssView",
        "Get Different Geometry Representations of IOM Geometry",
        "IDEA StatiCa",
        "  Open Model Create")
    {
    }

    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
        pManager.AddGenericParameter("Cross-section", "Css", "IOM Cross Section to view.", GH_ParamAccess.item);
        // The default of world XY makes the transform an identity, so outlines appear where they
        // were defined.
        pManager.AddPlaneParameter("Plane", "P", "Plane where to display cross-section", GH_ParamAccess.item, Plane.WorldXY);
    }

    public override GH_Exposure Exposure => GH_Exposure.senary | GH_Exposure.obscure;

    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
        pManager.AddCurveParameter("Outlines", "C", "Centre Brep", GH_ParamAccess.list);
        pManager.AddCircleParameter("Longitudinal Bars", "V", "Volume Brep", GH_ParamAccess.list);
        pManager.AddCurveParameter("Stirrup CL", "Scl", "Centre Plane of Plate", GH_ParamAccess.list);
        pManager.AddBrepParameter("Stirrup A", "Sa", "Stirrups as a surface", GH_ParamAccess.list);
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
        IGH_Goo csObject = null;
        if (!DA.GetData(0, ref csObject))
            return;

        Plane plane = Plane.WorldXY;
        DA.GetData(1, ref plane);
        // The outlines lie in the section's own plane, world XY: copies of them are moved onto the plane given.
        var xform = Transform.PlaneToPlane(Plane.WorldXY, plane);
        // This local helper is used by all four branches: it duplicates each outline, transforms
        // the duplicate and returns the list typed as Curve for SetDataList.
        List<Curve> Placed(List<PolyCurve> outlines) => outlines.ConvertAll(x =>
        {
            Curve placed = x.DuplicateCurve();
            placed.Transform(xform);
            return placed;
        });

        // Only the first matching type is used; each branch returns, so no input is handled twice.
        if (csObject is GH_IdeaCrossSectionShape shape)
        {
            DA.SetDataList(0, Placed(shape.Value.Outlines));
            return;
        }

        if (csObject is GH_IdeaCrossSection css)
        {
            DA.SetDataList(0, Placed(css.Value.Outlines));
            return;
        }

        if (csObject is GH_IdeaCrossSectionComponent component)
        {
            DA.SetDataList(0, Placed(component.Value.CrossSection.Outlines));
            return;
        }

        if (csObject is GH_IdeaReinforcedCrossSection rcs)
        {
            var rcsShape = rcs.Value;
            DA.SetDataList(0, Placed(rcsShape.CrossSection.Outlines));
            // Circle is a RhinoCommon struct, so the lambda transforms its own copy and returns
            // it; no duplicate call is needed here.
            DA.SetDataList(1, rcsShape.GetBarOutlines().ConvertAll(x => { x.Transform(xform); return x; }));
            DA.SetDataList(2, Placed(rcsShape.GetStirrupOutlines()));
            // Breps are reference types, so each surface from GetStirrupSurfaces is duplicated
            // before transforming, and the returned objects are left unmoved.
            DA.SetDataList(3, rcsShape.GetStirrupSurfaces().ConvertAll(x => { Brep placed = x.DuplicateBrep(); placed.Transform(xform); return placed; }));
            return;
        }

        // Reached for any input not matched above; all four outputs stay empty.
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Provide cross-section shape, cross-section or reinforced cross-section");
    }

    protected override System.Drawing.Bitmap Icon => Properties.Resources.cross_section_view;

    public override Guid ComponentGuid
    {
        get { return new Guid("{c6a9d01d-c87e-4458-a282-45d93f3939b4}"); }
    }
}
