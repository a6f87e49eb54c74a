/*
 * Builds a parametric IOM cross-section shape from a type index and a list of numbers. It uses a
 * static table that maps each supported CrossSectionType to the names of its parameters. At
 * registration the table supplies the Type input's named values, and at solve time it supplies the
 * key list output. The numbers are passed in order to RhinoCrossSectionShapeFactory.CreateShape;
 * an unknown type produces an error and a missing value list produces a warning, both without a
 * shape.
 */
using Grasshopper;
using Grasshopper.Kernel;
using SyneLin.OpenModel.CrossSection;
using PrideZa.Grasshopper;
using PrideZa.IOM2Rhino.Factories;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo;
using VeltaLio.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace VeltaLio.Components.OpenModelCreate
{
    public class IomShapeByParameters : GH_Component
    {
        public IomShapeByParameters()
            : base("Shape By Parameters (IOM)", "ParametricShape", "Create a Parametric Cross-Section Shape using a List of Parameters", "IDEA StatiCa", "  Materials")
        {
        }
        /// <summary>
        /// The table is filled once when the class is first used and is shared by every instance;
        /// SortedDictionary orders keys by their underlying enum value, so the Type input lists
        /// types in that order.
        /// </summary>
        private static SortedDictionary<CrossSectionType, List<string>> sorted = RhinoCrossSectionShapeParametric.GetParametricTypeNames();

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            string[] names = sorted.Keys.Select(x => x.ToString()).ToArray();
            // Names and values come from the same key sequence, so each name lines up with its
            // integer.
            int[] values = sorted.Keys.Select(x => (int)x).ToArray();

            pManager.AddIntegerParameter(name: "Type", 
                nickname: "T", 
                description: Tools.CreateEnumString("Cross Section Type", names, values), 
                access: GH_ParamAccess.item, 
                defaultValue: (int)CrossSectionType.TrI);
            pManager[0].AddNamedValuesFromEnum(names, values);
            pManager.AddNumberParameter(name: "Param Values", 
                nickname: "V", 
                description: "List of Cross-Section Parameter Values. Values should go in order of those required by the applicable IOM Cross Section Factory Methods", 
                access: GH_ParamAccess.list);
            pManager[1].Optional = true;
        }
        public override GH_Exposure Exposure
        {
            get
            {
                return GH_Exposure.secondary | GH_Exposure.obscure;
            }
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Shape", "S", "The Cross-section Shape to be provided to a cross-section component", GH_ParamAccess.item);
            pManager.AddTextParameter("Parameter Keys", "P", "List of parameter keys for provided types", GH_ParamAccess.list);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            int csType = 0;
            RhinoCrossSectionShape shape = null;

            DA.GetData(0, ref csType);
            // Any integer can be cast to CrossSectionType; only a value present as a key in the
            // table passes the lookup below.
            CrossSectionType t = (CrossSectionType)csType;
            

            if (sorted.TryGetValue(t, out var sections))
            {
                List<double> ValueList = new List<double>();
                DA.GetDataList(1, ValueList);
                // The keys are output before the values are checked, so the user sees which
                // parameters to supply even while the value list is empty.
                DA.SetDataList(1, sections);
                if (ValueList.Count > 0)
                {
                    // Values are matched to the parameter keys by their position in the list.
                    shape = RhinoCrossSectionShapeFactory.CreateShape(t, ValueList);
                }
                else
                {
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Provide a list of Parameter Values which match the output of the parameter keys output.");
                    return;
                }
                DA.SetData(0, new GH_IdeaCrossSectionShape(shape));
            }
            else
                this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Type not found: " + csType);
        }

        protected override Bitmap Icon
        {
            get
            {
                return Resources.cross_section_braces;
            }
        }
        public override Guid ComponentGuid
        {
            get { return new Guid("{38171543-f108-40a9-afa9-c459d2d34dca}"); }
        }
    }
}
