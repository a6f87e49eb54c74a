/*
 * Wraps a load effect as Grasshopper goo with no XML or identity interface. ToString shows the
 * load effect's own text, and Duplicate wraps this wrapper's Value again through the copy
 * constructor.
 */
using Grasshopper.Kernel.Types;
using IdeaParametric.Serialization;

namespace PrideZa.Grasshopper
{
    public class GH_IdeaLoadEffect : GH_Goo<LoadEffect>
    {
        #region constructors
        public GH_IdeaLoadEffect() { }

        public GH_IdeaLoadEffect(LoadEffect loadEffect) : base(loadEffect) { }

        /// <summary>
        /// Here loadEffect is the other goo, and its Value is what gets wrapped.
        /// </summary>
        public GH_IdeaLoadEffect(GH_IdeaLoadEffect loadEffect) : base(loadEffect.Value) { }

        #endregion
        #region goo methodes
        public override string ToString()
        {
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaLoadEffect(this);
        }

        /// <summary>
        /// Always valid; the load effect is never checked.
        /// </summary>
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
                return "IdeaLoadEffect";
            }
        }

        public override string TypeName
        {
            get
            {
                return "IdeaLoadEffect";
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
