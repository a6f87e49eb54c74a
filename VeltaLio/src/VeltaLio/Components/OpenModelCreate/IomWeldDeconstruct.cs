/*
 * Grasshopper component that splits one weld wrapper into its line, the two parts it joins, its
 * wrapped weld property and its name. Each part is inspected separately and rewrapped as
 * GH_IdeaPlate or GH_IdeaConnectedMember by its concrete type, then written to outputs 1 and 2.
 * Values are written to indices 0 to 4, which must keep matching the order in
 * RegisterOutputParams.
 */
using Grasshopper.Kernel;
using VeltaLio.GHGoo;
using VeltaLio.GHGoo.Interfaces;
using VeltaLio.Properties;
using System;
using System.Drawing;
using PrideZa.IOM2Rhino.Interfaces;
using PrideZa.IOM2Rhino.RhinoObjects;

namespace VeltaLio.Components.OpenModelCreate
{
    public class IomWeldDeconstruct : GH_Component
    {
        public IomWeldDeconstruct() : base("Deconstruct Weld (IOM)", "WelddDec", "Deconstruct Weld Data", "IDEA StatiCa", "  Open Model Create")
        {
        }

        /// <summary>
        /// Combines the obscure flag with the quinary section, unlike the other components here,
        /// which use quinary alone.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.quinary | GH_Exposure.obscure;

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Weld", "W", "Weld Data to be deconstructed", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddCurveParameter("Line", "L", "List of lines to Create Weld", GH_ParamAccess.item);
            pManager.AddGenericParameter("Part 1", "1", "Plate and Connection Members which are to be connected by Weld",GH_ParamAccess.item);
            pManager.AddGenericParameter("Part 2", "2", "Plate and Connection Members which are to be connected by Weld",GH_ParamAccess.item);
            pManager.AddGenericParameter("Weld Prop", "W","Weld Property",GH_ParamAccess.item);
            pManager.AddTextParameter("Name", "N", "Name", GH_ParamAccess.item);

        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            
            GH_IdeaWeld weld = null!;
            

            // When input 0 is empty or not a GH_IdeaWeld, the whole block is skipped and no output
            // is set.
            if (DA.GetData(0, ref weld))
            {

                DA.SetData(0, weld.Value.Line);

                //parts
                IConnectedPart partOne = weld.Value.PartOne;
                IConnectedPart partTwo = weld.Value.PartTwo;

                // Starts null; if PartOne is neither a RhinoPlate nor a RhinoConnectedMember, no
                // branch assigns it and null is what gets written to output 1.
                IGH_ConnectedPart conPart0 =null!;


                //part one (plate)
                if (partOne is RhinoPlate plateOne)
                    conPart0 = new GH_IdeaPlate(plateOne);
                
                //part one (connected member)
                else if (partOne is RhinoConnectedMember memberOne)
                    conPart0 = new GH_IdeaConnectedMember(memberOne);
                
                
                // Same type mapping as for part one; an unmatched PartTwo leaves this null for
                // output 2.
                IGH_ConnectedPart conPart2 =null!;

                //part two (plate)
                if (partTwo is RhinoPlate plateTwo)
                    conPart2 = new GH_IdeaPlate(plateTwo);
                
                //part two (connected member)
                else if (partTwo is RhinoConnectedMember memberTwo)
                    conPart2 = new GH_IdeaConnectedMember(memberTwo);

                DA.SetData(1, conPart0);
                DA.SetData(2, conPart2);
                // The weld property is rewrapped in GH_IdeaWeldProp, in the same way the parts are
                // wrapped before output.
                DA.SetData(3, new GH_IdeaWeldProp(weld.Value.WeldProperty));
                // The name is read from the wrapper's Name property, not from weld.Value.
                DA.SetData(4, weld.Name);


            }
        }

        protected override Bitmap Icon => Resources.weld_deconstruct;

        public override Guid ComponentGuid => new Guid("{92b4cb91-3b00-4f74-9497-6e03b1a3a2f9}");
    }
}
