// Stand-in for the CAD host's display (Rhino.Display): the pipeline that previews draw through,
// its materials and point styles. There is no viewport here, so drawing shows nothing.
using System.Collections.Generic;
using System.Drawing;
using Rhino.Geometry;

namespace Rhino.Display
{
    public enum PointStyle { ActivePoint, Triangle }

    public class DisplayMaterial
    {
        public Color Diffuse { get; set; }
    }

    public class DisplayPipeline
    {
        public void DrawBrepWires(Brep brep, Color color) { }
        public void DrawBrepShaded(Brep brep, DisplayMaterial material) { }
        public void DrawCurve(Curve curve, Color color) { }
        public void DrawPoint(Point3d point, PointStyle style, int radius, Color color) { }
        public void DrawPoints(IEnumerable<Point3d> points, PointStyle style, int radius, Color color) { }
    }
}
