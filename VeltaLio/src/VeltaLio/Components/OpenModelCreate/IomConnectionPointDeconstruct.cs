/*
 * Splits a connection point into its reference point, its connected members and its plates, bolt
 * grids, welds and cuts. The connected members are divided into two outputs. Members whose exact
 * runtime type is RhinoStiffeningMember or RhinoNegativeVolumeMember go to Added Members, and all
 * others go to Connected Members. Every Rhino object is wrapped in its matching goo type before it
 * is set. A missing or null input returns before any output is set.
 */
using Grasshopper.Kernel;
using PrideZa.BimApi;
using PrideZa.Grasshopper;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo;
using VeltaLio.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace VeltaLio.Components.OpenModelCreate;

/// <summary>
/// Deconstruct a connection point (Rhino.Connection.ConnectionPoint)
/// </summary>
public class IomConnectionPointDeconstruct : GH_Component
{
    public IomConnectionPointDeconstruct()
      : base("Deconstruct Connection Point (IOM)", "DecCon",
        "Deconstruct an IOM Model Connection Point",
            "IDEA StatiCa", "  Open Model Create")
    { }

    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
        pManager.AddGenericParameter("Connection Point", "M", "IOM Connection Point to Deconstruct", GH_ParamAccess.item);
    }

    /// <summary>
    /// The quarternary group places this component in the fourth section of its ribbon panel.
    /// </summary>
    public override GH_Exposure Exposure => GH_Exposure.quarternary;

    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
        pManager.AddGenericParameter("Ref Point", "Point", "Reference Point3d which denotes the centre of the connection point", GH_ParamAccess.item);
        pManager.AddGenericParameter("Connected Members", "M", "List of Connected Members with Associated Member Data", GH_ParamAccess.list);
        pManager.AddGenericParameter("Added Members", "A", "List of Connected Members which are added. Includes Negative and Stiffening Members", GH_ParamAccess.list);
        pManager.AddGenericParameter("Plates", "J", "List of Plates in the Connection", GH_ParamAccess.list);
        pManager.AddGenericParameter("Bolt Grids", "M", "List of Bolt Grids in the Connection", GH_ParamAccess.list);
        pManager.AddGenericParameter("Welds", "W", "List of Welds in the Connection", GH_ParamAccess.list);
        pManager.AddGenericParameter("Cuts", "C", "List of Cuts in the Connection", GH_ParamAccess.list);
    }

    /// <summary>
    /// This is the method that actually does the work.
    /// </summary>
    /// <param name="DA">The DA object is used to retrieve from inputs and store in outputs.</param>
    protected override void SolveInstance(IGH_DataAccess DA)
    {
        GH_IdeaConnectionPoint m = null!;
        // Returns with every output unset when the read fails or yields null, so m.Value is only
        // reached on a real connection point.
        if (!DA.GetData(0, ref m) || m is null) return;

        RhinoConnectionPoint cp = m.Value;
        // The reference point is wrapped in GH_IdeaPoint, not output as plain geometry, which is
        // why output 0 is a generic parameter.
        DA.SetData(0, new GH_IdeaPoint(cp.ReferencePoint));

        List<RhinoConnectedMember> conMembers = cp.GetConnectedMembers();

        #region draft on how to split new members
        List<GH_IdeaConnectedMember> existingMembers = new();
        List<GH_IdeaConnectedMember> newMembers = new();
        foreach (RhinoConnectedMember ele in conMembers)
        {
            // GetType() == typeof matches exact types only. An instance of a class derived from
            // either type would therefore go to existingMembers, not newMembers.
            if (ele.GetType() == typeof(RhinoStiffeningMember) || ele.GetType() == typeof(RhinoNegativeVolumeMember))
            {
                // new(ele) is target-typed and builds a GH_IdeaConnectedMember around the member.
                newMembers.Add(new(ele));
            }
            else
            {
                existingMembers.Add(new(ele));
            }
        }
        DA.SetDataList(1, existingMembers);
        DA.SetDataList(2, newMembers);
        #endregion

        List<RhinoPlate> plates = cp.GetPlates();
        List<RhinoBoltGrid> boltGrids = cp.GetBoltsGrids();
        List<RhinoWeld> welds = cp.GetWelds();
        List<RhinoCut> cuts = cp.GetCuts();

        // Outputs 3 to 6 take the plates, bolt grids, welds and cuts in the order the connection
        // point returns them, each converted by ConvertAll into its goo type.
        DA.SetDataList(3, plates.ConvertAll(x => new GH_IdeaPlate(x)));
        DA.SetDataList(4, boltGrids.ConvertAll(x => new GH_IdeaBoltGrid(x)));
        DA.SetDataList(5, welds.ConvertAll(x => new GH_IdeaWeld(x)));
        DA.SetDataList(6, cuts.ConvertAll(x => new GH_IdeaCut(x)));
    }

    /// <summary>
    /// Provides an Icon for the component.
    /// </summary>
    protected override Bitmap Icon => Resources.point_wrench;

    /// <summary>
    /// Gets the unique ID for this component. Do not change this ID after release.
    /// </summary>
    public override Guid ComponentGuid => new("{33a5f137-be2b-4192-8754-ca00a20eb7bf}");
}
