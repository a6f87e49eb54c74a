/*
 * Splits a bolt assembly goo into its name, seven numeric dimensions and its bolt grade, writing
 * each to a fixed output index. The grade is wrapped again as GH_IdeaMaterial so it can feed
 * inputs that expect a material. Outputs stay empty when the input cannot be read.
 */
using Grasshopper.Kernel;

using SyneLin.OpenModel.Material;

using PrideZa.Grasshopper;
using PrideZa.IOM2Rhino;

using VeltaLio.GHGoo;
using VeltaLio.Properties;

using System;

namespace VeltaLio.Components.OpenModelCreate
{
    public class IomDeconstructBoltAssembly : GH_Component
    {
        public IomDeconstructBoltAssembly()
          : base("Deconstruct Bolt Assembly (IOM)", "BA",
              "Deconstruct a Bolt Assembly", "IDEA StatiCa", "  Materials")
        { }

        public override GH_Exposure Exposure => GH_Exposure.secondary;

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Bolt Assembly", "BA", "Bolt assembly to deconstruct", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            // This registration order defines output indices 0 to 8 used by SetData in
            // SolveInstance. Adding or reordering outputs means changing those indices to match.
            pManager.AddTextParameter("Name", "N", "Bolt assembly name", GH_ParamAccess.item);

            pManager.AddNumberParameter("Diameter", "D", "Diameter", GH_ParamAccess.item);
            pManager.AddNumberParameter("Head Diamter", "HD", "Head Diameter", GH_ParamAccess.item);
            pManager.AddNumberParameter("Diagonal Head Diameter", "DHD", "Diagonal Head Diameter", GH_ParamAccess.item);
            pManager.AddNumberParameter("Head Height", "HH", "Head Height", GH_ParamAccess.item);
            pManager.AddNumberParameter("Bore Hole", "BH", "Bore Hole", GH_ParamAccess.item);
            pManager.AddNumberParameter("Tensile Stress Area", "TA", "Tensile Stress Area", GH_ParamAccess.item);
            pManager.AddNumberParameter("Nut Thickness", "NT", "Nut Thickness", GH_ParamAccess.item);
            // The grade output is generic rather than numeric because it carries a material goo,
            // not a number.
            pManager.AddGenericParameter("Bolt Grade", "M", "Bolt Grade", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_IdeaBoltAssembly? ga = null;
            if (DA.GetData(0, ref ga))
            {
                // Every output is taken from this one unwrapped value, and the numbers are passed
                // through without unit conversion in this method.
                RhinoBoltAssembly boltAssembly = ga.Value;
                DA.SetData(0, boltAssembly.Name);

                DA.SetData(1, boltAssembly.Diameter);
                DA.SetData(2, boltAssembly.HeadDiameter);
                DA.SetData(3, boltAssembly.DiagonalHeadDiameter);
                DA.SetData(4, boltAssembly.HeadHeight);
                DA.SetData(5, boltAssembly.BoreHole);
                DA.SetData(6, boltAssembly.TensileStressArea);
                DA.SetData(7, boltAssembly.NutThickness);
                // A missing grade yields a null output instead of a GH_IdeaMaterial wrapping null.
                DA.SetData(8, boltAssembly.BoltGrade is null ? null : new GH_IdeaMaterial(boltAssembly.BoltGrade));
            }
        }
        
        public override Guid ComponentGuid => new("{46b43226-a86e-481e-9537-16e452b98643}");

        protected override System.Drawing.Bitmap Icon => Resources.bolt_assembly_deconstruct;
    }
}
