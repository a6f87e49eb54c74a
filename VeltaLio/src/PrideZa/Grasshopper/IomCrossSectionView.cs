/*
 * Draws cross-section geometry, with the input's wrapper type deciding what can be shown. Plain
 * shapes, cross-sections and cross-section components give only their outlines. A reinforced
 * cross-section also gives longitudinal bar circles, stirrup centre lines and stirrup surfaces.
 * Any other input gets an error message.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using Rhino.Geometry.Intersect;
using System;
using System.Collections.Generic;
using PrideZa.IOM2Rhino;

namespace PrideZa.Grasshopper
{
    public class IomCrossSectionView : GH_Component
    {
        

        public IomCrossSectionView()
          : base("Cross-section View (IOM)", "IOMCssView", "Get Different Geometry Representations of IOM Geometry", "IDEA StatiCa", "  Open Model Create")
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Cross-section", "Css", "IOM Cross Section to view.", GH_ParamAccess.item);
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
            IGH_Goo GH_cs = null;
            Plane plane = Plane.WorldXY;
            DA.GetData(1, ref plane);
            var xform = Transform.PlaneToPlane(Plane.WorldXY, plane);

            if (DA.GetData(0, ref GH_cs))
            {

                if (GH_cs is GH_IdeaCrossSectionShape)
                {
                    DA.SetDataList(0, ToPlane(((GH_IdeaCrossSectionShape)GH_cs).Value.Outlines, xform));
                }
                else if (GH_cs is GH_IdeaCrossSection)
                {
                    DA.SetDataList(0, ToPlane(((GH_IdeaCrossSection)GH_cs).Value.Outlines, xform));
                }
                else if (GH_cs is GH_IdeaCrossSectionComponent)
                {
                    // A cross-section component holds a cross-section, so its outlines come from
                    // that inner CrossSection.
                    DA.SetDataList(0, ToPlane(((GH_IdeaCrossSectionComponent)GH_cs).Value.CrossSection.Outlines, xform));
                }
                else if (GH_cs is GH_IdeaReinforcedCrossSection)
                {
                    // Only this branch fills outputs 1 to 3; for the other input types those
                    // outputs stay empty.
                    var rhinoSection = ((GH_IdeaReinforcedCrossSection)GH_cs).Value;

                    // The outlines come from the embedded cross-section, while the bars and
                    // stirrups come from the reinforced section's own methods.
                    DA.SetDataList(0, ToPlane(rhinoSection.CrossSection.Outlines, xform));

                    DA.SetDataList(1, ToPlane(rhinoSection.GetBarOutlines(), xform));

                    DA.SetDataList(2, ToPlane(rhinoSection.GetStirrupOutlines(), xform));

                    DA.SetDataList(3, ToPlane(rhinoSection.GetStirrupSurfaces(), xform));
                }
                else
                {
                    // Reached for any other input type; the message lists the kinds of input the
                    // component accepts.
                    this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, $"Provide cross-section shape, cross-section or reinforced cross-section");
                }
            }
        }



        private static List<object> ToPlane(System.Collections.IEnumerable items, Transform xform)
        {
            var result = new List<object>();
            if (items == null) return result;
            foreach (var item in items)
            {
                var goo = GH_Convert.ToGeometricGoo(item);
                result.Add(goo == null ? item : goo.DuplicateGeometry().Transform(xform));
            }
            return result;
        }

        protected override System.Drawing.Bitmap Icon => VeltaLio.Properties.Resources.plate_eye;


        public override Guid ComponentGuid => new Guid("{c6a9d01d-c87e-4458-a282-45d93f3939b4}");
    }
}
