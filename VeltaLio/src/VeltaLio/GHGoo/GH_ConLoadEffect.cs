using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using PrideZa.Api.Connection.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo
{
    /// <summary>
    /// ConLoadEffect class to work with IdeaStatiCa Api c# code.
    /// </summary>
    public class GH_ConLoadEffect : GH_Goo<ConLoadEffect>
    {
        #region ConItem
        [GHProperty(true, "")]
        public string Name
        {
            get
            {
                return Value?.Name;
            }
            set
            {
                Value.Name = value;
            }
        }

        [GHProperty(true, "")]
        public bool Active
        {
            get
            {
                return Value?.Active ?? false;
            }
            set
            {
                Value.Active = value;
            }
        }

        [GHProperty(false, "")]
        public int Id
        {
            get
            {
                return Value?.Id ?? 0;
            }
        }
        #endregion

        #region ConLoadEffect properties
        [GHProperty(true, "")]
        public bool IsPercentage
        {
            get
            {
                return Value?.IsPercentage ?? false;
            }
            set
            {
                Value.IsPercentage = value;
            }
        }

        [GHProperty(true, "")]
        public GH_ConLoadEffectData LoadingData
        {
            get
            {
                return new GH_ConLoadEffectData(new ConLoadEffectData(Value?.MemberLoadings));
            }
            set
            {
                if (value != null)
                    Value.MemberLoadings = value.Value.MemberLoadings;
                else
                    Value.MemberLoadings = new List<ConLoadEffectMemberLoad>();
            }
        }
        #endregion


        /// <summary>
        /// Empty constructor of object
        /// </summary>
        public GH_ConLoadEffect() : base() { }

        /// <summary>
        /// Constructor with load effect object
        /// </summary>
        /// <param name="loadEffect">Load effect object</param>
        public GH_ConLoadEffect(ConLoadEffect loadEffect)
            : base(loadEffect)
        {
        }

        /// <summary>
        /// Clone object constructor
        /// </summary>
        /// <param name="loadEffect">Object to clone</param>
        public GH_ConLoadEffect(GH_ConLoadEffect loadEffect)
            : base(loadEffect.Value) { }

        /// <summary>
        /// Load effect to a string
        /// </summary>
        /// <returns>Load effect string</returns>
        public override string ToString()
        {
            return Value.ToString();
        }

        /// <summary>
        /// Duplicate object
        /// </summary>
        /// <returns>Load effect duplicate</returns>
        public override IGH_Goo Duplicate()
        {
            return new GH_ConLoadEffect(DeepCopyHelper.DeepCopyJson(this.Value));
        }

        /// <summary>
        /// Check, if object is valid
        /// </summary>
        public override bool IsValid
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Get load effect type description
        /// </summary>
        public override string TypeDescription
        {
            get { return "Load Effect of a Connection"; }
        }

        /// <summary>
        /// Get load effect type name
        /// </summary>
        public override string TypeName
        {
            get { return "Load Effect"; }
        }

        #region IO

        /// <summary>
        /// Reading from a file is not supported
        /// </summary>
        /// <param name="reader">Reader</param>
        /// <returns>Result</returns>
        public override bool Read(GH_IReader reader)
        {
            return false;
        }

        /// <summary>
        /// Nothing is written to a file
        /// </summary>
        /// <param name="writer">Writer</param>
        /// <returns>Result</returns>
        public override bool Write(GH_IWriter writer)
        {
            return true;
        }
        #endregion
    }

}
