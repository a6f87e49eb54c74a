/*
 * Applies updated members, load cases, load combinations and connection points to an existing
 * model and outputs the result in a new wrapper. The items are applied in a fixed order: members,
 * then load cases, then load combinations, then connection points, with each list kept in its
 * input order. A connection point is added when the incoming model has no point with its name, and
 * is updated otherwise.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using Grasshopper.Kernel;
using PrideZa.IOM2Rhino;

namespace PrideZa.Grasshopper
{
  public class IomModelModify : GH_Component
  {
    public IomModelModify()
      : base("Modify Open Model (IOM)", "ModelModify", "Modify an Open Model",
            "Contoso Structural",
            "  Open Model")
    {

    }

    public override GH_Exposure Exposure => GH_Exposure.secondary | GH_Exposure.obscure;

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      pManager.AddGenericParameter("Open Model", "M", "Open Model to Modify", GH_ParamAccess.item);

      pManager.AddGenericParameter("Member 1Ds", "M", "Members to Update in the Model", GH_ParamAccess.list);
      pManager.AddGenericParameter("Load Cases", "L", "Load Cases to Add or Update in the Model", GH_ParamAccess.list);
      pManager.AddGenericParameter("Load Combinations", "C", "Load Combinations to Add or Update in the Model", GH_ParamAccess.list);
      pManager.AddGenericParameter("Connection Points", "CP", "Connection Points to Add or Modify", GH_ParamAccess.list);


      // Only the model at index 0 is required; every list of changes may be left empty, in which
      // case the model is output without changes.
      pManager[1].Optional = pManager[2].Optional = pManager[3].Optional = pManager[4].Optional = true;
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.AddGenericParameter("Open Model", "M", "Modified Open Model", GH_ParamAccess.item);
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      GH_IdeaModel ghModel = null;
      DA.GetData(0, ref ghModel);
      // The changes go through a RhinoModel built from the incoming model value rather than
      // through the wrapper itself.
      var model = new RhinoModel(ghModel.Value);

      List<GH_IdeaConnectionPoint> NewConnectionPoints = new List<GH_IdeaConnectionPoint>();
      List<GH_IdeaMember1d> NewMembers = new List<GH_IdeaMember1d>();
      List<GH_IdeaLoadCase> LoadCases = new List<GH_IdeaLoadCase>();
      List<GH_IdeaLoadCombination> LoadCombinations = new List<GH_IdeaLoadCombination>();

      DA.GetDataList(1, NewMembers);
      DA.GetDataList(2, LoadCases);
      DA.GetDataList(3, LoadCombinations);
      DA.GetDataList(4, NewConnectionPoints);

      // Members are applied before loads and connection points, so later steps see the updated
      // members.
      foreach (var m1Ds in NewMembers)
      {
        model.UpdateMember(m1Ds.Value);
      }
      foreach (var lc in LoadCases)
      {
        model.UpdateLoadCase(lc.Value);
      }
      foreach (var lc in LoadCombinations)
      {
        model.UpdateLoadCombination(lc.Value);
      }
      foreach (var cp in NewConnectionPoints)
      {
        // Existence is checked by name on the incoming model's value. The add path is taken for a
        // new name and the update path for one that already exists.
        if (!ghModel.Value.DoesConnectionPointExist(cp.Value.Name))
          model.GetConnectionPoint(cp.Value);
        else
          model.UpdateConnectionPoint(cp.Value);
      }

      // A new GH_IdeaModel wraps the modified RhinoModel for the single output.
      DA.SetData(0, new GH_IdeaModel(model));
    }
    protected override Bitmap Icon => VeltaLio.Properties.Resources.document_iom_edit;

    public override Guid ComponentGuid => new Guid("{a82e05b7-2a33-4a72-ab94-3e9effbca602}");
  }
}
