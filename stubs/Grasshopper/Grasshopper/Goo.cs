// Stand-in for the CAD host's data wrappers (Grasshopper.Kernel.Types): the goo interfaces and
// base classes that the project's data types derive from, and the plain wrappers for text,
// numbers, booleans, points, planes, curves, breps and other objects that flow between components.
using System;
using GH_IO;
using GH_IO.Serialization;
using Rhino.Geometry;

namespace Grasshopper.Kernel.Types
{
    public interface IGH_GooProxy { }

    /// <summary>A value that flows between components.</summary>
    public interface IGH_Goo : GH_ISerializable
    {
        bool IsValid { get; }
        string IsValidWhyNot { get; }
        string TypeName { get; }
        string TypeDescription { get; }
        IGH_Goo Duplicate();
        IGH_GooProxy EmitProxy();
        bool CastFrom(object source);
        bool CastTo<T>(out T target);
        object ScriptVariable();
    }

    public interface IGH_GeometricGoo : IGH_Goo { }

    /// <summary>A goo holding a value of type T.</summary>
    public abstract class GH_Goo<T> : IGH_Goo
    {
        protected GH_Goo() { }
        protected GH_Goo(T internal_data) { Value = internal_data; }
        protected GH_Goo(GH_Goo<T> other) { Value = other.Value; }

        public virtual T Value { get; set; }

        public virtual bool IsValid => Value != null;
        public virtual string IsValidWhyNot => IsValid ? string.Empty : "No value";
        public virtual string TypeName => typeof(T).Name;
        public virtual string TypeDescription => TypeName;
        /// <summary>
        /// Duplicate makes only a shallow copy in this stub, so a curve or brep value stays shared
        /// with the original, unlike the host's curve and brep wrappers, which copy their geometry.
        /// </summary>
        public virtual IGH_Goo Duplicate() => (IGH_Goo)MemberwiseClone();
        public virtual IGH_GooProxy EmitProxy() => null;
        public override string ToString() => Value?.ToString() ?? "Null";

        /// <summary>Takes the source when it is a T.</summary>
        public virtual bool CastFrom(object source)
        {
            if (!(source is T value)) return false;
            Value = value;
            return true;
        }

        /// <summary>Gives the value when it is a Q.</summary>
        public virtual bool CastTo<Q>(ref Q target)
        {
            if (!(Value is Q value)) return false;
            target = value;
            return true;
        }

        bool IGH_Goo.CastTo<Q>(out Q target)
        {
            target = default;
            return CastTo(ref target);
        }

        public virtual object ScriptVariable() => Value;
        /// <summary>
        /// Write and Read store and restore nothing in this stub and still report success, unlike
        /// the host's number, text and other wrappers, which write their value and read it back.
        /// </summary>
        public virtual bool Write(GH_IWriter writer) => true;
        public virtual bool Read(GH_IReader reader) => true;
    }

    /// <summary>A goo holding geometry; its casts take an out argument.</summary>
    public abstract class GH_GeometricGoo<T> : GH_Goo<T>, IGH_GeometricGoo
    {
        protected GH_GeometricGoo() { }
        protected GH_GeometricGoo(T internal_data) : base(internal_data) { }

        public abstract BoundingBox Boundingbox { get; }
        public abstract IGH_GeometricGoo DuplicateGeometry();
        public abstract BoundingBox GetBoundingBox(Transform xform);
        public abstract IGH_GeometricGoo Transform(Transform xform);
        public abstract IGH_GeometricGoo Morph(SpaceMorph xmorph);

        public new virtual bool CastTo<Q>(out Q target)
        {
            target = default;
            return base.CastTo(ref target);
        }
    }

    public class GH_String : GH_Goo<string>
    {
        public GH_String(string value) : base(value) { }
    }

    public class GH_Boolean : GH_Goo<bool>
    {
        public GH_Boolean(bool value) : base(value) { }
    }

    public class GH_Number : GH_Goo<double>
    {
        public GH_Number(double value) : base(value) { }
    }

    public class GH_Integer : GH_Goo<int>
    {
        public GH_Integer(int value) : base(value) { }
    }

    public class GH_Point : GH_Goo<Point3d>
    {
        public GH_Point(Point3d value) : base(value) { }
    }

    public class GH_Plane : GH_Goo<Plane>
    {
        public GH_Plane(Plane value) : base(value) { }
    }

    public class GH_Curve : GH_Goo<Curve>
    {
        public GH_Curve(Curve value) : base(value) { }
    }

    public class GH_Brep : GH_Goo<Brep>
    {
        public GH_Brep(Brep value) : base(value) { }
    }

    /// <summary>Any other object.</summary>
    public class GH_ObjectWrapper : GH_Goo<object>
    {
        public GH_ObjectWrapper(object value) : base(value) { }
    }

    public static class GH_TypeLib
    {
        public static readonly Type t_gh_brep = typeof(GH_Brep);
        public static readonly Type t_gh_curve = typeof(GH_Curve);
        public static readonly Type t_gh_int = typeof(GH_Integer);
        public static readonly Type t_int32 = typeof(int);
    }
}
