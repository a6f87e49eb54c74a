/*
 * Two Grasshopper components build a RhinoWeldProperty from a throat thickness, an integer weld
 * type and a wrapped material, and output it wrapped as GH_IdeaWeldProp. The integer input gets
 * named values from an enum, so users can pick a member by name while the component still receives
 * an int, which SolveInstance casts back to the enum. The visible component uses the WeldType enum
 * with type2 as its default. The hidden variant uses IOMWELDTYPE with Fillet as its default and
 * calls the RhinoWeldProperty constructor overload that takes that type.
 */
using Grasshopper;
using Grasshopper.Kernel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Material;
using PrideZa.Grasshopper;
using static PrideZa.IOM2Rhino.RhinoObjects.RhinoWeld;
using VeltaLio.GHGoo;
using VeltaLio.Properties;
using System;
using System.Drawing;

namespace VeltaLio.Components.OpenModelCreate
{
    public class IomWeldProperty : GH_Component
    {
        public IomWeldProperty()
          : base("Weld Prop (IOM)", "WeldProp", "Weld Parameter", "IDEA StatiCa", "  Materials")
        {
        }

        public override GH_Exposure Exposure
        {
            get
            {
                return GH_Exposure.secondary;
            }
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            // Default 0.006 is used whenever nothing is connected to the thickness input.
            pManager.AddNumberParameter(name: "Thickness", 
                nickname: "Tk", 
                description: "Weld Throat Thickness", 
                access: GH_ParamAccess.item, 
                defaultValue: 0.006);

            // ListEnums returns the description text and fills names and values, which the next
            // call needs; the default is stored as the enum member's integer.
            pManager.AddIntegerParameter(name: "Type",
                nickname: "T",
                description: Tools.ListEnums(typeof(WeldType), out string[] names, out int[] values),
                access: GH_ParamAccess.item,
                defaultValue: (int)WeldType.type2);
            // Index 1 is the Type input only because it is the second one registered; adding an
            // input before it changes which parameter gets the named values.
            pManager[1].AddNamedValuesFromEnum(names, values);
            pManager.AddGenericParameter(name: "Weld Material", 
                nickname: "M", 
                description: "Weld Material", 
                access: GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.Register_GenericParam(name: "Weld Prop", 
                nickname: "W", 
                description: "Weld Property");
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // Local defaults match the registered defaults, and GetData overwrites them with each
            // input value.
            double d = 0.006;
            var e = new int();

            GH_IdeaMaterial f = null;

            DA.GetData(0, ref d);
            DA.GetData(1, ref e);

            // The material input has no default, so f stays null unless a material is connected,
            // and f.Value below needs a material.
            DA.GetData(2, ref f);

            // The integer from input 1 is cast straight to WeldType; for example the default
            // (int)WeldType.type2 casts back to type2.
            var prop = new RhinoWeldProperty(thk: d, material: f.Value, type: (WeldType)e);
            DA.SetData(0, new GH_IdeaWeldProp(prop));
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{8f84c9b8-bfba-4a13-ac56-b30185df0e0d}"); }
        }
        protected override Bitmap Icon
        {
            get
            {
                return Resources.weld_braces;
            }
        }
    }

    public class IomWeldProperty_OBSOLETE : GH_Component
    {
        public IomWeldProperty_OBSOLETE()
          : base("Weld Prop (IOM)", "WeldProp", "Weld Parameter", "IDEA StatiCa", "  Materials")
        {
        }

        public override GH_Exposure Exposure
        {
            get
            {
                return GH_Exposure.hidden;
            }
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddNumberParameter(name: "Thickness",
                nickname: "Tk",
                description: "Weld Throat Thickness",
                access: GH_ParamAccess.item,
                defaultValue: 0.006);

            string[] names;
            int[] values;

            // Same registration pattern as the visible component, but built on IOMWELDTYPE, so the
            // integer values offered differ.
            pManager.AddIntegerParameter(name: "Type",
                nickname: "T",
                description: Tools.ListEnums(typeof(IOMWELDTYPE), out names, out values),
                access: GH_ParamAccess.item,
                defaultValue: (int)IOMWELDTYPE.Fillet);
            pManager[1].AddNamedValuesFromEnum(names, values);
            pManager.AddGenericParameter(name: "Weld Material",
                nickname: "M",
                description: "Weld Material",
                access: GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.Register_GenericParam(name: "Weld Prop",
                nickname: "W",
                description: "Weld Property");
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            double d = 0.006;
            var e = new int();

            GH_IdeaMaterial f = null;

            DA.GetData(0, ref d);
            DA.GetData(1, ref e);

            DA.GetData(2, ref f);

            // Casting to IOMWELDTYPE selects the constructor overload that takes that enum.
            var prop = new RhinoWeldProperty(thk: d, material: f.Value, type: (IOMWELDTYPE)e);
            DA.SetData(0, new GH_IdeaWeldProp(prop));
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{6739cbbf-fad6-438a-94a0-bd7da32e4498}"); }
        }
        protected override Bitmap Icon
        {
            get
            {
                return Resources.weld_braces;
            }
        }
    }
}
