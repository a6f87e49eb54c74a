/*
 * Holds a load combination as an ordered list of items, each pairing a load case or another
 * combination with a coefficient. SetIomObject turns the items into CombiItems, numbers them by
 * position, and routes each reference to either the load-case slot or the combination slot. A
 * newly created combination wraps a CombiInputEC.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Loading;
using PrideZa.IOM2Rhino.OpenModelRS;
using System.Collections.Generic;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    public class RhinoLoadCombination : OpenModelRS.OpenModelObject<SyneLin.OpenModel.Loading.CombiInput>, Interfaces.ILoading
    {
        /// <summary>
        /// Built fresh on each read with the current Id, under the type name "LoadCombi".
        /// </summary>
        public SyneLin.OpenModel.ReferenceElement ReferenceElement
        {
            get
            {
                return new SyneLin.OpenModel.ReferenceElement()
                {
                    TypeName = "LoadCombi",
                    Id = this.Id
                };
            }
        }

        public List<RhinoLoadCombinationItem> Items = new List<RhinoLoadCombinationItem>();
        public string Description = "";

        public RhinoLoadCombination(CombiInput loadCombo, List<RhinoLoadCombinationItem> comboItems) : base(loadCombo, loadCombo.Name)
        {
            Items = comboItems;
            Description = loadCombo.Description;
        }

        public RhinoLoadCombination(int id, string name, List<RhinoLoadCombinationItem> items, string description) : base(name, id)
        {
            _iomObject = new CombiInputEC();
            Items = items;
            Description = description;
        }

        internal override void SetIomObject()
        {
            _iomObject.Id = Id;
            _iomObject.Name = Name;

            _iomObject.Items = new List<CombiItem>();

            var items = new List<CombiItem>();
            // Item Ids come from each item's position in Items, not from the item's own Id. For
            // example, Items [case A with 1.35, combination B with 1.5] give CombiItem 0 with A's
            // reference in LoadCase and coefficient 1.35, and CombiItem 1 with B's reference in
            // Combination and coefficient 1.5.
            for (int i = 0; i < Items.Count; i++)
            {
                var currentItem = Items[i];

                var cItem = new CombiItem()
                {
                    Id = i,
                    Coeff = currentItem.Coeff
                };

                // Only a RhinoLoadCase fills the LoadCase slot; any other ILoading is written as a
                // combination.
                if (currentItem.Loading is RhinoLoadCase)
                {
                    cItem.LoadCase = currentItem.Loading.ReferenceElement;
                }
                else
                {
                    cItem.Combination = currentItem.Loading.ReferenceElement;
                }

                items.Add(cItem);
            }

            _iomObject.Items = items;

            _iomObject.Description = Description;
        }
        public override void BakeToRhino(Rhino.RhinoDoc doc, RhinoImportOptions options)
        {
            throw new System.NotImplementedException();
        }

        public override string DefaultPrefix()
        {
            return "LoadCombination";
        }

        public override object Duplicate()
        {
            // The copy is given the same Items list object, so changes to that list show in both
            // combinations.
            return new RhinoLoadCombination(Id, Name, Items, Description);
        }
    }
}
