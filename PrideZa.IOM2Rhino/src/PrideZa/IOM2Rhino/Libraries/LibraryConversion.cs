using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Material;
using PrideZa.IOM2Rhino.OpenModelRS;
using PrideZa.IOM2Rhino.RhinoObjects;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;
using System.Collections.Generic;

namespace PrideZa.IOM2Rhino.Libraries
{
    /// <summary>
    /// Convert existingg libraies on disk to objects settings in actual rhino file.
    /// </summary>
    public class LibraryConversion
    {
        /// <summary>
        /// Map for exist Cross section
        /// </summary>
        public Dictionary<string, string> CrossSections = new Dictionary<string, string>();

    }
}
