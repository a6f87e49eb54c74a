/*
 * Wraps an item cost as Grasshopper goo with no serialization interface. ToString shows the cost
 * object's own text, and Duplicate wraps this wrapper's Value again through the copy constructor.
 */
using Grasshopper.Kernel.Types;
using IdeaParametric.Connection;
using IdeaParametric.Parameters;

namespace PrideZa.Grasshopper
{
    public class GH_IdeaItemCost : GH_Goo<IdeaItemCost>
    {
        #region constructors
        public GH_IdeaItemCost() { }

        public GH_IdeaItemCost(IdeaItemCost itemCost) : base(itemCost) { }

        public GH_IdeaItemCost(GH_IdeaItemCost ghItemCost) : base(ghItemCost.Value) { }

        #endregion

        #region goo methodes
        public override string ToString()
        {
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaItemCost(this);
        }

        /// <summary>
        /// Always valid; the cost's content is never checked.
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
                return "IdeaItemCost";
            }
        }

        /// <summary>
        /// TypeName and TypeDescription share one string, so users see the same label in both
        /// places.
        /// </summary>
        public override string TypeName
        {
            get
            {
                return "IdeaItemCost";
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
