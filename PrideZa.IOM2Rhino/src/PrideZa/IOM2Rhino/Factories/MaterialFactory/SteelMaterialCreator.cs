/*
 * Returns a newly built steel material whose class follows the country code, named from the
 * argument; MaterialFactory uses it for MaterialType.Steel.
 */
using SyneLin.OpenModel.Material;

namespace PrideZa.IOM2Rhino.Factories.MaterialFactory
{
    public class SteelMaterialCreator : IMaterialCreator
    {
        public Material CreateMaterial(string name, SyneLin.OpenModel.CountryCode countryCode)
        {
            // Class suffixes do not always echo the code: American yields MatSteelAISC and Canada
            // yields MatSteelCISC, while the rest use suffixes like AUS, RUS or IND.
            switch (countryCode) {
                case SyneLin.OpenModel.CountryCode.Australia:
                    return new MatSteelAUS() { Name = name };
                case SyneLin.OpenModel.CountryCode.American:
                    return new MatSteelAISC() { Name = name };
                case SyneLin.OpenModel.CountryCode.ECEN:
                    return new MatSteelEc2() { Name = name };
                case SyneLin.OpenModel.CountryCode.Canada:
                    return new MatSteelCISC() { Name = name };
                case SyneLin.OpenModel.CountryCode.RUS:
                    return new MatSteelRUS() { Name = name };
                case SyneLin.OpenModel.CountryCode.CHN:
                    return new MatSteelCHN() { Name = name };
                case SyneLin.OpenModel.CountryCode.HKG:
                    return new MatSteelHKG() { Name = name };
                case SyneLin.OpenModel.CountryCode.India:
                    return new MatSteelIND() { Name = name };
                // Unlisted codes fall back to MatSteelEc2, the same class ECEN maps to, rather
                // than throwing.
                default:
                    return new MatSteelEc2() { Name = name };
            }
        }
    }
}
