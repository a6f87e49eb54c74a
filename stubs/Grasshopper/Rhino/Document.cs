// Stand-in for the CAD host's document (Rhino.RhinoDoc with its object and layer tables, object
// attributes, layers, unit systems and RhinoMath): a document in memory that keeps what is added.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Rhino.DocObjects;
using Rhino.DocObjects.Tables;
using Rhino.Geometry;

namespace Rhino
{
    public enum UnitSystem { None, Millimeters, Centimeters, Meters, Inches, Feet }

    public static class RhinoMath
    {
        internal const double UnsetValue = -1.0e308;
        internal const double ZeroTolerance = 1e-12;
        internal const double SqrtEpsilon = 1.5e-8;

        internal static bool IsValidDouble(double x) => x != UnsetValue && !double.IsNaN(x) && !double.IsInfinity(x);

        /// <summary>The factor that turns a length in one unit system into the other.</summary>
        public static double UnitScale(UnitSystem from, UnitSystem to) => Meters(from) / Meters(to);

        private static double Meters(UnitSystem unit)
        {
            switch (unit)
            {
                case UnitSystem.Millimeters: return 0.001;
                case UnitSystem.Centimeters: return 0.01;
                case UnitSystem.Inches: return 0.0254;
                case UnitSystem.Feet: return 0.3048;
                default: return 1;
            }
        }
    }

    /// <summary>A model in memory; there is always an active one, in meters.</summary>
    public class RhinoDoc
    {
        public static RhinoDoc ActiveDoc { get; set; } = new RhinoDoc();

        public UnitSystem ModelUnitSystem { get; set; } = UnitSystem.Meters;
        public ObjectTable Objects { get; } = new ObjectTable();
        public LayerTable Layers { get; } = new LayerTable();
    }
}

namespace Rhino.DocObjects
{
    public class ObjectAttributes
    {
        internal Dictionary<string, string> UserStrings { get; } = new Dictionary<string, string>();

        public int LayerIndex { get; set; }
        public Color ObjectColor { get; set; }

        public bool SetUserString(string key, string value)
        {
            UserStrings[key] = value;
            return true;
        }
    }

    public class Layer
    {
        public string Name { get; set; }
        public Color Color { get; set; }
        public Guid Id { get; set; }
        public Guid ParentLayerId { get; set; }

        /// <summary>The place in the document's layer table; -1 until added.</summary>
        public int Index { get; internal set; } = -1;
    }
}

namespace Rhino.DocObjects.Tables
{
    /// <summary>The objects of a document: each with its id, geometry (a curve, brep or point) and attributes.</summary>
    public class ObjectTable
    {
        private readonly List<(Guid, object, ObjectAttributes)> _objects = new List<(Guid, object, ObjectAttributes)>();

        private Guid Add(object geometry, ObjectAttributes attributes)
        {
            var id = Guid.NewGuid();
            _objects.Add((id, geometry, attributes ?? new ObjectAttributes()));
            return id;
        }

        public Guid AddCurve(Curve curve, ObjectAttributes attributes) => Add(curve, attributes);
        public Guid AddBrep(Brep brep, ObjectAttributes attributes) => Add(brep, attributes);
        public Guid AddPoint(Point3d point, ObjectAttributes attributes) => Add(point, attributes);
        public Guid[] AddPoints(IEnumerable<Point3d> points, ObjectAttributes attributes) => points.Select(p => Add(p, attributes)).ToArray();
    }

    /// <summary>The layers of a document; a layer's full path is its parents' names and its own, joined by "::".</summary>
    public class LayerTable
    {
        private readonly List<Layer> _layers = new List<Layer>();

        public int Add(Layer layer)
        {
            layer.Index = _layers.Count;
            _layers.Add(layer);
            return layer.Index;
        }

        public Layer FindIndex(int index) => index >= 0 && index < _layers.Count ? _layers[index] : null;

        public int FindByFullPath(string layerPath, int notFoundReturnValue) =>
            _layers.FirstOrDefault(l => FullPath(l) == layerPath)?.Index ?? notFoundReturnValue;

        private string FullPath(Layer layer)
        {
            var parent = _layers.FirstOrDefault(l => l.Id == layer.ParentLayerId && layer.ParentLayerId != Guid.Empty);
            return parent == null ? layer.Name : FullPath(parent) + "::" + layer.Name;
        }
    }
}
