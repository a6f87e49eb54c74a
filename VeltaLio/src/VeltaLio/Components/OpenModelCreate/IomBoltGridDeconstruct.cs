/*
 * Grasshopper component that takes one bolt grid item and splits it into six outputs: its
 * positions, base plane, wrapped bolt assembly, wrapped connected parts, length and name. The
 * input at index 0 is read into a GH_IdeaBoltGrid, and if that read fails no output is set. Each
 * connected part is rewrapped according to its concrete type before the parts go out as one list.
 */
using Grasshopper.Kernel;
using VeltaLio.GHGoo;
using VeltaLio.GHGoo.Interfaces;
using VeltaLio.Properties;
using PrideZa.IOM2Rhino.RhinoObjects;
using System;
using System.Drawing;
using System.Collections.Generic;
using PrideZa.IOM2Rhino.Interfaces;

namespace VeltaLio.Components.OpenModelCreate
{
    public class IomBoltGridDeconstruct : GH_Component
    {
        public IomBoltGridDeconstruct() : base("Deconstruct Bolt Grid (IOM)", "BoltGridDec", "Deconstruct Bolt Grid Data", "IDEA StatiCa", "  Open Model Create")
        {
        }

        /// <summary>
        /// Places the component in the fifth toolbar section of its subcategory, the same section
        /// the plate and stiffening member components here use.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.quinary;

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Bolt Grid", "BG", "Open Model Bolt Grid to be added to Connection Data.", GH_ParamAccess.item);

        }

        /// <summary>
        /// SolveInstance writes to outputs 0 to 5 by the order of these registrations, so
        /// reordering the calls here would send values to the wrong outputs.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddPointParameter("Positions", "P", "List of Bolt Positions in 3D Space Bolt Grid",GH_ParamAccess.list);
            pManager.AddPlaneParameter("Plane", "P", "Plane of bolt grid", GH_ParamAccess.item);
            pManager.AddGenericParameter("Bolt Assembly", "B", "Bolt Assembly to be assigned to Bolt Grid", GH_ParamAccess.item);
            pManager.AddGenericParameter("Parts Connected", "C", "Plates and Connection Members which are to be connected by grid", GH_ParamAccess.list);
            pManager.AddNumberParameter("Bolt Length", "L", "Indicative Bolt Length", GH_ParamAccess.item);
            pManager.AddTextParameter("Name", "N", "Name", GH_ParamAccess.item);

        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {

            GH_IdeaBoltGrid bolt = null!;
            List<IGH_ConnectedPart> connectedParts = new List<IGH_ConnectedPart>();

            // GetData returns false when the input is empty or cannot be cast to GH_IdeaBoltGrid,
            // which leaves every output unset for this solve.
            if (DA.GetData(0, ref bolt)) {

                DA.SetDataList(0, bolt.Value.Positions);
                DA.SetData(1, bolt.Value.BasePlane);
                // The assembly is rewrapped in GH_IdeaBoltAssembly, so output 2 carries the
                // plugin's goo type rather than the raw object.
                DA.SetData(2, new GH_IdeaBoltAssembly(bolt.Value.BoltAssembly));

                // A part that is neither a RhinoPlate nor a RhinoConnectedMember matches no branch
                // and is dropped, so the list can be shorter than ConnectedParts; a grid with
                // three parts, one of another type, yields two items.
                foreach (IConnectedPart part in bolt.Value.ConnectedParts)
                {

                    if (part is RhinoPlate plate)
                        connectedParts.Add(new GH_IdeaPlate(plate));

                    else if (part is RhinoConnectedMember member)
                        connectedParts.Add(new GH_IdeaConnectedMember(member));

                }

                DA.SetDataList(3, connectedParts);
                DA.SetData(4, bolt.Value.Length);
                DA.SetData(5, bolt.Value.Name);
            }
        }

        protected override Bitmap Icon => Resources.bolt_grid_deconstruct;
        public override Guid ComponentGuid => new Guid("{fac7612b-f405-4981-98d2-17d9b566306a}");
    }
}
