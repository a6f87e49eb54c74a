/*
 * Splits an Open Model into five lists for downstream components: points, materials,
 * cross-sections, members and connection points. SolveInstance reads the wrapped RhinoModel from
 * the single input and asks it for each collection in turn. ConvertAll wraps every element in the
 * matching Grasshopper goo type, so each output receives a new list of wrappers.
 */
using Grasshopper.Kernel;
using PrideZa.IOM2Rhino;
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using System;
using System.Collections.Generic;
using SyneLin.OpenModel.Model;
using PrideZa.IOM2Rhino.RhinoObjects;
using static Grasshopper.Kernel.GH_ParamData;
using Grasshopper.Kernel.Types;
using Grasshopper;

namespace VeltaLio.Components.OpenModel
{
    /// <summary>
    /// Deconstructs an Open Model into its points, materials, cross-sections, members and connection points
    /// </summary>
    public class IomModelDeconstruct
      : GH_Component
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public IomModelDeconstruct()
          : base("Deconstruct Open Model (IOM)", "DecIOM", "Deconstruct an IOM Model", "IDEA StatiCa", "   Open Model")
        {
        }
        /// <summary>
        /// Register inputs
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Open Model", "M", "IOM Model to Deconstruct", GH_ParamAccess.item);
        }
        public override GH_Exposure Exposure => GH_Exposure.secondary;

        /// <summary>
        /// Register outputs
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Output indices 0 to 4 are fixed by this registration order and must match the
            // SetDataList calls in SolveInstance.
            pManager.AddGenericParameter("Point3D", "J", "List of Joints that are created as apart of Project Creation", GH_ParamAccess.list);
            pManager.AddGenericParameter("Materials", "M", "List of Materials", GH_ParamAccess.list);
            pManager.AddGenericParameter("CrossSections", "C", "List of Cross-Sections", GH_ParamAccess.list);
            pManager.AddGenericParameter("Member1D", "M","List of Members", GH_ParamAccess.list);
            pManager.AddGenericParameter("ConnectionPoints", "C", "List of Connections", GH_ParamAccess.list);
        }
        /// <summary>
        /// Main Run
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GHGoo.GH_IdeaModel? model = null;
            DA.GetData(0, ref model);

            // Each Get call is made on model.Value separately, and ConvertAll keeps the order and
            // count of the returned list, so item i of an output matches item i of that
            // collection.
            DA.SetDataList(0, model.Value.GetPoints().ConvertAll(x => new GHGoo.GH_IdeaPoint(x)));
            DA.SetDataList(1, model.Value.GetMaterials().ConvertAll(x => new GHGoo.GH_IdeaMaterial(x)));
            DA.SetDataList(2, model.Value.GetCrossSections().ConvertAll(x => new GHGoo.GH_IdeaCrossSection(x)));
            DA.SetDataList(3, model.Value.GetMembers().ConvertAll(x => new GHGoo.GH_IdeaMember1d(x)));
            // Connection points are wrapped as GH_IdeaConnectionPoint, the same goo type that
            // IomCreateModelBIM and IomModelModify read from their connection-point inputs, so
            // this output can feed those components directly.
            DA.SetDataList(4, model.Value.GetConnectionPoints().ConvertAll(x => new GHGoo.GH_IdeaConnectionPoint(x)));
        }
        protected override System.Drawing.Bitmap Icon => Properties.Resources.document_iom_wrench;
        public override Guid ComponentGuid => new Guid("485CEF77-FB4D-476D-9BEE-ED6CC9910525");

    }
}
