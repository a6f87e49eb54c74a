/*
 * Turns connection and result goo into XML file paths that the design software can read. Each
 * method first treats the goo's text as a possible existing file path and returns it unchanged, so
 * a path string can stand in for a model. Otherwise the method saves the model or results into the
 * given directory and returns the new path. An empty string means the goo was of no handled type.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using PrideZa.Grasshopper.Results;
using PrideZa.IOM2Rhino;
using System.IO;

namespace PrideZa.Grasshopper
{
    public static class GooParameterHelpers
    {
        #region Interfaces
        /// <summary>
        /// With several connection points and no name, only the default point is saved and the
        /// component shows a warning. The save path is returned even when saving fails, and the
        /// failure shows only as an error message on refComponent. Unlike the results method, this
        /// one does not create the directory.
        /// </summary>
        public static string GetXmlConnectionModelFilepath(IGH_Goo conGoo, string ConnectionPointName, string directory, GH_Component refComponent)
        {
            OpenModel m = null;
            string s = conGoo.ToString();
            RhinoConnectionPoint cp = null;

            if (File.Exists(s))
            {
                return s;
            }

            // Connection goo class
            if (conGoo is GH_IdeaModel ghm)
            {
                if (string.IsNullOrEmpty(ConnectionPointName))
                {
                    cp = ghm.Value.GetConnectionPoint(); //default name = "" 
                    if (ghm.Value.GetConnectionPoints().Count > 1)
                    {
                        refComponent.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Open Model contains more than one Connection Point - Only The first Connection will be generated. Provide Name of Connection Point you would like to generate when multiple connections are present");
                    }
                }
                else
                {
                    cp = ghm.Value.GetConnectionPoint(ConnectionPointName);
                }
                // Builds a model for just the chosen point, found by its Id. The as-cast leaves m
                // null if the result is not an OpenModel, which leads to the empty return.
                m = ghm.Value.ExtractConnectionPointModel(cp.Id) as OpenModel;
            }

            // Connection Point goo class
            else if (conGoo is GH_IdeaConnectionPoint ghcp)
            {
                cp = ghcp.Value;
                m = ghcp.Value.CreateConnectionPointOpenModel() as OpenModel;
            }

            if (m != null)
            {
                // The file is named after the connection point: for example, directory out and
                // point CP1 give out\CP1.xml. Points with the same name in the same directory
                // therefore write to the same file.
                string saveFilepath = Path.Combine(directory, cp.Name + ".xml");
                bool success = m.SaveToXmlFile(saveFilepath);
                if (!success)
                {
                    refComponent.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Error with saving Open Model XML file");
                }

                return saveFilepath;
            }

            return "";
        }

        /// <summary>
        /// The results file always has the fixed name OpenModelResult.xml, so one directory holds
        /// one results file. An existing file is reused only when resultsAlreadySaved is true.
        /// Otherwise SaveFile writes again, and its return value is passed back as the path.
        /// </summary>
        public static string GetXmlConnectionModelResultFilepath(IGH_Goo resultGoo, string directory, bool resultsAlreadySaved)
        {
            string s = resultGoo.ToString();
            if (File.Exists(s))
            {
                return s;
            }

            if (resultGoo is GH_IdeaModelResult ghr)
            {
                // Created first so SaveFile has a folder to write into.
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                string filePath = Path.Combine(directory, "OpenModelResult.xml");

                // Handles case where results do not exist for non ConnectionModelResult nodes
                if ((File.Exists(filePath)) & (resultsAlreadySaved))
                {
                    return filePath;
                }
                return ghr.Value.SaveFile(filePath);


            }
            return "";
        }

        #endregion Interfaces
    }
}
