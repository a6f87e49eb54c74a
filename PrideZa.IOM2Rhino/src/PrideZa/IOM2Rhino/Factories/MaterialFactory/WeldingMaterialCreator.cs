/*
 * Creates a welding material for a country code and gives it the passed name; MaterialFactory
 * sends MaterialType.Welding requests here.
 */
using SyneLin.OpenModel.Material;

namespace PrideZa.IOM2Rhino.Factories.MaterialFactory
{
    public class WeldingMaterialCreator : IMaterialCreator
    {
        public Material CreateMaterial(string name, SyneLin.OpenModel.CountryCode countryCode)
        {
            // American and Canada map to the AISC and CISC welding classes as steel does, but
            // India maps to MatWeldingIS rather than an IND class.
            switch (countryCode) {
                case SyneLin.OpenModel.CountryCode.Australia:
                    return new MatWeldingAUS() { Name = name };
                case SyneLin.OpenModel.CountryCode.American:
                    return new MatWeldingAISC() { Name = name };
                case SyneLin.OpenModel.CountryCode.ECEN:
                    return new MatWeldingEc2() { Name = name };
                case SyneLin.OpenModel.CountryCode.Canada:
                    return new MatWeldingCISC() { Name = name };
                case SyneLin.OpenModel.CountryCode.RUS:
                    return new MatWeldingRUS() { Name = name };
                case SyneLin.OpenModel.CountryCode.CHN:
                    return new MatWeldingCHN() { Name = name };
                case SyneLin.OpenModel.CountryCode.HKG:
                    return new MatWeldingHKG() { Name = name };
                case SyneLin.OpenModel.CountryCode.India:
                    return new MatWeldingIS() { Name = name };
                // Unknown codes raise no exception: they get MatWeldingEc2, identical to the ECEN
                // branch.
                default:
                    return new MatWeldingEc2() { Name = name };
            }
        }
    }
}
