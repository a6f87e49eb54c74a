/*
 * Wraps a ConnectionCheckRes as Grasshopper goo so that one connection's check results can pass
 * along wires. Its name, ids and result lists are exposed as properties. Getters accept a missing
 * Value and return fallbacks, while setters write straight into Value and so need it to be
 * present. Each result list is handed out as fresh per-item wrappers on read, and on write it is
 * unwrapped back into a new list. Duplicate makes its copy through a deep-copy helper, whereas the
 * copy constructor reuses the source's Value.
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
    public class GH_ConnectionCheckRes : GH_Goo<ConnectionCheckRes>
    {
        /// <summary>
        /// Reading yields null when Value is null, but assigning requires a non-null Value.
        /// </summary>
        [GHProperty(true, "")]
        public string Name
        {
            get { return Value?.Name; }
            set { Value.Name = value; }
        }

        /// <summary>
        /// Falls back to Guid.Empty when Value is null, so a missing result reads the same as a
        /// connection whose ConnectionID is Guid.Empty.
        /// </summary>
        public Guid ConnectionGuid
        {
            get { return Value?.ConnectionID ?? Guid.Empty; }
            set { Value.ConnectionID = value; }
        }

        /// <summary>
        /// Returns -1 when Value is null, and the setter needs Value to be non-null.
        /// </summary>
        [GHProperty(true, "")]
        public int Id
        {
            get { return Value?.Id ?? -1; }
            set { Value.Id = value; }
        }

        /// <summary>
        /// Each read builds a new List of new GH_CheckResSummary wrappers around the stored items,
        /// so adding to or removing from the returned list leaves Value unchanged. It returns null
        /// when Value or its list is null. Writing unwraps each item's Value into a fresh list, and
        /// assigning null stores an empty list, so this setter never leaves the list null.
        /// </summary>
        [GHProperty(true, "")]
        public List<GH_CheckResSummary> CheckResSummary
        {
            get { return Value?.CheckResSummary?.ConvertAll(x => new GH_CheckResSummary(x)); }
            set {
                if (value != null)
                    Value.CheckResSummary = value.Select(m => m.Value).ToList();
                else
                    Value.CheckResSummary = new List<CheckResSummary>();
                 }
        }


        /// <summary>
        /// Follows the same pattern as CheckResSummary: new per-item wrappers on read, a freshly
        /// built unwrapped list on write, and an empty list when null is assigned.
        /// </summary>
        [GHProperty(true, "")]
        public List<GH_CheckResPlate> CheckResPlate
        {
            get { return Value?.CheckResPlate?.ConvertAll(x => new GH_CheckResPlate(x)); }
            set { 
                if (value != null)
                    Value.CheckResPlate = value.Select(m => m.Value).ToList();
                else
                    Value.CheckResPlate = new List<CheckResPlate>();
                }
        }

        [GHProperty(true, "")]
        public List<GH_CheckResWeld> CheckResWelds
        {
            get { return Value?.CheckResWeld?.ConvertAll(x => new GH_CheckResWeld(x)); }
            set { 
                if (value != null)
                    Value.CheckResWeld =  value.Select(m => m.Value).ToList();
                else
                    Value.CheckResWeld = new List<CheckResWeld>();
                }
        }

        [GHProperty(true, "")]
        public List<GH_CheckResBolt> CheckResBolts
        {
            get { return Value?.CheckResBolt?.ConvertAll(x => new GH_CheckResBolt(x)); }
            set { 
                if (value != null)
                    Value.CheckResBolt = value.Select(m => m.Value).ToList();
                else
                    Value.CheckResBolt = new List<CheckResBolt>();
                }
        }

        [GHProperty(true, "")]
        public List<GH_CheckResAnchor> CheckResAnchors
        {
            get { return Value?.CheckResAnchor?.ConvertAll(x => new GH_CheckResAnchor(x)); }
            set { 
                if (value != null)
                    Value.CheckResAnchor =  value.Select(m => m.Value).ToList();
                else
                    Value.CheckResAnchor = new List<CheckResAnchor>();
                }
        }

        [GHProperty(true, "")]
        public List<GH_CheckResConcreteBlock> CheckResConcreteBlocks
        {
            get { return Value?.CheckResConcreteBlock?.ConvertAll(x => new GH_CheckResConcreteBlock(x)); }
            set {
                if (value != null)
                    Value.CheckResConcreteBlock = value.Select(m => m.Value).ToList();
                else
                    Value.CheckResConcreteBlock = new List<CheckResConcreteBlock>();
            }
        }

        [GHProperty(true, "")]
        public List<GH_BucklingRes> BucklingResults
        {
            get { return Value?.BucklingResults?.ConvertAll(x => new GH_BucklingRes(x)); }
            set { 
                if (value != null)
                    Value.BucklingResults = value.Select(m => m.Value).ToList();
                else
                    Value.BucklingResults = new List<BucklingRes>();
                }
        }

        /// <summary>
        /// Only a null Value makes this invalid; the contents of the result are not inspected.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                return Value != null;

            }
        }

        public override string TypeName
        {
            get { return "Connection Check Result"; }
        }

        public override string TypeDescription
        {
            get { return "Represents a Connection Check Result"; }
        }

        public GH_ConnectionCheckRes() { }

        public GH_ConnectionCheckRes(ConnectionCheckRes checkRes) : base(checkRes) { }

        /// <summary>
        /// Reuses ghCheckRes.Value as it is; no copy is made here.
        /// </summary>
        public GH_ConnectionCheckRes(GH_ConnectionCheckRes ghCheckRes) : base(ghCheckRes.Value) { }

        /// <summary>
        /// Passes Value to DeepCopyHelper.DeepCopyOfDataContract and wraps what it returns, unlike
        /// the copy constructor, which passes the source's Value on unchanged.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new GH_ConnectionCheckRes(DeepCopyHelper.DeepCopyOfDataContract(Value));
        }

        public override string ToString()
        {
            // With a null Value this renders as Connection Check Result followed by empty
            // parentheses.
            return $"Connection Check Result ({Value?.Name})";
        }

        /// <summary>
        /// Reads nothing from the archive; returning false reports the read as unsuccessful.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        /// <summary>
        /// Writes no fields to the archive, yet returns true.
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
    }
}
