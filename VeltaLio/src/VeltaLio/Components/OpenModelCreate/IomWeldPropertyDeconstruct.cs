/*
 * One Grasshopper component reverses the weld property builder: it takes a GH_IdeaWeldProp and
 * outputs its thickness, its weld type as an integer and its material rewrapped as
 * GH_IdeaMaterial. The type is emitted as the integer value of WeldType, the same form the
 * builder's Type input accepts, so the outputs can feed that component.
 */
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using SyneLin.OpenModel.Connection;
using PrideZa.Grasshopper;
using static PrideZa.IOM2Rhino.RhinoObjects.RhinoWeld;
using VeltaLio.GHGoo;
using VeltaLio.Properties;
using System;
using System.Drawing;

namespace VeltaLio.Components.OpenModelCreate
{
    public class IomWeldPropertyDeconstruct : GH_Component
    {
        public IomWeldPropertyDeconstruct()
          : base("Deconstruct Weld Prop (IOM)", "WeldPropDec", "Deconstruct Weld Parameter", "IDEA StatiCa", "  Materials")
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
            pManager.AddGenericParameter(name: "Weld Prop",
                nickname: "W",
                description: "Weld Property",
                access: GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddNumberParameter(name: "Thickness",
                nickname: "Tk",
                description: "Weld Throat Thickness",
                access: GH_ParamAccess.item);

            string[] names;
            int[] values;

            // ListEnums sets the description text; names and values are filled, but here they are
            // not attached to this output.
            pManager.AddIntegerParameter(name: "Type",
                nickname: "T",
                description: Tools.ListEnums(typeof(WeldType), out names, out values),
                access: GH_ParamAccess.item);

            pManager.AddGenericParameter(name: "Weld Material",
                nickname: "M",
                description: "Weld Material",
                access: GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_IdeaWeldProp e1 = null;

            // GetData returns false when no weld property arrives, and all three outputs are then
            // left empty.
            if (DA.GetData(0, ref e1))
            {
                DA.SetData(0, e1.Value.Thickness);
                // The int cast turns the enum into the same number a user would enter on the
                // builder's Type input.
                DA.SetData(1, (int)e1.Value.WeldType);
                DA.SetData(2, new GH_IdeaMaterial(e1.Value.Material));
            }
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{06b1d010-08fd-41c5-9e2e-84234634c95e}"); }
        }
        protected override Bitmap Icon
        {
            get
            {
                return Resources.weld_deconstruct;
            }
        }
    }
}
