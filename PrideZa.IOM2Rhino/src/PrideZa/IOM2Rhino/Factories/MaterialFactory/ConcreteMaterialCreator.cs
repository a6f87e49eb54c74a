/*
 * Picks the concrete material class matching a country code and names it; MaterialFactory reaches
 * this through its MaterialType.Concrete entry.
 */
using SyneLin.OpenModel.Material;

namespace PrideZa.IOM2Rhino.Factories.MaterialFactory
{
    public class ConcreteMaterialCreator : IMaterialCreator
    {
        public Material CreateMaterial(string name, SyneLin.OpenModel.CountryCode countryCode)
        {
            // Every branch builds a fresh object on each call and assigns the name argument as
            // given, with no null or empty check here, so two calls never return the same
            // instance.
            switch (countryCode) {
                case SyneLin.OpenModel.CountryCode.Australia:
                    return new MatConcreteAUS() { Name = name };
                case SyneLin.OpenModel.CountryCode.American:
                    return new MatConcreteACI() { Name = name };
                case SyneLin.OpenModel.CountryCode.ECEN:
                    return new MatConcreteEc2() { Name = name };
                case SyneLin.OpenModel.CountryCode.Canada:
                    return new MatConcreteCAN() { Name = name };
                case SyneLin.OpenModel.CountryCode.RUS:
                    return new MatConcreteRUS() { Name = name };
                case SyneLin.OpenModel.CountryCode.CHN:
                    return new MatConcreteCHN() { Name = name };
                case SyneLin.OpenModel.CountryCode.HKG:
                    return new MatConcreteHKG() { Name = name };
                case SyneLin.OpenModel.CountryCode.India:
                    return new MatConcreteIND() { Name = name };
                // Codes outside the eight cases above fall back to MatConcreteEc2, the same class
                // ECEN gets, instead of throwing.
                default:
                    return new MatConcreteEc2() { Name = name };
            }
        }
    }
}
