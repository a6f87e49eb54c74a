/*
 * Wraps a RhinoPlate as geometric goo so it can be previewed, bounded, cast to a brep and
 * exported. The constructor that takes a plate reads its Centre brep into CentreBrep through
 * GetBrep, and the copy constructor carries that field over. Bounding boxes, the cast and both
 * preview passes read CentreBrep, so they need it to have been filled. Text export goes to the
 * value's DeserializeXML or DeserializeJson.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.OpenModelRS;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo.Interfaces;
using Rhino.Display;
using Rhino.Geometry;
using System;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaPlate : GH_GeometricGoo<RhinoPlate>, IGH_PreviewData, IGH_XmlOutputObject, IGH_CuttingObject, IGH_ConnectedPart, IGH_IdeaOpenObject
    {
        /// <summary>
        /// Set from Value.Centre; the bounding boxes, the GH_Brep cast and the drawing all read
        /// this rather than Value.
        /// </summary>
        internal Brep CentreBrep;
        internal Brep VolumeBrep;

        /// <summary>
        /// Leaves CentreBrep unset, so the geometry members have no brep to use after this
        /// constructor.
        /// </summary>
        public GH_IdeaPlate() : base() { }
        public GH_IdeaPlate(RhinoPlate plate) : base(plate)
        {
            GetBrep();
        }

        public GH_IdeaPlate(GH_IdeaPlate ghPlate) : base(ghPlate.Value)
        {
            // Copies the reference rather than calling GetBrep again, so the duplicate bounds and
            // draws the same Brep object as the source.
            CentreBrep = ghPlate.CentreBrep;
        }

        public override string ToString()
        {
            return this.Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaPlate(this);
        }


        public override bool IsValid
        {
            get { return true; }
        }

        public override string TypeDescription
        {
            get { return "IdeaPlate"; }
        }

        public override string TypeName
        {
            get { return "IDEAStatiCaPlate"; }
        }

        public override bool CastTo<T>(out T target)
        {
            // Only brep targets are served: the test passes when T is the type
            // GH_TypeLib.t_gh_brep holds or any base class or interface of it. In that case the
            // result wraps CentreBrep; any other T gives default and false.
            if (typeof(T).IsAssignableFrom(GH_TypeLib.t_gh_brep))
            {
                // Goes through object because C# will not cast a concrete GH_Brep straight to an
                // unconstrained T.
                object ptr = new GH_Brep(CentreBrep);
                target = (T)ptr;
                return true;
            }
            target = default!;
            return false;
        }

        /// <summary>
        /// Same box as Boundingbox; the preview uses it to decide what to clip.
        /// </summary>
        public BoundingBox ClippingBox
        {
            get { return Boundingbox; }
        }

        public override BoundingBox Boundingbox
        {
            // Recomputed on each read with accurate set to false, which is quicker but may be
            // looser than the exact box.
            get { return CentreBrep.GetBoundingBox(false); }
        }

        #region IGH_OpenModelObject interface
        public int Id { get => Value.Id; }

        public string Name { get => Value.Name; }

        public string UId { get => Value.Guid.ToString(); }
        #endregion

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }

        public override IGH_GeometricGoo DuplicateGeometry()
        {
            return new GH_IdeaPlate(this);
        }
        public override BoundingBox GetBoundingBox(Transform xform)
        {
            // Works on a duplicate because Brep.Transform changes the brep in place, and
            // transforming CentreBrep directly would move the preview geometry.
            Brep newBrep = CentreBrep.DuplicateBrep();
            newBrep.Transform(xform);

            BoundingBox b = newBrep.GetBoundingBox(false);
            // MakeValid swaps corners where needed so that Min is not greater than Max on any
            // axis.
            b.MakeValid();
            return b;
        }

        public override IGH_GeometricGoo Transform(Transform xform)
        {
            return null;
        }

        public override IGH_GeometricGoo Morph(SpaceMorph xmorph)
        {
            return null;
        }
        #region drawing
        public void DrawViewportWires(GH_PreviewWireArgs args)
        {
            args.Pipeline.DrawBrepWires(CentreBrep, args.Color);
        }

        public void DrawViewportMeshes(GH_PreviewMeshArgs args)
        {
            args.Pipeline.DrawBrepShaded(CentreBrep, args.Material);
        }
        #region get geometry
        /// <summary>
        /// Called only from the plate constructor; it fills CentreBrep from the plate's Centre.
        /// </summary>
        private void GetBrep()
        {
            CentreBrep = this.Value.Centre;
        }
        #endregion
        #endregion
        /// <summary>
        /// Returns the value's DeserializeJson text when Json is true, otherwise its DeserializeXML
        /// text.
        /// </summary>
        public string GetXmlString(bool Json = false)
        {
            if (Json)
                return Value.DeserializeJson();
            return Value.DeserializeXML();
        }
    }
}
