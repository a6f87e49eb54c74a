/*
 * Uses a mapping file read by TemplateMapper to decide which details apply to a set of members
 * under a named template. Members come in as two parallel lists, group identifiers and integer
 * ids. MapDetails returns a list of detail names plus one list of member ids per detail. The
 * detail names are output as a flat list and the id groups as a tree with one branch per detail,
 * so branch i holds the members of detail i. The path checks run first, then the mapping inside a
 * try block, then the tree is built.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using VeltaLio.Properties;
using TemplateMapping;

namespace VeltaLio.Components
{
    public class GH_TemplateMapperResolve : GH_Component
    {
        public GH_TemplateMapperResolve()
            : base("Template Mapper", "TemplateMapper", "Maps member identifiers to Tekla details using a template definition. NOTE: Component is apart of a POC to link Tekla Macros with IDEA parametric templates.", "IDEA StatiCa", "Tools") { }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddTextParameter("Mapping File path", "J", "Path to the template connectivity mapping JSON file", GH_ParamAccess.item);
            pManager.AddTextParameter("Template Name", "T", "IDEA Template Name to be used in a particular connection point.", GH_ParamAccess.item);
            pManager.AddTextParameter("Member Group", "Ident", "Group identifiers for each member", GH_ParamAccess.list);
            pManager.AddIntegerParameter("Member Ids", "IDs", "Member IDs", GH_ParamAccess.list);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddTextParameter("Details", "D", "Resolved Tekla detail identifiers", GH_ParamAccess.list);
            pManager.AddIntegerParameter("Member Ids", "M", "Groups of member IDs split per detail", GH_ParamAccess.tree);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            string filePath = null;
            string templateName = null;
            var identifiers = new List<string>();
            var memberIds = new List<int>();

            // All four inputs are required, and any missing one ends the solve silently with
            // nothing output.
            if (!DA.GetData(0, ref filePath)) return;
            if (!DA.GetData(1, ref templateName)) return;
            if (!DA.GetDataList(2, identifiers)) return;
            if (!DA.GetDataList(3, memberIds)) return;

            // An empty path gives a warning and a missing file gives an error, so the two cases
            // can be told apart in the component's messages.
            if (string.IsNullOrEmpty(filePath))
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Mapping file path is missing.");
                return;
            }

            if (!File.Exists(filePath))
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, $"Mapping file not found at: {filePath}");
                return;
            }

            List<string> details = new List<string>();
            List<List<int>> groups = new List<List<int>>();
            // Branches are rooted at this solve's target path, so when the component runs several
            // times over tree input, each run's branches stay under its own path.
            GH_Path basePath = DA.ParameterTargetPath(0);
            GH_Structure<GH_Integer> idTree = new GH_Structure<GH_Integer>();

            try
            {
                // Any exception thrown by the mapper's constructor or by MapDetails is caught
                // below. It is shown as an error message instead of leaving SolveInstance.
                var mapper = new TemplateMapper(filePath);

                if (string.IsNullOrEmpty(templateName))
                {
                    // Handle empty templateName output
                    // Simple solution: create empty branch
                    GH_Path emptyPath = new GH_Path(basePath);
                    // With no template name, no mapping runs and details and groups stay empty.
                    // The loop below then adds nothing.
                    idTree.EnsurePath(emptyPath);
                }
                else
                {
                    // Call the C# method
                    // C# method returns (List<string> details, List<List<int>> memberIds)
                    (details, groups) = mapper.MapDetails(templateName, memberIds, identifiers);

                    if (details == null || groups == null)
                    {
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Mapping result is incomplete (null lists returned).");
                        // Fallback empty branch
                        GH_Path fallbackPath = new GH_Path(basePath);
                        idTree.EnsurePath(fallbackPath);
                        return;
                    }

                    // Branch i is paired with detail i, so the two counts must match. On a
                    // mismatch the solve ends with nothing output.
                    if (details.Count != groups.Count)
                    {
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Mismatch between number of Details and number of Member ID groups.");
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, $"Error during mapping: {ex.Message}");
                return;
            }

            // For example, base path {0} with groups [[3,7],[12]] produces branch {0;0} holding 3
            // and 7, and branch {0;1} holding 12.
            for (int i = 0; i < groups.Count; i++)
            {
                // Create sub-branch for each detail item {0, i}, {0, i+1}...
                GH_Path subPath = new GH_Path(basePath);
                subPath = subPath.AppendElement(i);

                List<int> ids = groups[i];
                // A null group still gets an empty branch so that the indices of later branches
                // keep matching their positions in the details list.
                if (ids != null)
                {
                    foreach (int id in ids)
                    {
                        idTree.Append(new GH_Integer(id), subPath);
                    }
                }
                else
                {
                    // Ensure path exists even if list is null
                    idTree.EnsurePath(subPath);
                }
            }

            DA.SetDataList(0, details);
            DA.SetDataTree(1, idTree);
        }

        protected override Bitmap Icon => Resources.braces_get;

        public override Guid ComponentGuid => new Guid("{28cf8942-7cab-40b1-b8ab-3fd50c0c4129}");
    }
}
