/*
 * Chooses the reinforcement material class for a country code and sets its name; MaterialFactory
 * routes MaterialType.Reinforcement here.
 */
using SyneLin.OpenModel.Material;

namespace PrideZa.IOM2Rhino.Factories.MaterialFactory
{
    public class ReinforcementMaterialCreator : IMaterialCreator
    {
        public Material CreateMaterial(string name, SyneLin.OpenModel.CountryCode countryCode)
        {
            // Eight country codes map to their own classes, each created new on every call, with
            // the name assigned unchecked.
            switch (countryCode) {
                case SyneLin.OpenModel.CountryCode.Australia:
                    return new MatReinforcementAUS() { Name = name };
                case SyneLin.OpenModel.CountryCode.American:
                    return new MatReinforcementACI() { Name = name };
                case SyneLin.OpenModel.CountryCode.ECEN:
                    return new MatReinforcementEc2() { Name = name };
                case SyneLin.OpenModel.CountryCode.Canada:
                    return new MatReinforcementCAN() { Name = name };
                case SyneLin.OpenModel.CountryCode.RUS:
                    return new MatReinforcementRUS() { Name = name };
                case SyneLin.OpenModel.CountryCode.CHN:
                    return new MatReinforcementCHN() { Name = name };
                case SyneLin.OpenModel.CountryCode.HKG:
                    return new MatReinforcementHKG() { Name = name };
                case SyneLin.OpenModel.CountryCode.India:
                    return new MatReinforcementIND() { Name = name };
                // Any other country code gets MatReinforcementEc2, so the default and the ECEN
                // case produce the same class; for example, an unlisted code yields an Ec2
                // reinforcement carrying the passed name.
                default:
                    return new MatReinforcementEc2() { Name = name };
            }
        }
    }
}
