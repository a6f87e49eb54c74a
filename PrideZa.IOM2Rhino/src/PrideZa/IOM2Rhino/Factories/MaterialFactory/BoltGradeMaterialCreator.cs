/*
 * Builds a bolt-grade material for a country code by picking the material type of that code's
 * standard and setting only its name. ECEN, American and Australia each map to their own type.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;

namespace PrideZa.IOM2Rhino.Factories.MaterialFactory
{
	public class BoltGradeMaterialCreator : IMaterialCreator
    {
        /// <summary>
        /// The name is copied onto the new material unchanged, and no other property is set here.
        /// </summary>
        public SyneLin.OpenModel.Material.Material CreateMaterial(string name, CountryCode countryCode)
        {
            switch (countryCode)
            {
                case CountryCode.ECEN: 
                    return new MaterialBoltGradeEc2() { Name = name };
                case CountryCode.American: 
                    return new MaterialBoltGradeAISC() { Name = name };
                case CountryCode.Australia: 
                    return new MaterialBoltGradeAUS() { Name = name };
                // Codes with no case here get the same material as ECEN instead of an error.
                default: 
                    return new MaterialBoltGradeEc2() { Name = name };
            }      
        }      
    }
}
