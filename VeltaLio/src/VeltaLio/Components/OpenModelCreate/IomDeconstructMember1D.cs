using Grasshopper.Kernel;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo;
using VeltaLio.Properties;
using System;
using System.Drawing;

namespace VeltaLio.Components.OpenModelCreate;

/// <summary>
/// Deconstruct an IOM member1d
/// </summary>
public class IomDeconstructMember1D : GH_Component
{
    public IomDeconstructMember1D()
      : base("Deconstruct Member1D (IOM)", "DecM1D",
        "Deconstruct Member 1D",
            "IDEA StatiCa", "  Open Model Create")
    { }

    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
        pManager.AddGenericParameter("Member 1D", "M", "IOM Member 1D", GH_ParamAccess.item);
    }

    public override GH_Exposure Exposure => GH_Exposure.quarternary;

    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
        pManager.AddTextParameter("Name", "N", "Name of Member. Empty string if Unassigned", GH_ParamAccess.item);
        pManager.AddIntegerParameter("Id", "I", "Id of Member. Zero is Unassigned to Model", GH_ParamAccess.item);
        pManager.AddGenericParameter("Cross Section", "S", "Cross-Section assigned to Member", GH_ParamAccess.item);
        pManager.AddCurveParameter("Centreline", "C", "Elements which make up Member", GH_ParamAccess.list);
        pManager.AddPlaneParameter("LCS", "C", "Local Co-ordinate System of Member", GH_ParamAccess.list);
    }

    /// <summary>
    /// This is the method that actually does the work.
    /// </summary>
    /// <param name="DA">The DA object is used to retrieve from inputs and store in outputs.</param>
    protected override void SolveInstance(IGH_DataAccess DA)
    {
        GH_IdeaMember1d m = null!;
        if (DA.GetData(0, ref m))
        {
            //Print Out Data.
            DA.SetData(0, m.Value.Name);
            DA.SetData(1, m.Value.Id);
            DA.SetData(2, new GH_IdeaCrossSection(m.Value.CrossSection));
            DA.SetData(3, m.Value.Centreline);
            DA.SetData(4, m.Value.LCS);
        }
    }

    /// <summary>
    /// Provides an Icon for the component.
    /// </summary>
    protected override Bitmap Icon => Resources.member_wrench;

    /// <summary>
    /// Gets the unique ID for this component. Do not change this ID after release.
    /// </summary>
    public override Guid ComponentGuid => new("5ADB9488-F76F-457A-A11C-5CB16F424F60");
}
