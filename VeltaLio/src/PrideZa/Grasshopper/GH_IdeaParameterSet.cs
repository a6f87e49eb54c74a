/*
 * Wraps a parameter set as Grasshopper goo. It offers no XML output, and its text form is the
 * set's own ToString.
 */
using Grasshopper.Kernel.Types;
using IdeaParametric.Parameters;

namespace PrideZa.Grasshopper
{
    public class GH_IdeaParameterSet : GH_Goo<ParameterSet>
    {
        #region constructors
        public GH_IdeaParameterSet()
        { }

        public GH_IdeaParameterSet(ParameterSet parameter) : base(parameter)
        { }

        /// <summary>
        /// This copy constructor keeps the other wrapper's Value, but Duplicate does not use it.
        /// </summary>
        public GH_IdeaParameterSet(GH_IdeaParameterSet ghParam)
            : base(ghParam.Value)
        { }


        #endregion

        #region goo methodes
        public override string ToString()
        {
            return Value.ToString();
        }

        /// <summary>
        /// Unlike the other wrappers, Duplicate asks the parameter set for its own duplicate and
        /// wraps that. The new goo holds whatever Value.Duplicate returns instead of this wrapper's
        /// Value.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaParameterSet(Value.Duplicate());
        }

        public override bool IsValid
        {
            get
            {
                return true;
            }
        }

        public override string TypeDescription
        {
            get
            {
                return "IdeaParamSet";
            }
        }

        public override string TypeName
        {
            get
            {
                return "IdeaParamSet";
            }
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }

        #endregion

    }
}
