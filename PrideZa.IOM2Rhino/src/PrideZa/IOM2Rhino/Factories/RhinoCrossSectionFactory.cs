/*
 * Builds Rhino-side cross sections from Rhino inputs or from imported IOM cross sections, picking
 * the wrapper class from the runtime type of the shape or the IOM section.
 */
using PrideZa.IOM2Rhino.RhinoObjects;
using SyneLin.OpenModel.CrossSection;

namespace PrideZa.IOM2Rhino.Factories
{
  public static class RhinoCrossSectionFactory
  {
    public static RhinoCrossSection CreateFromRhino(RhinoMaterial material, RhinoCrossSectionShape shape, bool mirrorY, bool mirrorZ, bool principle, string name)
    {
      // Outline shapes get the outline wrapper and every other shape goes to the parametric
      // wrapper, whose constructor takes name before the mirror flags.
      if (shape is RhinoCrossSectionShapeByOutline)
      {
        return new RhinoCrossSectionByOutline(material, shape, mirrorY, mirrorZ, principle, name);
      }
      else
      {
        return new RhinoCrossSectionParameteric(material, shape, name, mirrorY, mirrorZ, principle);
      }
    }

    internal static RhinoCrossSection Create(CrossSection css, SimpleStorage<RhinoMaterial> materialStorage)
    {
      if (css is CrossSectionParameter)
      {
        CrossSectionParameter t = css as CrossSectionParameter;
        RhinoMaterial m = materialStorage.GetById(t.Material.Id);
        return new RhinoCrossSectionParameteric(t, m);
      }
      else if (css is CrossSectionComponent)
      {
        CrossSectionComponent t = css as CrossSectionComponent;
        // Only the first component's material is looked up, so an empty component collection
        // throws here.
        RhinoMaterial m = materialStorage.GetById(t.Components[0].Material.Id);
        return CreateCrossSectionComponent(t, m);
      }
      else
      {
        // Any other section type yields null, which callers have to handle.
        return null;
      }
    }

    private static RhinoCrossSection CreateCrossSectionComponent(CrossSectionComponent css, RhinoMaterial material)
    {
      return new RhinoComponentCrossSection(css, material);
    }
  }
}
