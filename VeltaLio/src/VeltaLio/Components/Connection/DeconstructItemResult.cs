/*
 * Splits one connection check result into separate outputs by testing its runtime type against six
 * result wrappers. Each branch writes only the values its type carries, by fixed output index, so
 * outputs a branch skips stay empty for that solution. Any other input raises an error message and
 * sets no output.
 */
using Grasshopper.Kernel;
using PrideZa.Api.Connection.Model;
using PrideZa.IOM2Rhino.RhinoObjects;
using PrideZa.Plugin;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;
using System;
using System.Collections.Generic;
using Grasshopper.Kernel.Types;

namespace VeltaLio.Components.Connection;

public class DeconstructItemResult : GH_Component
{
    public DeconstructItemResult() : base("Deconstruct Result Item",
                            "DecResultItem",
                            "Deconstruct a Connection Item Result",
                            "IDEA StatiCa",
                            " Connection")
    {
    }

    public override GH_Exposure Exposure => GH_Exposure.secondary | GH_Exposure.obscure;

    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
        pManager.AddGenericParameter("Item Result", "R", "Idea Connection Item result to deconstruct", GH_ParamAccess.item);
    }

    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
        // The index of each output here is the index SolveInstance writes to, so reordering or
        // inserting outputs means updating every DA.SetData call below.
        pManager.AddTextParameter("Name", "N", "Name of Item", GH_ParamAccess.item);
        pManager.AddBooleanParameter("Check Status", "S", "Check Status of Item Result (true/false)", GH_ParamAccess.item);
        pManager.AddNumberParameter("Unity Check", "U", "Unity Check of Result. This is the Check Value for Summary Result Items", GH_ParamAccess.item);
        pManager.AddNumberParameter("Pl Max Stress", "Pl S", "Plate Stress for plate result items", GH_ParamAccess.item);
        pManager.AddNumberParameter("Pl Max Strain", "Pl e", "Plate Strain for plate result items", GH_ParamAccess.item);
        pManager.AddIntegerParameter("Items", "I", "List of Items associated with result. Used for Plate and Weld Results", GH_ParamAccess.list);
        pManager.AddIntegerParameter("Item Id", "Id", "Critical Item Id. Used for Weld Results only", GH_ParamAccess.item);
        pManager.AddTextParameter("Check Msg", "I", "Further check message information", GH_ParamAccess.item);
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
        object resGoo = null;
        // Stops without setting outputs when no item arrives, for example when the input is
        // unconnected.
        if (!DA.GetData(0, ref resGoo))
            return;

        // The first matching case wins, so the order of cases matters if one wrapper type derives
        // from another.
        switch (resGoo)
        {
            case GH_CheckResSummary summaryResultGoo:
                DA.SetData(0, summaryResultGoo.Name);
                DA.SetData(1, summaryResultGoo.CheckStatus);
                // Summary items report their CheckValue on the Unity Check output, and are the
                // only type that fills the message output at index 7.
                DA.SetData(2, summaryResultGoo.CheckValue);
                DA.SetData(7, summaryResultGoo.UnityCheckMessage);
                break;

            case GH_CheckResPlate plateResultGoo:
                DA.SetData(0, plateResultGoo.Name);
                DA.SetData(1, plateResultGoo.CheckStatus);
                // Plates fill stress and strain instead of a unity check, so output 2 stays empty
                // for them.
                DA.SetData(3, plateResultGoo.MaxStress);
                DA.SetData(4, plateResultGoo.MaxStrain);
                DA.SetDataList(5, plateResultGoo.Items);
                break;

            case GH_CheckResWeld weldResultGoo:
                DA.SetData(0, weldResultGoo.Name);
                DA.SetData(1, weldResultGoo.CheckStatus);
                DA.SetData(2, weldResultGoo.UnityCheck);
                // Welds are the only type that fills both the item list and the critical item Id
                // at index 6.
                DA.SetDataList(5, weldResultGoo.Items);
                DA.SetData(6, weldResultGoo.Id);
                break;

            // Bolt, anchor and concrete block results share the same three outputs: name, status
            // and unity check.
            case GH_CheckResBolt boltResultGoo:
                DA.SetData(0, boltResultGoo.Name);
                DA.SetData(1, boltResultGoo.CheckStatus);
                DA.SetData(2, boltResultGoo.UnityCheck);
                break;

            case GH_CheckResAnchor anchorResultGoo:
                DA.SetData(0, anchorResultGoo.Name);
                DA.SetData(1, anchorResultGoo.CheckStatus);
                DA.SetData(2, anchorResultGoo.UnityCheck);
                break;

            case GH_CheckResConcreteBlock concreteBlockResultGoo:
                DA.SetData(0, concreteBlockResultGoo.Name);
                DA.SetData(1, concreteBlockResultGoo.CheckStatus);
                DA.SetData(2, concreteBlockResultGoo.UnityCheck);
                break;

            default:
                // Reached for any object not matched above, including wrappers of other types; no
                // outputs are set.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Invalid Item Result");
                break;
        }
    }

    protected override System.Drawing.Bitmap Icon => Properties.Resources.checkmark_list_wrench;

    public override Guid ComponentGuid
    {
        get { return new Guid("9D2CCE58-9DB0-4888-974A-89283E6CA2D9"); }
    }
}
