/*
 * Wraps a RhinoPlate as Grasshopper geometric data. It keeps the plate's Centre brep in
 * CentreBrep, and preview, bounding boxes and casting all work from that one surface. The value
 * constructors fill CentreBrep through GetBrep. Duplicate and DuplicateGeometry both go through
 * the copy constructor, so each copy rebuilds the brep from the same Value. Text output comes from
 * GetXmlString, and the Id, Name and UId members read straight from the wrapped plate.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using Rhino.Geometry;
using VeltaLio.GHGoo.Interfaces;
using PrideZa.IOM2Rhino.RhinoObjects;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaPlate : GH_GeometricGoo<RhinoPlate>, IGH_PreviewData, IGH_XmlOutputObject, IGH_CuttingObject, IGH_ConnectedPart, IGH_IdeaOpenObject
    {
        /// <summary>
        /// Set only by GetBrep, which only the value constructors call. The parameterless
        /// constructor leaves it unset, so the bounding box, drawing and casting members need an
        /// instance built with a plate.
        /// </summary>
        internal Brep CentreBrep;
        internal Brep VolumeBrep;

        public GH_IdeaPlate()
        {
        }

        public GH_IdeaPlate(RhinoPlate plate) : base(plate)
        {
            GetBrep();
        }

        public GH_IdeaPlate(GH_IdeaPlate ghPlate) : base(ghPlate.Value)
        {
            GetBrep();
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaPlate(this);
        }

        public override bool IsValid => true;
        public override string TypeDescription => "IdeaPlate";
        public override string TypeName => "IDEAStatiCaPlate";

        public override bool CastTo<T>(out T target)
        {
            // IsAssignableFrom accepts GH_Brep itself and any of its base types or interfaces, so
            // CastTo<IGH_GeometricGoo> also yields a GH_Brep of the centre surface. Every other
            // target gets default and false.
            if (typeof(T).IsAssignableFrom(typeof(GH_Brep)))
            {
                object ptr = new GH_Brep(CentreBrep);
                target = (T)ptr;
                return true;
            }
            target = default(T);
            return false;
        }

        public BoundingBox ClippingBox => Boundingbox;

        public override BoundingBox Boundingbox => CentreBrep.GetBoundingBox(false);

        public int Id => Value.Id;
        public string Name => Value.Name;

        public string UId => Value.Guid.ToString();

        public override bool Read(GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IWriter writer)
        {
            return true;
        }

        public override IGH_GeometricGoo DuplicateGeometry()
        {
            return new GH_IdeaPlate(this);
        }

        public override BoundingBox GetBoundingBox(Transform xform)
        {
            // The brep is duplicated so the transform moves only the copy and CentreBrep stays in
            // place. MakeValid then fixes the box in case the transformed minimum corner lies
            // beyond the maximum.
            Brep brep = CentreBrep.DuplicateBrep();
            brep.Transform(xform);
            BoundingBox boundingBox = brep.GetBoundingBox(false);
            boundingBox.MakeValid();
            return boundingBox;
        }

        public override IGH_GeometricGoo Transform(Transform xform)
        {
            return null;
        }

        public override IGH_GeometricGoo Morph(SpaceMorph xmorph)
        {
            return null;
        }

        public void DrawViewportWires(GH_PreviewWireArgs args)
        {
            args.Pipeline.DrawBrepWires(CentreBrep, args.Color);
        }

        public void DrawViewportMeshes(GH_PreviewMeshArgs args)
        {
            args.Pipeline.DrawBrepShaded(CentreBrep, args.Material);
        }

        private void GetBrep()
        {
            CentreBrep = Value.Centre;
        }

        public string GetXmlString(bool Json = false)
        {
            if (Json) return Value.DeserializeJson();
            return Value.DeserializeXML();
        }
    }
}
