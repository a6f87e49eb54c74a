/*
 * Turns Grasshopper model and result data into an OpenModelContainer XML file on disk, and builds
 * the file names used for it. SaveContainerToDisk takes the model from either a model goo or a
 * connection point goo and adds an optional result. It names the file with
 * ConstructProjectFileName, writes it, and reports any failure on the calling component.
 */
using System.IO;
using System;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Result;
using PrideZa.IOM2Rhino.RhinoObjects;
using RCS = SyneLin.OpenModel.CrossSection;

namespace VeltaLio.GHGoo.Tools
{
    public static class GooParameterHelpers
    {
        /// <summary>
        /// Saves the Open Model to disk.
        /// </summary>
        /// <param name="conGoo">The IGH_Goo container goo.</param>
        /// <param name="resultGoo">The IGH_Goo result goo.</param>
        /// <param name="directory">The directory.</param>
        /// <param name="suffixtoAdd">The suffixto add.</param>
        /// <param name="refComponent">The reference component.</param>
        public static string SaveContainerToDisk(IGH_Goo conGoo, IGH_Goo resultGoo, string directory, string suffixtoAdd, GH_Component refComponent)
        {
            OpenModel oModel = null;
            OpenModelResult oResult = null;
            string requestedName = "";

            string PathToSave = "";

            GH_IdeaModel ghCon = conGoo as GH_IdeaModel;
            // A whole model gives no requested name, so its file name has no connection part.
            if (ghCon != null)
                oModel = ghCon.Value.Model;

            GH_IdeaConnectionPoint ghConnectionPoint = conGoo as GH_IdeaConnectionPoint;
            // Tested after the model case. A connection point builds its own OpenModel and
            // supplies its Name for the file name.
            if (ghConnectionPoint != null)
            {
                oModel = ghConnectionPoint.Value.CreateConnectionPointOpenModel();
                requestedName = ghConnectionPoint.Name;
            }

            GH_IdeaModelResult ghResult = resultGoo as GH_IdeaModelResult;
            // The result is optional. A missing or differently typed result goo leaves
            // OpenModelResult null.
            if (ghResult != null)
                oResult = ghResult.Value.Result;

            // Without a model nothing is written and an empty path is returned.
            if (oModel != null)
            {
                OpenModelContainer oContainer = new OpenModelContainer()
                {
                    OpenModel = oModel,
                    OpenModelResult = oResult
                };
                // For project Bridge, connection point CP1 and suffix v2, this gives
                // Bridge_CP1_OpenModelContainer_v2.xml.
                string projectFile = ConstructProjectFileName(oModel.OriginSettings.ProjectName, requestedName, "OpenModelContainer", ".xml", suffixtoAdd);
                PathToSave = Path.Combine(directory, projectFile);

                try
                {
                    SyneLin.OpenModel.Tools.OpenModelContainerToFile(oContainer, PathToSave);
                }
                catch (Exception)
                {
                    // A failed write is reported as an error on the component, and the empty path
                    // tells the caller nothing was saved.
                    refComponent.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Error with saving Open Model XML file");
                    PathToSave = "";
                }
            }

            return PathToSave;
        }

        /// <summary>
        /// Constructs the name of the project file.
        /// </summary>
        /// <param name="fileType">Type of the file.</param>
        /// <param name="extension">The extension.</param>
        /// <param name="suffix">The suffix.</param>
        /// <returns></returns>
        public static string ConstructProjectFileName(string projectName, string connectionPoint, string fileType, string extension, string suffix = "")
        {
            string basePart = "";

            // Each non-empty part after the project name gets a leading underscore. An empty
            // project name becomes unnamed-project, so unnamed-project_OpenModelContainer.xml
            // results when only the file type and extension are given.
            string projectPart = string.IsNullOrEmpty(projectName) ? "unnamed-project" : projectName;
            string connectionPointPart = string.IsNullOrEmpty(connectionPoint) ? "" : "_" + connectionPoint;
            string filetypePart = string.IsNullOrEmpty(fileType) ? "" : "_" + fileType;
            string suffixPart = string.IsNullOrEmpty(suffix) ? "" : "_" + suffix;

            basePart = projectPart + connectionPointPart + filetypePart + suffixPart;

            string extensionPart;
            // An extension without a leading dot gets one, so xml and .xml both end as .xml. An
            // empty extension becomes a lone dot.
            if (!extension.StartsWith("."))
            {
                extensionPart = "." + extension;
            }
            else
            {
                extensionPart = extension ?? "";
            }

            return basePart + extensionPart;
        }
    }
}
