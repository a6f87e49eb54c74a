using IdeaRS.OpenModel.Material;

namespace PrideZa.IOM2Rhino.Factories.MaterialFactory
{
    /// <summary>
    /// Picks the concrete material class that matches the design code of the given country.
    /// </summary>
    public class ConcreteMaterialCreator : IMaterialCreator
    {
        public Material CreateMaterial(string name, IdeaRS.OpenModel.CountryCode countryCode)
        {
            // Any country code without its own case falls through to the Eurocode material, so a
            // caller never gets null for an unlisted country.
            switch (countryCode) {
                case IdeaRS.OpenModel.CountryCode.Australia:
                    return new MatConcreteAUS() { Name = name };
                case IdeaRS.OpenModel.CountryCode.American:
                    return new MatConcreteACI() { Name = name };
                case IdeaRS.OpenModel.CountryCode.ECEN:
                    return new MatConcreteEc2() { Name = name };
                case IdeaRS.OpenModel.CountryCode.Canada:
                    return new MatConcreteCAN() { Name = name };
                case IdeaRS.OpenModel.CountryCode.RUS:
                    return new MatConcreteRUS() { Name = name };
                case IdeaRS.OpenModel.CountryCode.CHN:
                    return new MatConcreteCHN() { Name = name };
                case IdeaRS.OpenModel.CountryCode.HKG:
                    return new MatConcreteHKG() { Name = name };
                case IdeaRS.OpenModel.CountryCode.India:
                    return new MatConcreteIND() { Name = name };
                // Unlisted countries get the Eurocode material; add a case here to give a country
                // its own material.
                default:
                    return new MatConcreteEc2() { Name = name };
            }
        }
    }
}
