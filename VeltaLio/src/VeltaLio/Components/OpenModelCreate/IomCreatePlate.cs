/*
 * Grasshopper component that builds a RhinoPlate from a planar perimeter curve, optional opening
 * curves, thickness, material, perimeter position and name. It can turn the plate into a
 * RhinoNegativeVolumePlate, and outputs it wrapped in GH_IdeaPlate. SolveInstance first converts
 * the perimeter into a PolyCurve and takes the plate plane from it. It then converts each opening
 * the same way before reading the scalar inputs. Only the plane found from the perimeter is passed
 * to the plate; the openings play no part in finding it.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using System.Drawing;
using System.Collections.Concurrent;
using Grasshopper.Kernel;
using Rhino.Geometry;
using Rhino.Geometry.Collections;
using PrideZa.Grasshopper;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo;


namespace VeltaLio.Components.OpenModelCreate
{
  public class IomCreatePlate: GH_Component
    {
        /// <summary>
        /// Initializes a new instance of the IomCreatePlate class.
        /// </summary>
        public IomCreatePlate()
          : base("Create Plate (IOM)", "Plate",
              "Create an IOM Plate Data which can be Applied to an IOM Connection Data",
              "IDEA StatiCa", "  Open Model Create")
        {
        }
        public override GH_Exposure Exposure => GH_Exposure.quinary;
        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddCurveParameter("Perimeter", "J", "List of Plates in the Connection", GH_ParamAccess.item);
            pManager.AddCurveParameter("Openings", "O", "List of Openings in the Plate (NOT INCLUDING BOLT OPENINGS)", GH_ParamAccess.list);
            pManager.AddNumberParameter("Thickness", "T", "Thickness of Plate", GH_ParamAccess.item, 0.01);
            pManager.AddBooleanParameter("Is Negative", "N", "Toggle to Create a Negative Volume Plate", GH_ParamAccess.item, false);
            pManager.AddGenericParameter("Material", "M", "Material to be used by Plate. (Material Should Be avaliable in IOM Model!)", GH_ParamAccess.item);
            pManager.AddIntegerParameter("Position", "Pos", (Tools.ListEnums(typeof(RhinoPlate.PerimeterInputPosition), out string[] enum_names, out int[] enum_values)), GH_ParamAccess.item, 0);
            pManager[5].AddNamedValuesFromEnum(enum_names, enum_values);
            pManager.AddTextParameter("Name", "N", "Name", GH_ParamAccess.item);
            // Only openings (1) and name (6) are optional; thickness, the negative flag and
            // position have defaults, while perimeter and material must be given.
            pManager[1].Optional = pManager[6].Optional = true;
        }

        /// <summary>
        /// Registers all the output parameters for this component.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Plate", "P", "Open Model Plate Data to be added to Connection Data.", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            Curve varPerimeter = null;
            PolyCurve perimeter = null;
            List<Curve> openingsCurves = new List<Curve>();
            List < PolyCurve > openings = new List<PolyCurve>();


            if (DA.GetData(0, ref varPerimeter))
            {
                DA.GetDataList(1, openingsCurves);

                Plane plane = Plane.Unset;
                //Process Perimeter
                if (varPerimeter is PolyCurve) { perimeter = (PolyCurve)varPerimeter;
                    if (!perimeter.TryGetPlane(out plane))
                    {
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Perimeter Curve is Not Planar. Ensure Curves are Planar");
                        return;
                    }
                }
                else if (varPerimeter is PolylineCurve polyline) { 
                                        perimeter = new PolyCurve();

                   
                    // A polyline is rebuilt segment by segment: with PointCount 5 (a closed
                    // rectangle with its first point repeated), the loop makes 4 LineCurves.
                    for (int i = 0; i < polyline.PointCount-1; i++) {
                        LineCurve line = new LineCurve(polyline.Point(i), polyline.Point(i+1));
                        perimeter.Append(line);
                    }

                    // The rebuilt polyline is checked with tolerance 1E-3; any other curve type,
                    // in the else branch below, is approximated by ToArcsAndLines with tolerance
                    // 0.1, angle tolerance 0.1, minimum segment length 0.025 and maximum length 1
                    // before its plane is sought.
                    if (!perimeter.TryGetPlane(out plane, tolerance: 1E-3))
                    {
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Perimeter Curve is Not Planar. Ensure Curves are Planar");
                        return;
                    }

                }
                else {perimeter = varPerimeter.ToArcsAndLines(0.1, 0.1, 0.025, 1); if (!perimeter.TryGetPlane(out plane)) { AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Perimeter Curve is Not Planar. Ensure Curves are Planar"); return; } }

                // Openings get the same treatment as the perimeter, except that polylines, not
                // being PolyCurves, go through ToArcsAndLines.
                foreach (Curve i in openingsCurves)
                {
                    if(i is PolyCurve poly) {
                        openings.Add(poly);
                    } else
                    {
                        openings.Add(i.ToArcsAndLines(0.1, 0.1, 0.025, 1));
                    }
                    // A non-planar opening only adds an error message; it stays in openings and
                    // the plate is still produced.
                    if (!i.IsPlanar())
                    {
                   
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Curve is Not Planar. Ensure Curves are Planar");}
                }

                double th = 0.01; string name = ""; bool isNegative = false; GH_IdeaMaterial material = null;
                // Values are read by registration index: 2 thickness, 3 negative flag, 4 material,
                // 5 position and 6 name.
                int position = 0; DA.GetData(2, ref th); DA.GetData(3, ref isNegative); DA.GetData(4, ref material); DA.GetData(5, ref position); DA.GetData(6, ref name);
                // The position integer is cast to RhinoPlate.PerimeterInputPosition, and the plate
                // receives an empty string just before the name.
                RhinoPlate platea = new RhinoPlate(perimeter, openings, plane, (RhinoPlate.PerimeterInputPosition)position, th, material.Value, "", name);
                if (isNegative) {
                    // The negative plate is built from the finished plate and replaces it, so the
                    // output type stays GH_IdeaPlate.
                    platea = new RhinoNegativeVolumePlate(platea);
                }
                DA.SetData(0, new VeltaLio.GHGoo.GH_IdeaPlate(platea));
            }
        }

        /// <summary>
        /// Provides an Icon for the component.
        /// </summary>
        protected override System.Drawing.Bitmap Icon => Properties.Resources.plate_add;

        /// <summary>
        /// Gets the unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{1aeabd0c-b24c-4b1b-a1f4-1d54b007b923}");
    }
}
