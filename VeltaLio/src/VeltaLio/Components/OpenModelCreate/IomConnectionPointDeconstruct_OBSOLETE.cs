/*
 * Outputs a connection point's node reference Id as text, its location as a point, and then all
 * its connected members in a single list, followed by its plates, bolt grids, welds and cuts. It
 * is IomConnectionPointDeconstruct's hidden counterpart with the same display name. It keeps its
 * own GUID and its own output layout, so definitions built on it keep their wiring.
 */
using Grasshopper.Kernel;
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
public class IomConnectionPointDeconstruct_OBSOLETE : GH_Component
{
    public IomConnectionPointDeconstruct_OBSOLETE()
      : base("Deconstruct Connection Point (IOM)", "DecCon",
        "Deconstruct an IOM Model Connection Point",
            "IDEA StatiCa", "  Open Model Create")
    { }

    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
        pManager.AddGenericParameter("Connection Point", "M", "IOM Connection Point to Deconstruct", GH_ParamAccess.item);
    }

    /// <summary>
    /// Hidden exposure keeps it off the toolbar while saved definitions that reference its GUID
    /// still load.
    /// </summary>
    public override GH_Exposure Exposure => GH_Exposure.hidden;

    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
        pManager.AddTextParameter("Node Reference", "N", "Identifier of the Connection Point Node Reference in the Model", GH_ParamAccess.item);
        pManager.AddPointParameter("Location", "L", "Location of the Connection Point", GH_ParamAccess.item);
        pManager.AddGenericParameter("Connected Members", "M", "List of Connected Members with Associated Member Data", GH_ParamAccess.list);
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
        // The bool from GetData is discarded, and m is dereferenced directly on the next line.
        _ = DA.GetData(0, ref m);

        RhinoConnectionPoint cp = m.Value;
        // The reference point's Id is turned into a string to fit the text output at index 0.
        DA.SetData(0, cp.ReferencePoint.Id.ToString());
        // Location goes to a point parameter, so it appears as plain Rhino geometry.
        DA.SetData(1, cp.Location);

        List<RhinoConnectedMember> members = cp.GetConnectedMembers();
        List<RhinoPlate> plates = cp.GetPlates();
        List<RhinoBoltGrid> boltGrids = cp.GetBoltsGrids();
        List<RhinoWeld> welds = cp.GetWelds();
        List<RhinoCut> cuts = cp.GetCuts();

        // Every connected member goes into this one list whatever its type, including stiffening
        // and negative-volume members. The remaining lists then fill outputs 3 to 6.
        DA.SetDataList(2, members.ConvertAll(x => new GH_IdeaConnectedMember(x)));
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
    public override Guid ComponentGuid => new("75E3E668-4559-4A1D-9143-A782A06A491C");
}
