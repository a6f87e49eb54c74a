/*
 * Wraps an OpenModel material as an importer object and keeps its country code and material type
 * beside the name. A plain RhinoMaterial is built either from an existing material or from a name
 * alone, and adds nothing to the Rhino document when baked. RhinoMaterialByName builds its
 * material through the material factory from name, country code and type, then flags it to be
 * loaded from the library.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;
using PrideZa.IOM2Rhino.OpenModelRS;
using PrideZa.IOM2Rhino.RhinoObjects.Enums;
using Rhino;
using Rhino.Geometry;
using System;

using IM_Material = SyneLin.OpenModel.Material.Material;

namespace PrideZa.IOM2Rhino
{
    public class RhinoMaterial : OpenModelObject<SyneLin.OpenModel.Material.Material>
    {
        protected CountryCode CountryCode { get; private set; }
        internal MaterialType MaterialType { get; private set; }

        /// <summary>
        /// The name is taken from the material, and the country code is read from it.
        /// </summary>
        public RhinoMaterial(IM_Material material, MaterialType materialType) : base(material, material.Name)
        {
            CountryCode = material.GetCountryCode();
            MaterialType = materialType;
        }

        public RhinoMaterial(string name, CountryCode countryCode, MaterialType materialType) : base(name, 0)
        {
            CountryCode = countryCode;
            MaterialType = materialType;
        }

        public override void BakeToRhino(RhinoDoc doc, RhinoImportOptions options)
        {
            //do nothing
        }

        public override string DefaultPrefix()
        {
            // No default prefix exists, so every material must be given a name.
            throw new NotImplementedException("Ensure Materials are Provided a Name");
        }

        public override object Duplicate()
        {
            // The copy goes through the name-only constructor, so it receives the name, country
            // code and type but is not passed the wrapped material.
            return new RhinoMaterial(IomObject.Name, CountryCode, MaterialType);
        }

        public override string ToString()
        {
            return $"{typeof(IM_Material).Name} [{MaterialType}] (Id={Id}, Name={Name})";
        }
    }

    public class RhinoMaterialByName : RhinoMaterial
    {
        public RhinoMaterialByName(IM_Material material, MaterialType materialType) : base(material, materialType)
        {
        }

        public RhinoMaterialByName(string name, CountryCode countryCode, MaterialType materialType) : base(name, countryCode, materialType)
        {
        }

        internal override void SetIomObject()
        {
            // Name, Id and the library flag are set on the factory's result after it is created.
            _iomObject = Factories.MaterialFactory.MaterialFactory.CreateMaterial(Name, CountryCode, MaterialType);
            _iomObject.Name = Name;
            _iomObject.Id = Id;
            _iomObject.LoadFromLibrary = true;
        }

        public override object Duplicate()
        {
            // Keeps the ByName type, so the copy also uses this SetIomObject.
            return new RhinoMaterialByName(Name, CountryCode, MaterialType);
        }
    }
}
