/*
 * Combines a connection template with an optional parameter mapping and outputs them together as
 * one ConTemplateApplyParam. The template input arrives as the GH_ConTemplateMappingGetParam
 * wrapper made by TemplateByFilePath, and only its Template is taken from it. The mapping is
 * passed through unchanged.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using PrideZa.Api.Connection.Model;
using VeltaLio.GHGoo;
using VeltaLio.Properties;

namespace VeltaLio.Components;

public class TemplateAssign : GH_Component
{
    public TemplateAssign() : base("Template Assign", "TempAssign",
        "A template which can be used in applying to a connection in Apply Template component",
        "IDEA StatiCa", " Connection")
    {
    }

    public override GH_Exposure Exposure => GH_Exposure.quarternary;

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
        pManager.AddGenericParameter("Template", "T", "Connection template", GH_ParamAccess.item);
        pManager.AddGenericParameter("Mapping", "M",
            "Mapping of the template libraries to the connection from Get Template Mapping component",
            GH_ParamAccess.item);
        // The mapping may be left unconnected. In that case GetData leaves the local null, and the
        // output carries a null Mapping.
        pManager[1].Optional = true;
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
        pManager.AddGenericParameter("Assignable Template", "AT",
            "Template which can be used in applying to a connection in Apply Template component", GH_ParamAccess.item);
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
        // Both locals start as null because GetData leaves a target untouched when its input has
        // no data.
        GH_ConTemplateMappingGetParam? conTemplate = null;
        TemplateConversions? mapping = null;
        DA.GetData(0, ref conTemplate);
        DA.GetData(1, ref mapping);
        // A new wrapper is built on every solve, so no output object is shared between solves.
        ConTemplateApplyParam value = new()
        {
            ConnectionTemplate = conTemplate.Value.Template,
            Mapping = mapping
        };
        DA.SetData(0, value);
    }

    protected override Bitmap Icon => Resources.connection_library_assign;

    /// <summary>
    /// Grasshopper uses this fixed identifier to recognise the component in saved definitions.
    /// Changing it stops existing files from finding this component.
    /// </summary>
    public override Guid ComponentGuid => new("{1f6e142d-2275-4f89-b1ea-724fa7740231}");
}
