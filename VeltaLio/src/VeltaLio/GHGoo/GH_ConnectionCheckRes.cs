/*
 * Wraps a ConnectionCheckRes for Grasshopper, exposing its name, connection id, numeric id and
 * seven result lists (summary, plate, weld, bolt, anchor, concrete block and buckling). Each list
 * property converts between the model's lists and lists of matching GH_ wrappers: reading wraps
 * every element in a freshly built list, and writing unwraps each wrapper's Value into a new model
 * list. Scalar getters fall back to null, Guid.Empty or -1 when nothing is wrapped, while every
 * setter writes through Value and needs it to be set. Duplicate uses
 * DeepCopyHelper.DeepCopyOfDataContract rather than the JSON helper used by GH_ConOperation and
 * GH_ConProject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel.Connection;
using VeltaLio.GHGoo.Tools;


namespace VeltaLio.GHGoo
{
    /// <summary>
    /// Grasshopper wrapper around <see cref="ConnectionCheckRes"/>
    /// </summary>
    public class GH_ConnectionCheckRes : GH_Goo<ConnectionCheckRes>
    {
        [GHProperty(true)]
        public string Name
        {
#nullable enable
            get
            {
                return Value?.Name;
            }
            set
            {
                // The ! operator only silences the nullable warning. At run time an empty wrapper
                // still throws NullReferenceException here.
                Value!.Name = value;
            }
#nullable disable
        }

        /// <summary>
        /// Unlike the neighbouring properties, this one carries no GHProperty attribute. With no
        /// value it reads as Guid.Empty.
        /// </summary>
        public Guid ConnectionGuid
        {
#nullable enable
            get
            {
                return (Value?.ConnectionID) ?? Guid.Empty;
            }
            set
            {
                Value!.ConnectionID = value;
            }
#nullable disable
        }

        [GHProperty(true)]
        public int Id
        {
#nullable enable
            get
            {
                return (Value?.Id) ?? -1;
            }
            set
            {
                Value!.Id = value;
            }
#nullable disable
        }

        /// <summary>
        /// Summary of the check result
        /// </summary>
        [GHProperty(true)]
        public List<GH_CheckResSummary> CheckResSummary
        {
#nullable enable
            // Returns null, not an empty list, when Value or its CheckResSummary is null.
            // Otherwise it returns a new list of wrappers, so changes to the list itself reach
            // Value only when the property is assigned back.
            get
            {
                return (Value?.CheckResSummary?.ConvertAll((m) => new GH_CheckResSummary(m)));
            }
            set
            {
                // Assigning null stores an empty list, so after a null assignment the getter
                // returns an empty list instead of null. Example: setting a list of 3 wrappers
                // stores a new 3-element list of their Value objects.
                if (value != null)
                    Value!.CheckResSummary = value.Select(m => m.Value).ToList();
                else
                    Value!.CheckResSummary = new List<CheckResSummary>();
            }
#nullable disable
        }

        /// <summary>
        /// List of summary for plate check
        /// </summary>
        [GHProperty(true)]
        public List<GH_CheckResPlate> CheckResPlate
        {
#nullable enable
            get
            {
                return (Value?.CheckResPlate?.ConvertAll((m) => new GH_CheckResPlate(m)));
            }
            set
            {
                // A null element in the assigned list throws inside the Select, because m.Value is
                // read from each element.
                if (value != null)
                    Value!.CheckResPlate = value.Select(m => m.Value).ToList();
                else
                    Value!.CheckResPlate = new List<CheckResPlate>();
            }
#nullable disable
        }

        /// <summary>
        /// List of summary for weld check
        /// </summary>
        [GHProperty(true)]
        public List<GH_CheckResWeld> CheckResWelds
        {
#nullable enable
            // The plural property name maps onto the model's singular CheckResWeld list; the bolt,
            // anchor and concrete block properties follow the same pattern.
            get
            {
                return (Value?.CheckResWeld?.ConvertAll((m) => new GH_CheckResWeld(m)));
            }
            set
            {
                if (value != null)
                    Value!.CheckResWeld = value.Select(m => m.Value).ToList();
                else
                    Value!.CheckResWeld = new List<CheckResWeld>();
            }
#nullable disable
        }

        /// <summary>
        /// List of summary for bolt check
        /// </summary>
        [GHProperty(true)]
        public List<GH_CheckResBolt> CheckResBolts
        {
#nullable enable
            get
            {
                return (Value?.CheckResBolt?.ConvertAll((m) => new GH_CheckResBolt(m)));
            }
            set
            {
                if (value != null)
                    Value!.CheckResBolt = value.Select(m => m.Value).ToList();
                else
                    Value!.CheckResBolt = new List<CheckResBolt>();
            }
#nullable disable
        }

        /// <summary>
        /// List of summary for anchors check
        /// </summary>
        [GHProperty(true)]
        public List<GH_CheckResAnchor> CheckResAnchors
        {
#nullable enable
            get
            {
                return (Value?.CheckResAnchor?.ConvertAll((m) => new GH_CheckResAnchor(m)));
            }
            set
            {
                if (value != null)
                    Value!.CheckResAnchor = value.Select(m => m.Value).ToList();
                else
                    Value!.CheckResAnchor = new List<CheckResAnchor>();
            }
#nullable disable
        }

        /// <summary>
        /// List of summary for concrete block check
        /// </summary>
        [GHProperty(true)]
        public List<GH_CheckResConcreteBlock> CheckResConcreteBlocks
        {
#nullable enable
            get
            {
                return (Value?.CheckResConcreteBlock?.ConvertAll((m) => new GH_CheckResConcreteBlock(m)));
            }
            set
            {
                if (value != null)
                    Value!.CheckResConcreteBlock = value.Select(m => m.Value).ToList();
                else
                    Value!.CheckResConcreteBlock = new List<CheckResConcreteBlock>();
            }
#nullable disable
        }

        /// <summary>
        /// List with buckling results
        /// </summary>
        [GHProperty(true)]
        public List<GH_BucklingRes> BucklingResults
        {
#nullable enable
            get
            {
                return (Value?.BucklingResults?.ConvertAll((m) => new GH_BucklingRes(m)));
            }
            set
            {
                if (value != null)
                    Value!.BucklingResults = value.Select(m => m.Value).ToList();
                else
                    Value!.BucklingResults = new List<BucklingRes>();
            }
#nullable disable
        }

        /// <summary>
        /// Only a null Value makes the wrapper invalid; empty result lists still count as valid.
        /// </summary>
        public override bool IsValid => Value != null;

        public override string TypeName => "Connection Check Result";

        public override string TypeDescription => "Represents a Connection Check Result";

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="GH_ConnectionCheckRes"/> class.
        /// Default constructor
        /// </summary>
        public GH_ConnectionCheckRes()
        {
        }
        public GH_ConnectionCheckRes(ConnectionCheckRes checkRes) : base(checkRes)
        {
        }
        public GH_ConnectionCheckRes(GH_ConnectionCheckRes ghCheckRes) : base(ghCheckRes.Value)
        { }
        #endregion

        /// <summary>
        /// The duplicate holds the object returned by DeepCopyHelper.DeepCopyOfDataContract(Value).
        /// </summary>
        public override IGH_Goo Duplicate() => new GH_ConnectionCheckRes(DeepCopyHelper.DeepCopyOfDataContract(Value));
        /// <summary>
        /// With a null value or a null name this prints Connection Check Result ().
        /// </summary>
        public override string ToString() => $"Connection Check Result ({Value?.Name})";

        /// <summary>
        /// Nothing is read from or written to the Grasshopper archive. Write reports success
        /// without storing data, and Read reports failure.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
                      
        }
    }
}
