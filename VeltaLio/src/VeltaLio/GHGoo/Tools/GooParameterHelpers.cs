/*
 * Saves an Open Model, with optional results, to an OpenModelContainer XML file named after the
 * project. The model comes either from a whole-model goo or from a connection point, which adds
 * its name to the file name. It returns the saved path, or "" when there was nothing to save or
 * saving failed; a failure also puts an error message on the calling component.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel;
using VeltaLio.GHGoo.GH_RCSModel;
using PrideZa.IOM2Rhino.RhinoObjects;
using System;
using System.IO;
using SyneLin.OpenModel.Message;

namespace VeltaLio.GHGoo.Tools;
public static class GooParameterHelpers {

    public static string SaveContainerToDisk(IGH_Goo conGoo, IGH_Goo resultGoo, string directory, string suffixtoAdd, GH_Component refComponent) {
        OpenModel model = null!;
        SyneLin.OpenModel.Result.OpenModelResult? modelResult = null;
        string cpName = "";
        string filePath = "";

        // These checks run in turn, so a later match would replace the model taken here; when
        // neither type matches, model stays null and the method returns "".
        if (conGoo is GH_IdeaModel GH_model) {
            model = GH_model.Value.Model;
        }
        if (conGoo is GH_IdeaConnectionPoint GH_CP) {
            model = GH_CP.Value.CreateConnectionPointOpenModel();
            cpName = GH_CP.Name;
        }
        // Results are optional: any other resultGoo leaves modelResult null, and the container is
        // written without results.
        if (resultGoo is GH_IdeaModelResult GH_modelResult) {
            modelResult = GH_modelResult.Value.Result;
        }
        if (model != null) {
            var container = new OpenModelContainer() {
                OpenModel = model,
                OpenModelResult = modelResult
            };
            // For example, project "Frame", point "CP1" and suffix "v2" give
            // "Frame_CP1_OpenModelContainer_v2.xml"; with no project name and no point it is
            // "unnamed-project_OpenModelContainer.xml".
            var fileName = ConstructProjectFileName(model.OriginSettings.ProjectName, cpName, "OpenModelContainer", ".xml", suffixtoAdd);
            filePath = Path.Combine(directory, fileName);
            try {
                container.OpenModelContainerToFile(filePath);
            }
            catch (Exception) {
                refComponent.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Error with saving Open Model XML file");
                // Clearing the path tells the caller nothing was written, so it must not treat the
                // return value as a file.
                filePath = "";
            }
        }

        return filePath;
    }
    internal static string ConstructProjectFileName(string projectName, string connectionPoint, string fileType, string extension, string suffix = "") {
        string fileName = "";
        fileName += String.IsNullOrEmpty(projectName) ? "unnamed-project" : projectName;
        fileName += String.IsNullOrEmpty(connectionPoint) ? "" : "_" + connectionPoint;
        fileName += String.IsNullOrEmpty(fileType) ? "" : "_" + fileType;
        fileName += String.IsNullOrEmpty(suffix) ? "" : "_" + suffix;
        // Accepts the extension with or without a dot: "xml" and ".xml" both end the name in
        // ".xml".
        fileName += extension.StartsWith(".") ? extension : "." + extension;
        return fileName;
    }
}
