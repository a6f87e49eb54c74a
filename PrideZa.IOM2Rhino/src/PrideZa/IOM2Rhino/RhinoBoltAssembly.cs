/*
 * Wraps a model bolt assembly so that its dimensions read and write straight through to the held
 * model object, while the bolt grade material is kept on the wrapper itself. It can be built from
 * a database entry, from a model object plus a material, or from a model object plus a material
 * store searched by grade id; it can also be copied from another wrapper. Id, Name and the grade
 * reference reach the model object only when SetIomObject runs.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;
using Newtonsoft.Json;
using System;
using PrideZa.IOM2Rhino.Factories;
using PrideZa.IOM2Rhino.Interfaces;
using PrideZa.IOM2Rhino.OpenModelRS;
using PrideZa.IOM2Rhino.RhinoObjects.Enums;
using Rhino;
using PrideZa.IOM2Rhino.Libraries;

namespace PrideZa.IOM2Rhino
{
    public class RhinoBoltAssembly : OpenModelObject<BoltAssembly>, IIomSerializable
    {
        #region Properties

        /// <summary>
        /// Diameter [m].
        /// </summary>
        public double Diameter
        {
            get { return _iomObject.Diameter; }
            private set { _iomObject.Diameter = value; }
        }

        /// <summary>
        /// HeadDiameter [m].
        /// </summary>
        public double HeadDiameter
        {
            get { return _iomObject.HeadDiameter; }
            private set { _iomObject.HeadDiameter = value; }
        }

        public double DiagonalHeadDiameter
        {
            get { return _iomObject.DiagonalHeadDiameter; }
            private set { _iomObject.DiagonalHeadDiameter = value; }
        }

        /// <summary>
        /// HoleDiameter [m].
        /// </summary>
        public double HoleDiameter
        {
            // Computed from the current Diameter on each read and never stored, so it follows
            // later changes; a 0.016 m bolt gives 0.018 m.
            get { return (_iomObject.Diameter + 0.002); }
        }

        /// <summary>
        /// HeadHeight [m].
        /// </summary>
        public double HeadHeight
        {
            get { return _iomObject.HeadHeight; }
            private set { _iomObject.HeadHeight = value; }
        }

        /// <summary>
        /// Borehole [m].
        /// </summary>
        public double BoreHole
        {
            get { return _iomObject.Borehole; }
            private set { _iomObject.Borehole = value; }
        }

        /// <summary>
        /// TensileStressArea [m2].
        /// </summary>
        public double TensileStressArea
        {
            get { return _iomObject.TensileStressArea; }
            private set { _iomObject.TensileStressArea = value; }
        }

        public double NutThickness
        {
            get { return _iomObject.NutThickness; }
            set { _iomObject.NutThickness = value; }
        }

        /// <summary>
        /// Load from library.
        /// </summary>
        public bool LoadFromLibary
        {
            get { return _iomObject.LoadFromLibrary; }
            set { _iomObject.LoadFromLibrary = value; }
        }

        #endregion

        #region Conctructors

        /// <param name="dBBoltAssembly"> Predefined bolt assembly from database </param>
        public RhinoBoltAssembly(DBBoltAssembly dBBoltAssembly)
            : base(dBBoltAssembly.Name, 0)
        {
            // The model object must exist before the setters below run, since each of them writes
            // into it. LoadFromLibary is marked true for this database-sourced entry, and the
            // grade is looked up by material name, with the database country string mapped through
            // GetIOMCountryCode.
            _iomObject = new BoltAssembly();
            Diameter = dBBoltAssembly.Diameter;
            HeadDiameter = dBBoltAssembly.HeadDiameter;
            DiagonalHeadDiameter = dBBoltAssembly.DiagonalHeadDiameter;
            HeadHeight = dBBoltAssembly.HeadHeight;
            BoreHole = dBBoltAssembly.BoreHole;
            TensileStressArea = dBBoltAssembly.TensileStressArea;
            NutThickness = dBBoltAssembly.NutThickness;
            LoadFromLibary = true;
            BoltGrade = new RhinoMaterialByName(dBBoltAssembly.Material, GetIOMCountryCode(dBBoltAssembly.CountryCode), MaterialType.BoltGrade);
        }

        /// <summary>
        /// When the model object carries no name, one is built from the diameter in millimetres and
        /// the grade name. For example, Diameter 0.016 gives Math.Round(16.0) = 16, so a grade
        /// named "8.8" yields "16 8.8". That line reads BoltGrade.Name without a null check, so
        /// rhinoMaterial must be non-null whenever Name is null.
        /// </summary>
        public RhinoBoltAssembly(BoltAssembly boltAssembly, RhinoMaterial rhinoMaterial)
         : base(boltAssembly, boltAssembly.Name)
        {
            BoltGrade = rhinoMaterial;

            if (Name == null)
            {
                Name = Math.Round(boltAssembly.Diameter * 1000) + " " + BoltGrade.Name;
            }
        }

        public RhinoBoltAssembly(BoltAssembly boltAssembly, SimpleStorage<RhinoMaterial> materialBoltGrade)
          : base(boltAssembly, boltAssembly.Name)
        {
            // With no grade on the source assembly, BoltGrade stays null, and the naming below
            // then leaves the grade part empty if Name is also null.
            if (boltAssembly.BoltGrade != null)
            {
                // The grade is not passed in; it comes from the store, found by the id held in the
                // model object's own grade reference.
                BoltGrade = materialBoltGrade.GetById(boltAssembly.BoltGrade.Id);
            }

            if (Name == null)
            {
                Name = Math.Round(boltAssembly.Diameter * 1000) + " " + BoltGrade?.Name;
            }
        }

        /// <summary>
        /// Gives the copy its own model object holding the same dimensions, so editing one
        /// wrapper's dimensions does not change the other's. BoltGrade, however, is the same
        /// material instance for both. Name goes straight into the _name field, and Id is not
        /// assigned here.
        /// </summary>
        public RhinoBoltAssembly(RhinoBoltAssembly boltAssembly)
        {
            _iomObject = new BoltAssembly();
            _name = boltAssembly.Name;
            BoltGrade = boltAssembly.BoltGrade;

            Diameter = boltAssembly.Diameter;
            HeadDiameter = boltAssembly.HeadDiameter;
            DiagonalHeadDiameter = boltAssembly.DiagonalHeadDiameter;
            HeadHeight = boltAssembly.HeadHeight;
            BoreHole = boltAssembly.BoreHole;
            TensileStressArea = boltAssembly.TensileStressArea;
            NutThickness = boltAssembly.NutThickness;
            LoadFromLibary = boltAssembly.LoadFromLibary;
        }

        #endregion

        #region Methods

        internal override void SetIomObject()
        {
            // Pushes the wrapper's current Id, Name and grade into the model object; the other
            // values are already written through the setters.
            _iomObject.Id = Id;
            _iomObject.Name = Name;
            // With no grade on the wrapper, any grade reference already on the model object is
            // left as it is; otherwise a new reference element is built on each call.
            if (BoltGrade != null)
                _iomObject.BoltGrade = new ReferenceElement(BoltGrade.IomObject);
        }

        public CountryCode GetIOMCountryCode(string dbCountryCode)
        {
            // Matching is exact and case-sensitive. "America", "Canada", "AUS", "CHN", "HKG",
            // "India" and "RUS" each map to their own code, and anything else, including null or
            // "aus", falls to ECEN.
            switch (dbCountryCode)
            {
                case "America":
                    return CountryCode.American;
                case "Canada":
                    return CountryCode.Canada;
                case "AUS":
                    return CountryCode.Australia;
                case "CHN":
                    return CountryCode.CHN;
                case "HKG":
                    return CountryCode.HKG;
                case "India":
                    return CountryCode.India;
                case "RUS":
                    return CountryCode.RUS;
                default:
                    return CountryCode.ECEN;
            }
        }

        public override string DefaultPrefix()
        {
            return "BoltAssembly";
        }

        public override void BakeToRhino(RhinoDoc doc, RhinoImportOptions options)
        {
            //do nothing
        }

        public void SerializeXML(string XMLstring)
        {
            throw new NotImplementedException();
        }

        public void SerializeJson(string JSONstring)
        {
            throw new NotImplementedException();
        }

        public override object Duplicate()
        {
            return new RhinoBoltAssembly(this);
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Left out of Newtonsoft JSON output for this wrapper; the grade reaches the model only as
        /// the reference element that SetIomObject writes.
        /// </summary>
        [JsonIgnore]
        public RhinoMaterial BoltGrade { get; set; }

        #endregion
    }
}
