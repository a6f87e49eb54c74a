/*
 * Identity (IOM type, element and object ids, original model id) together with cut geometry chosen
 * by CutMethod, a Brep cut volume, and a cut plane chosen by DistanceComparison.
 */
using SyneLin.OpenModel.Connection;
using PrideZa.IOM2Rhino.RhinoObjects;
using Rhino;
using Rhino.Geometry;
using System;

namespace PrideZa.IOM2Rhino.Interfaces
{
    public interface ICuttingObject
    {
        Type GetIOMType();
        int ElementId();
        int ObjectId();

        string OriginalModelId { get;  }

        GeometryBase GetCutGeometry(CutMethod cutMethod);
        Brep GetCutVolume();
        Plane GetCutPlane(DistanceComparison distanceComparison);
    }
}
