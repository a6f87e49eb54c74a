using System.Collections.Generic;
using System.Linq;
using PrideZa.Api.Connection.Model;
using VeltaLio.GHGoo;

namespace VeltaLio.GHGoo
{
    /// <summary>
    /// Represents a Grasshopper goo type for a connection load
    /// which corresponds to the <see cref="ConLoadEffect"/> class.
    /// </summary>
    public class GH_ConLoadEffect : Grasshopper.Kernel.Types.GH_Goo<ConLoadEffect>
    {
        #region Properties
        /// <summary>
        /// Gets or sets the name of the connection load.
        /// </summary>
        [GHProperty(true)]
        public string Name
        {
            get { return Value?.Name; }
            set { Value.Name = value; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether the connection load is to be calculated.
        /// True for each load that should be calculated in the connection.
        /// True for one load and false for others is typical setting of the variations to get the
        /// different load effects from one IdeaConnection request.
        /// </summary>
        [GHProperty(true)]
        public bool Active
        {
            get { return Value?.Active ?? false; }
            set { Value.Active = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the loading data are in percents of each other.
        /// </summary>
        [GHProperty(true)]
        public bool IsPercentage
        {
            get { return Value?.IsPercentage ?? false; }
            set { Value.IsPercentage = value; }
        }
        /// <summary>
        /// Gets or sets the geometrical loading data of each member.
        /// </summary>
        [GHProperty(true)]
        public GH_ConLoadEffectData LoadingData
        {
            get 
            { 
                // A null Value yields data whose MemberLoadings is null, so readers of the
                // returned wrapper must expect a null list.
                return new GH_ConLoadEffectData(new ConLoadEffectData(Value?.MemberLoadings)); 
            }

            set 
            {
                if (value != null)
                {
                    // Shares the list instance with the given data rather than copying it, so
                    // later edits through either object affect both.
                    Value.MemberLoadings = value.Value.MemberLoadings;
                }
                else
                {
                    // A null input clears the loadings to an empty list instead of leaving the
                    // previous ones in place.
                    Value.MemberLoadings = new List<ConLoadEffectMemberLoad>();
                }
            }
        }
        /// <summary>
        /// Gets the identifier of connection load. It has to be unique within connection.
        /// </summary>
        [GHProperty]
        public int Id
        {
            // Read-only here; 0 is returned when no load effect is wrapped, so it cannot tell an
            // empty goo from a real Id of 0.
            get { return Value?.Id ?? 0; }
        }
        #endregion Properties

        #region Constructors

        public GH_ConLoadEffect()
        {
        }

        public GH_ConLoadEffect(ConLoadEffect loadEffect) : base(loadEffect)
        {
        }

        public GH_ConLoadEffect(GH_ConLoadEffect loadEffect) : base(loadEffect.Value)
        {
        }

        #endregion Constructors

        #region Methods
        public override string ToString()
        {
            return Value?.ToString() ?? "Null";
        }

        public override Grasshopper.Kernel.Types.IGH_Goo Duplicate()
        {
            // Duplicate goes through a JSON deep copy so the copy's member loadings do not share
            // instances with this one.
            return new GH_ConLoadEffect(Tools.DeepCopyHelper.DeepCopyJson(Value));
        }

        #endregion Methods

        public override bool IsValid => Value != null;

        public override string TypeDescription => "Load Effect of a Connection";

        public override string TypeName => "Load Effect";

        /// <summary>
        /// Nothing is restored from a file, so this goo does not survive saving and reopening a
        /// definition.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        /// <summary>
        /// Reports success without writing any data.
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
    }
}
