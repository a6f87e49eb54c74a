/*
 * Applies edits to an Open Model and outputs the result as a new model wrapper. SolveInstance
 * builds a new RhinoModel from the input model and reads five optional lists of goo: points,
 * members, load cases, load combinations and connection points. It applies them to that new model
 * in a fixed order, finishing with connection points. Each connection point is either added or
 * updated, depending on whether its name already exists. Only the new RhinoModel receives the
 * update calls; the input model is consulted for that name check alone.
 */
using Grasshopper.Kernel;
using PrideZa.IOM2Rhino;
using System;
using System.Collections.Generic;
using SyneLin.OpenModel;
using VeltaLio.GHGoo;
using static Grasshopper.Kernel.GH_ParamData;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Model;
using PrideZa.IOM2Rhino.OpenModelRS;

namespace VeltaLio.Components.OpenModel
{
    /// <summary>
    /// Modify an Open Model
    /// </summary>
    public class IomModelModify
        : GH_Component
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public IomModelModify()
            : base("Modify Open Model (IOM)", "ModelModify", "Modify an Open Model", "IDEA StatiCa", "   Open Model") { }

        public override GH_Exposure Exposure => GH_Exposure.secondary | GH_Exposure.obscure;

        /// <summary>
        /// Register inputs
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Open Model", "M", "Open Model to Modify", GH_ParamAccess.item);
            pManager.AddGenericParameter("Point3Ds", "Pts", "[Optional] Points to include in the model. Use this if you want to ensure same point numbering as your base application model.", GH_ParamAccess.list);
            pManager.AddGenericParameter("Member1Ds", "Ms", "Members to Update in the Model", GH_ParamAccess.list);
            pManager.AddGenericParameter("Load Cases", "Ls", "Load Cases to Add or Update in the Model", GH_ParamAccess.list);
            pManager.AddGenericParameter("Load Combinations", "C", "Load Combinations to Add or Update in the Model", GH_ParamAccess.list);
            pManager.AddGenericParameter("Connection Points", "CP", "Connection Points to Add or Modify", GH_ParamAccess.list);

            // Every input except the model is optional, so any subset of edits can be applied in a
            // single run.
            pManager[1].Optional = pManager[2].Optional = pManager[3].Optional = pManager[4].Optional = pManager[5].Optional = true;

            
        }
        /// <summary>
        /// Register outputs
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Open Model", "M", "Modified Open Model", GH_ParamAccess.item);
        }
        /// <summary>
        /// Main Run
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_IdeaModel? model = null;
            
            DA.GetData(0, ref model);
            RhinoModel modelCopy = new RhinoModel(model.Value);

            List<GH_IdeaPoint?> LatestPointGooList = new List<GH_IdeaPoint?>();
            List<GH_IdeaConnectionPoint?> LatestConnectionPointGooList = new List<GH_IdeaConnectionPoint?>();
            List<GH_IdeaMember1d?> LatestMemberGooList = new List<GH_IdeaMember1d?>();
            List<GH_IdeaLoadCase?> LatestLoadCaseGooList = new List<GH_IdeaLoadCase?>();
            List<GH_IdeaLoadCombination?> LatestLoadCombGooList = new List<GH_IdeaLoadCombination?>();

            // Unconnected list inputs leave their lists empty, so the matching loop below does
            // nothing.
            DA.GetDataList(1, LatestPointGooList);
            DA.GetDataList(2, LatestMemberGooList);
            DA.GetDataList(3, LatestLoadCaseGooList);
            DA.GetDataList(4, LatestLoadCombGooList);
            DA.GetDataList(5, LatestConnectionPointGooList);

            // Edits run in a fixed order: points, members, load cases, load combinations, then
            // connection points. Each list is applied in the order its items arrive, and
            // reordering the loops changes the sequence of Update calls on the model.
            foreach(var p in LatestPointGooList)
                modelCopy.UpdatePoint(p.Value);
            foreach(var m in LatestMemberGooList)
                modelCopy.UpdateMember(m.Value);
            foreach(var l in LatestLoadCaseGooList)
                modelCopy.UpdateLoadCase(l.Value);
            foreach (var c in LatestLoadCombGooList)
                modelCopy.UpdateLoadCombination(c.Value);
            foreach(var c in LatestConnectionPointGooList)
            {
                // The name test is made against the input model rather than the model being built,
                // so a connection point added earlier in this same loop does not count as
                // existing. Names new to the input take the GetConnectionPoint branch; known names
                // go to UpdateConnectionPoint.
                if (!model.Value.DoesConnectionPointExist(c.Value.Name))
                    modelCopy.GetConnectionPoint(c.Value);
                else
                    modelCopy.UpdateConnectionPoint(c.Value);
            }

            DA.SetData(0, new GH_IdeaModel(modelCopy));
            
        }
        protected override System.Drawing.Bitmap Icon => Properties.Resources.document_iom_edit;
        public override Guid ComponentGuid => new Guid("{37A82E43-21DC-4E11-8CC8-1E05D4022EE2}");

    }
}
