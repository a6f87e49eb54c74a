/*
 * Holds an offset vector, zero by default, and places a component at a plane's origin plus that
 * vector: origin (1,2,0) with vector (0,0,3) gives (1,2,3).
 */
using Rhino.Geometry;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    public class RhinoComponentPositioning
    {
        public Vector3d Vector { get; set; } = new Vector3d(0.00, 0.00, 0.00);

        public RhinoComponentPositioning()
        {
        }

        public RhinoComponentPositioning(Vector3d vector)
        {
            Vector = vector;
        }

        public Point3d ComputePosition(Plane basePlane)
        {
            return basePlane.Origin + Vector;
        }
    }
}
