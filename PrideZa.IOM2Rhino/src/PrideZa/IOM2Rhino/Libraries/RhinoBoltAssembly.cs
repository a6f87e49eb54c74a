using System;
using Newtonsoft.Json;
using SyneLin.OpenModel.Connection;

namespace PrideZa.IOM2Rhino.Libraries
{
    /// <summary>
    /// Rhino class for bolt assembly
    /// </summary>
    public class RhinoBoltAssembly : IIomSerializable
    {

        /// <summary>
        /// Bolt type
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Bolt diameter
        /// </summary>
        public double Diameter { get; set; }

        /// <summary>
        /// Bolt head diameter
        /// </summary>
        public double HeadDiameter { get; set; }

        /// <summary>
        /// Bolt diagonal head diameter
        /// </summary>
        public double DiagonalHeadDiameter { get; set; }

        /// <summary>
        /// Bolt head height
        /// </summary>
        public double HeadHeight { get; set; }

        /// <summary>
        /// Bore hole
        /// </summary>
        public double BoreHole { get; set; }

        /// <summary>
        /// Tensile stress area
        /// </summary>
        public double TensileStressArea { get; set; }

        /// <summary>
        /// Nut thickness
        /// </summary>
        public double NutThickness { get; set; }

        /// <summary>
        /// Country code in accordance with ISO 3166-1 alpha-3
        /// </summary>
        public string CountryCode { get; set; }

        /// <summary>
        /// Identifier - coresponding with the Bolt MAterial class
        /// </summary>
        public string Material { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public RhinoBoltAssembly()
        { }

        public RhinoBoltAssembly(BoltGrid boltGrid)
        {
            Name = boltGrid.BoltAssemblyName;
            Diameter = boltGrid.Diameter;
            HeadDiameter = boltGrid.HeadDiameter;
            DiagonalHeadDiameter = boltGrid.DiagonalHeadDiameter;
            HeadHeight = boltGrid.HeadHeight;
            BoreHole = boltGrid.BoreHole;
            TensileStressArea = boltGrid.TensileStressArea;
            NutThickness = boltGrid.NutThickness;
            CountryCode = null;
            Material = boltGrid.Material;
        }

        /// <summary>
        /// Convert class to string in JSON format
        /// </summary>
        /// <returns>string formating of Bolt Assembly</returns>
        public string DeserializeJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Get serialized XML - Not Implemented
        /// </summary>
        /// <returns>Not implemented</returns>
        public string DeserializeXML()
        {
            throw new NotImplementedException("Not Implement, use inspect Json component instead.");
        }
        
        /// <summary>
        /// Not implemented
        /// </summary>
        public void SerializeJson(string JSONstring)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Not implemented
        /// </summary>
        public void SerializeXML(string XMLstring)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns the bolt assembly name
        /// </summary>
        /// <returns>Bolt Assembly name</returns>
        public override string ToString()
        {
            return this.Name;
        }
    }
}
