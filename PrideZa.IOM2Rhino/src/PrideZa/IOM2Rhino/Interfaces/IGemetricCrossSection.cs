/*
 * Cross-section exposing PolyCurve outlines, a Brep from GetArea and a parameterless SetOutlines
 * method.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using Rhino;
using Rhino.Geometry;
using System.Collections.Generic;


namespace PrideZa.IOM2Rhino.Interfaces
{
    public interface IGemetricCrossSection
    {
        List<PolyCurve> Outlines { get;  }

        Brep GetArea();

        void SetOutlines();
    }
}
