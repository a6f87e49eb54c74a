/*
 * Takes a template file path and, if the file exists, outputs it wrapped as a
 * GH_ConTemplateMappingGetParam that TemplateAssign later unwraps. If the file does not exist, the
 * component shows a warning and outputs null. ParamCreationSettings is declared here as a small
 * settings holder with a start index and a create flag.
 */
using System;
using System.Drawing;
using System.IO;
using Grasshopper.Kernel;
using VeltaLio.GHGoo;
using VeltaLio.Properties;
using PrideZa.Api.Connection.Model;

namespace VeltaLio.Components;

/// <summary>
/// Holds a create flag, set only by the constructor, and a start index that defaults to 1 and can
/// be changed through its setter.
/// </summary>
public class ParamCreationSettings
{
    public int StartIndex { get; set; } = 1;
    public bool Create { get; set; }

    public ParamCreationSettings(bool create)
    {
        Create = create;
    }
}

public class TemplateByFilePath : GH_Component
{
    public TemplateByFilePath() : base("Import Template File", "ImptIDEATemp",
        "Import an IDEA Template by Filepath (.ideatemp)", "IDEA StatiCa", " Connection")
    {
    }
    public override GH_Exposure Exposure => GH_Exposure.quarternary;

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
        pManager.AddTextParameter("Filepath", "F", "Filepath of Connection template file to import (.contemp)",
            GH_ParamAccess.item);
    }
    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
        pManager.AddGenericParameter("Template", "T", "Template which can be assigned to a joint.",
            GH_ParamAccess.item);
    }
    protected override void SolveInstance(IGH_DataAccess DA)
    {
        var filepath = "";
        DA.GetData(0, ref filepath);
        // Only existence is tested. The file extension mentioned in the warning below is not
        // checked here, so any existing path goes on to the wrapper.
        if (File.Exists(filepath))
        {
            // The wrapper is built from the path alone, and the template is then read from the
            // wrapper by TemplateAssign.
            var template = new GH_ConTemplateMappingGetParam(filepath);
            DA.SetData(0, template);
        }
        else
        {
            AddRuntimeMessage(GH_RuntimeMessageLevel.Warning,
                "Template filepath does not exist. Ensure currect filepath extension (.contemp)");
            // Writes null explicitly, so the warning case still produces a defined result on the
            // output.
            DA.SetData(0, null);
        }
    }
    protected override Bitmap Icon => Resources.connection_library_import;

    public override Guid ComponentGuid => new("{89d4f56f-4e1f-4936-a4d4-246e206b20dd}");
}
