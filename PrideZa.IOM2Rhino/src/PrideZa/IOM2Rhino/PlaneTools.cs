using Rhino.Geometry;

namespace PrideZa.IOM2Rhino
{
    public static class PlaneTools
    {
        public static Plane OffsetPlaneInZ(this Plane originalPlane, double offsetDistance)
        {
            // The origin moves along the unit normal, so offsetDistance is in model units and a
            // negative value moves it the other way.
            var normalVector = originalPlane.Normal * offsetDistance;

            var origin = originalPlane.Origin + normalVector;

            // Create a new plane with the offset origin and the same normal
            Plane offsetPlane = new Plane(origin, originalPlane.XAxis, originalPlane.YAxis);

            return offsetPlane;
        }
    }
}
