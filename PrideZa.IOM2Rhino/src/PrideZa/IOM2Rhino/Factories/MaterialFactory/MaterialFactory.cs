/*
 * Turns a name, country code and material type into a Material: the type selects a creator from a
 * static table, and that creator picks the country-specific class.
 */
using SyneLin.OpenModel.Material;
using PrideZa.IOM2Rhino.RhinoObjects.Enums;
using System;
using System.Collections.Generic;

namespace PrideZa.IOM2Rhino.Factories.MaterialFactory
{
    public class MaterialFactory
    {
        /// <summary>
        /// Filled once by the static constructor with five entries and only read afterwards, so all
        /// calls share the same creator instances.
        /// </summary>
        private static readonly Dictionary<MaterialType, IMaterialCreator> _creators;

        static MaterialFactory()
        {
            _creators = new Dictionary<MaterialType, IMaterialCreator>
        {
            { MaterialType.BoltGrade, new BoltGradeMaterialCreator() },
            { MaterialType.Welding, new WeldingMaterialCreator() },
            { MaterialType.Steel, new SteelMaterialCreator() },
            { MaterialType.Concrete, new ConcreteMaterialCreator() },
            { MaterialType.Reinforcement, new ReinforcementMaterialCreator() }
        };
        }

        public static Material CreateMaterial(string name, SyneLin.OpenModel.CountryCode countryCode, MaterialType materialType)
        {
            if (_creators.TryGetValue(materialType, out var creator))
            {
                return creator.CreateMaterial(name, countryCode);
            }

            // Prestress, None (100) and undefined enum values have no entry and end here.
            throw new ArgumentException($"Unsupported material type: {materialType}", nameof(materialType));
        }
    }
}
