/*
 * Wraps an IdeaParameter for Grasshopper with Expression as its only editable property; the other
 * properties pass values of the wrapped parameter through. Setting a different expression marks
 * the wrapper dirty, and GetParameterUpdate packs the current Key and Expression into an
 * IdeaParameterUpdate. Property getters read Value without a null check, so they need a wrapped
 * parameter.
 */
using Grasshopper.Kernel.Types;
using PrideZa.Api.Connection.Model;
using VeltaLio.GHGoo.Tools;
using RMA = SyneLin.OpenModel;
using SyneLin.OpenModel.Result;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Geometry3D;


namespace VeltaLio.GHGoo
{
    /// <summary>
    /// Represents a Grasshopper goo type for a connection parameter
    /// which corresponds to the <see cref="IdeaParameter"/> class.
    /// </summary>
    /// 
    public class GH_IdeaParameter : GH_Goo<IdeaParameter>
    {
        /// <summary>
        /// Starts false and is set only by the Expression setter. Nothing in this class resets it,
        /// so once set it stays true for this wrapper.
        /// </summary>
        private bool _isDirty = false;

        #region Properties
        /// <summary>
        /// The expression of the parameter (algebraic expression to calculate a value).
        /// </summary>
        [GHProperty(true)]
        public string Expression
        {
            get { return Value.Expression; }

            set
            {
                // Assigning the same text does not mark the parameter dirty. Example: "a+1" to
                // "a+1" leaves IsDirty false, while "a+1" to "a+2" sets it true.
                if (Value.Expression != value)
                {
                    Value.Expression = value;
                    _isDirty = true;
                }
            }
        }

        /// <summary>
        /// Unique identifier of the connection parameter.
        /// </summary>
        [GHProperty]
        public string Key
        {
            get { return Value.Key; }
        }

        /// <summary>
        /// The parameter value, the real calculated value.
        /// </summary>
        [GHProperty]
        public object ValueData
        {
            get { return Value.Value; }
        }

        [GHProperty]
        public string Unit
        {
            get { return Value.Unit; }
        }

        [GHProperty]
        public string ParameterType
        {
            get { return Value.ParameterType; }
        }

        [GHProperty]
        public string ValidationExpression
        {
            // Reads through ParameterValidation, so that object must be present on the wrapped
            // parameter.
            get { return this.Value.ParameterValidation.ValidationExpression; }
        }

        [GHProperty]
        public string Description
        {
            get { return Value.Description; }
        }

        [GHProperty]
        public string ValidationStatus
        {
            get { return Value.ValidationStatus; }
        }

        [GHProperty]
        public bool? IsVisible
        {
            get { return Value.IsVisible; }
        }
        #endregion Properties

        #region Methods
        /// <summary>
        /// Built from the current Key and Expression whether or not IsDirty is true; this method
        /// does not check the flag.
        /// </summary>
        public IdeaParameterUpdate GetParameterUpdate()
        {
            return new IdeaParameterUpdate()
            {
                Key = this.Key,
                Expression = this.Expression
            };
        }
        public bool IsDirty
        {
            get { return _isDirty; }
        }
        #endregion Methods

        #region Constructors
        public GH_IdeaParameter() { }
        public GH_IdeaParameter(IdeaParameter param) : base(param)
        {
        }
        public GH_IdeaParameter(GH_IdeaParameter ghParam) : base(ghParam.Value)
        {
        }

        public override string ToString()
        {
            // Example: Key "h" and Expression "2*a" give "Parameter: h= 2*a".
            return "Parameter: " + Value.Key + "= " + Value.Expression;
        }

        public override IGH_Goo Duplicate()
        {
            // The new wrapper gets its own _isDirty, which starts false whatever the source's flag
            // was.
            return new GH_IdeaParameter(DeepCopyHelper.DeepCopyJson(Value));
        }

        #endregion Constructors
        public override bool IsValid => this.Value != null;
        public override string TypeDescription => "Connection Parameter";

        public override string TypeName => "Parameter";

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
