using Grasshopper.Kernel.Types;
using PrideZa.Api.Connection.Model;
using VeltaLio.Grasshopper;
using VeltaLio.GHGoo.Tools;
using Grasshopper;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaParameter : GH_Goo<IdeaParameter>
    {
        /// <summary>
        /// Gets or sets the expression used for the parameter. The expression supports simple arithmetics and functions. Results is always a double number. Number format is decimal point.
        /// </summary>
        [GHPropertyAttribute(isEditable: true)]
        public string Expression { get => Value.Expression; set { if (Value.Expression != value) { Value.Expression = value; _isDirty = true; } } }

        /// <summary>
        /// The unique key of the parameter.
        /// </summary>
        [GHPropertyAttribute]
        public string Key { get => Value.Key; }

        /// <summary>
        /// The value of the parameter. This is read-only. To change paraemter value you have to update the Expression.
        /// </summary>
        [GHPropertyAttribute]
        public object ValueData { get => Value.Value; }

        /// <summary>
        /// The unit of the value in ENG format. Eg. m, °C, kg/m3 etc. It supports prefix too, for example km, °K, MN. Units are case sensitive! For more information therefere see documentation.
        /// </summary>
        [GHPropertyAttribute]
        public string Unit { get => Value.Unit; }

        /// <summary>
        /// The type of the value. Can be eighter double or boolean.
        /// </summary>
        [GHPropertyAttribute]
        public string ParameterType { get => Value.ParameterType; }

        /// <summary>
        /// Al the input parameters can have additional validation expression that defines the range where <see cref="Expression"/> and parameters value are valid. The result of the validation expression is always boolean value.
        /// </summary>
        [GHPropertyAttribute]
        public string ValidationExpression { get => Value.ValidationExpression; }

        /// <summary>
        /// Optional description of the parameter.
        /// </summary>
        [GHPropertyAttribute]
        public string Description { get => Value.Description; }

        /// <summary>
        /// Show's if the Expression result is valid compared to the <see cref="ValidationExpression"/>. When the value of the parameter has changed, you need to recalculate to refresh validation information.
        /// </summary>
        [GHPropertyAttribute]
        public string ValidationStatus { get => Value.ValidationStatus; }

        /// <summary>
        /// If the parameter isnt't visible in IDEA StatiCa graphical user interface, user can't set the value
        /// </summary>
        [GHPropertyAttribute]
        public bool? IsVisible { get => Value.IsVisible; }

        /// <summary>
        /// Get the parameter update object
        /// </summary>
        /// <returns></returns>
        internal IdeaParameterUpdate GetParameterUpdate() =>
            new IdeaParameterUpdate() { Key = this.Key, Expression = this.Expression };

        /// <summary>
        /// Determines if the <see cref="Expression"/> was modified.
        /// </summary>
        public bool IsDirty { get => _isDirty; }
        bool _isDirty = false;

        #region constructors

        public GH_IdeaParameter() : base() { }
        public GH_IdeaParameter(IdeaParameter param) : base(param) { }
        public GH_IdeaParameter(GH_IdeaParameter ghParam) : base(ghParam.Value) { }

        #endregion constructors

        #region methods

        public override string ToString()
        {
            return $"Parameter: {Value.Key}= {Value.Expression}";
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaParameter(Value.DeepCopyJson());
        }

        #endregion methods

        #region interface
        public override bool IsValid
        {
            get { return Value != null; }
        }

        public override string TypeDescription
        {
            get { return "Connection Parameter"; }
        }

        public override string TypeName
        {
            get { return "Parameter"; }
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
        #endregion interface
    }
}
