/*
 * Contract each material family implements; MaterialFactory holds one per MaterialType and
 * forwards the name and country code.
 */
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Material;
using PrideZa.IOM2Rhino.RhinoObjects;

namespace PrideZa.IOM2Rhino.Factories.MaterialFactory
{
    public interface IMaterialCreator
    {
        Material CreateMaterial(string name, SyneLin.OpenModel.CountryCode countryCode);
    }
}
