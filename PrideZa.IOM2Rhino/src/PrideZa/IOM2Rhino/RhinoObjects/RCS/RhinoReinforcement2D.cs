/*
 * Groups a name and four lists: longitudinal bars, stirrups, tendon bars and tendon ducts. It acts
 * as Grasshopper data with no Open Model object behind it. Constructors replace null lists with
 * empty ones. The copy constructor shares the source's lists, while Duplicate gives the copy its
 * own list objects that still hold the same element instances. CastFrom overwrites this instance's
 * name and lists from another layout or from a goo that unwraps to one.
 */
using System.Collections.Generic;
using Rhino.Geometry;
using VeltaLio.GHGoo;
using GH_IO;
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;

namespace PrideZa.IOM2Rhino.RhinoObjects.RCS
{
    /// <summary>
    /// Simple Rhino-side representation of 2D reinforcement layout.
    /// Container for longitudinal bars, stirrups, and tendons.
    /// </summary>
    public class RhinoReinforcement2D : IGH_Goo, GH_ISerializable
    {
       
        /// <summary>
        /// Name of Reinforcement Layout
        /// </summary>
        [GHProperty(true, "Name of reinforcement layout")]
        public string Name { get; set; } = "";

        /// <summary>
        /// Longitudinal reinforcement bars.
        /// </summary>
        [GHProperty(true, "Longitudinal bars")]
        public List<RhinoReinforcedBar> Longitudinal { get; set; } = new List<RhinoReinforcedBar>();

        /// <summary>
        /// Stirrups (shear reinforcement).
        /// </summary>
        [GHProperty(true, "Stirrups")]
        public List<RhinoStirrup> Stirrups { get; set; } = new List<RhinoStirrup>();

        /// <summary>
        /// Tendon bars (pre/post-tensioned reinforcement).
        /// </summary>
        [GHProperty(true, "Tendon bars")]
        public List<RhinoTendonBar> TendonBars { get; set; } = new List<RhinoTendonBar>();

        /// <summary>
        /// Tendon ducts / sheaths.
        /// </summary>
        [GHProperty(true, "Tendon ducts")]
        public List<RhinoTendonDuct> TendonDucts { get; set; } = new List<RhinoTendonDuct>();

        /// <summary>
        /// The property initializers leave Name as "" and every list empty.
        /// </summary>
        public RhinoReinforcement2D()
        {
        }

        /// <summary>
        /// Name stays "". Null arguments become empty lists, and non-null lists are stored by
        /// reference, so later changes by the caller show here.
        /// </summary>
        public RhinoReinforcement2D(
            List<RhinoReinforcedBar> longitudinal,
            List<RhinoStirrup> stirrups,
            List<RhinoTendonBar> tendonBars,
            List<RhinoTendonDuct> tendonDucts)
        {
            Longitudinal = longitudinal ?? new List<RhinoReinforcedBar>();
            Stirrups = stirrups ?? new List<RhinoStirrup>();
            TendonBars = tendonBars ?? new List<RhinoTendonBar>();
            TendonDucts = tendonDucts ?? new List<RhinoTendonDuct>();
        }

        public RhinoReinforcement2D(RhinoReinforcement2D other)
        {
            // A null source gives an empty layout.
            if (other == null)
            {
                Name = string.Empty;
                Longitudinal = new List<RhinoReinforcedBar>();
                Stirrups = new List<RhinoStirrup>();
                TendonBars = new List<RhinoTendonBar>();
                TendonDucts = new List<RhinoTendonDuct>();
                return;
            }

            Name = other.Name;
            // List references are shared, not copied, so adding a bar through either object
            // changes both.
            Longitudinal = other.Longitudinal;
            Stirrups = other.Stirrups;
            TendonBars = other.TendonBars;
            TendonDucts = other.TendonDucts;
        }

        #region IGH_Goo impl

        public bool IsValid => true;

        public string TypeName => "IdeaStatiCaReinforcement2D";

        public string TypeDescription => "IDEAReinforcement2D";

        string IGH_Goo.IsValidWhyNot => IsValid ? string.Empty : "Invalid Reinforcement2D";

        /// <summary>
        /// Replaces the shared lists with new lists holding the same elements. Adding or removing
        /// items in the copy leaves the original untouched, but editing a bar object affects both.
        /// A null list stays null.
        /// </summary>
        public IGH_Goo Duplicate()
        {
            var copy = new RhinoReinforcement2D(this);
            copy.Longitudinal = Longitudinal == null ? null : new List<RhinoReinforcedBar>(Longitudinal);
            copy.Stirrups = Stirrups == null ? null : new List<RhinoStirrup>(Stirrups);
            copy.TendonBars = TendonBars == null ? null : new List<RhinoTendonBar>(TendonBars);
            copy.TendonDucts = TendonDucts == null ? null : new List<RhinoTendonDuct>(TendonDucts);
            return copy;
        }

        public bool CastFrom(object source)
        {
            if (source == null)
                return false;

            if (source is RhinoReinforcement2D rf)
            {
                // The clone shares rf's lists, so afterwards this instance also refers to rf's
                // lists.
                var clone = new RhinoReinforcement2D(rf);
                Name = clone.Name;
                Longitudinal = clone.Longitudinal;
                Stirrups = clone.Stirrups;
                TendonBars = clone.TendonBars;
                TendonDucts = clone.TendonDucts;
                return true;
            }

            if (source is IGH_Goo goo)
            {
                // Unwraps a typed goo holder and recurses on its value.
                if (goo is GH_Goo<RhinoReinforcement2D> typed && typed.Value != null)
                    return CastFrom(typed.Value);

                if (goo.ScriptVariable() is RhinoReinforcement2D rf2)
                    return CastFrom(rf2);
            }

            return false;
        }

        public bool CastTo<Q>(out Q target)
        {
            object result = null;

            // Only this type, or a type it can be assigned to, succeeds; no Open Model target
            // exists here.
            if (typeof(Q).IsAssignableFrom(typeof(RhinoReinforcement2D)))
                result = this;
            else if (typeof(Q).IsAssignableFrom(typeof(object)))
                result = this;

            if (result != null)
            {
                target = (Q)result;
                return true;
            }

            target = default(Q);
            return false;
        }

        public object ScriptVariable()
        {
            // Returns the layout itself because it wraps no Open Model object.
            return this;
        }
        #endregion

        public IGH_GooProxy EmitProxy()
        {
            return null;
        }

        // GH_ISerializable implementations
        public bool Write(GH_IWriter writer)
        {
            return true;
        }

        public bool Read(GH_IReader reader)
        {
            return false;
        }

        public override string ToString()
        {
            // A null list counts as zero. For example, four bars and one stirrup give "Bars=4,
            // Stirrups=1, TendonBars=0, TendonDucts=0".
            var l = Longitudinal?.Count ?? 0;
            var s = Stirrups?.Count ?? 0;
            var tb = TendonBars?.Count ?? 0;
            var td = TendonDucts?.Count ?? 0;

            return $"Reinforcement2D (Name={Name}, Bars={l}, Stirrups={s}, TendonBars={tb}, TendonDucts={td})";
        }
    }
}
