/*
 * Grasshopper component that reads one plate wrapper from input 0 and writes its outline,
 * openings, thickness, negative-volume flag, wrapped material and name to outputs 0 to 5, in the
 * order they are registered. Nothing is written when the input cannot be read as a GH_IdeaPlate.
 */
using Grasshopper.Kernel;
using VeltaLio.GHGoo;
using VeltaLio.Properties;
using System;
using System.Drawing;
using Rhino.Geometry;
using PrideZa.IOM2Rhino.RhinoObjects;

namespace VeltaLio.Components.OpenModelCreate
{
    public class IomDeconstructPlate : GH_Component
    {
        public IomDeconstructPlate() : base("Deconstruct Plate (IOM)", "Plate", "Plate Data to Deconstruct", "IDEA StatiCa", "  Open Model Create")
        {
        }

        public override GH_Exposure Exposure => GH_Exposure.quinary;

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Plate", "P", "Open Model Plate Data to be added to Connection Data.", GH_ParamAccess.item);
        }

        /// <summary>
        /// The output indices used in SolveInstance follow this registration order, so adding or
        /// moving an output here means renumbering the SetData calls.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddCurveParameter("Perimeter", "J", "List of Plates in the Connection",GH_ParamAccess.item);
            pManager.AddCurveParameter("Openings", "O", "List of Openings in the Plate (NOT INCLUDING BOLT OPENINGS)", GH_ParamAccess.list);
            pManager.AddNumberParameter("Thickness", "T", "Thickness of Plate",GH_ParamAccess.item);
            pManager.AddBooleanParameter("Is Negative", "N", "Toggle to Create a Negative Volume Plate",GH_ParamAccess.item);
            pManager.AddGenericParameter("Material", "M", "Plate Material", GH_ParamAccess.item);
            pManager.AddTextParameter("Name", "N", "Name", GH_ParamAccess.item);

        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            
            GH_IdeaPlate plate = null!;

            // GetData returns false when the input is empty or cannot be cast to GH_IdeaPlate, and
            // in that case every output stays unset.
            if (DA.GetData(0, ref plate))
            {
               
                DA.SetData(0, plate.Value.Outline);
                // Openings is a list output, so SetDataList passes each opening curve as its own
                // item.
                DA.SetDataList(1, plate.Value.Openings);
                DA.SetData(2, plate.Value.Thickness);
                DA.SetData(3, plate.Value.IsNegativeVolumne);
                // The material is rewrapped in GH_IdeaMaterial rather than passed raw, matching
                // how the other object outputs here are wrapped.
                DA.SetData(4, new GH_IdeaMaterial(plate.Value.Material));
                // The name comes from the wrapper's own Name property, not from plate.Value like
                // the other outputs.
                DA.SetData(5, plate.Name);

            }
        }

        protected override Bitmap Icon => Resources.plate_deconstruct;

        public override Guid ComponentGuid => new Guid("{4ca15ec0-5ac7-4556-adc0-e0500d02bc8f}");
    }
}
