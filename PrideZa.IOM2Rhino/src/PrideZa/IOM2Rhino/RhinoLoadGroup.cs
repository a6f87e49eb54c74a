/*
 * Wraps OpenModel load groups, load cases and load combinations as Rhino-side objects. Each class
 * keeps its data in its own fields, and SetIomObject copies those fields into the held IOM object.
 * A load case points at a RhinoLoadGroup. A combination holds items whose ILoading is either a
 * load case or another combination, and each item becomes a ReferenceElement when SetIomObject
 * runs. Duplicate rebuilds each object through its value constructor.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Loading;
using System;
using System.Collections.Generic;

namespace PrideZa.IOM2Rhino
{
    public class RhinoLoadGroup : OpenModelObject<LoadGroup>
    {
        #region Fields

        public Relation Relation;
        public LoadGroupType LoadGroupType;
        /// <summary>
        /// The factors default to 1 whenever the caller does not supply them.
        /// </summary>
        public double GammaQ = 1;
        public double Dzeta = 1;
        public double GammaGinf = 1;
        public double GammaGSup = 1;

        #endregion

        #region Constructors
        public RhinoLoadGroup()
        {

        }

        public RhinoLoadGroup(int id, string name, Relation relation, LoadGroupType type, double gammaQ = 1, double dzeta = 1, double gammaGinf = 1, double gammaGSup = 1) : base(name, id)
        {
            // Starts with an empty LoadGroupEC. Its Id, Name and factors are filled only when
            // SetIomObject runs.
            _iomObject = new LoadGroupEC();
            Relation = relation;
            LoadGroupType = type;
            GammaQ = gammaQ;
            Dzeta = dzeta;
            GammaGinf = gammaGinf;
            GammaGSup = gammaGSup;
        }
        /// <summary>
        /// Keeps the passed group as the IOM object and copies its fields, so later edits to these
        /// fields reach it only through SetIomObject.
        /// </summary>
        public RhinoLoadGroup(LoadGroup loadgroup) : base(loadgroup, loadgroup.Name)
        {
            Relation = loadgroup.Relation;
            LoadGroupType = loadgroup.GroupType;
            GammaQ = loadgroup.GammaQ;
            GammaGinf = loadgroup.GammaGInf;
            GammaGSup = loadgroup.GammaGSup;
            Dzeta = loadgroup.Dzeta;
        }
        #endregion

        #region Methods

        internal override void SetIomObject()
        {
            _iomObject.Id = Id;
            _iomObject.Name = Name;
            _iomObject.GroupType = LoadGroupType;
            _iomObject.Relation = Relation;
            _iomObject.GammaQ = GammaQ;
            _iomObject.Dzeta = Dzeta;
            _iomObject.GammaGInf = GammaGinf;
            _iomObject.GammaGSup = GammaGSup;
        }

        public override string DefaultPrefix()
        {
            return "LoadGroup";
        }

        /// <summary>
        /// The copy gets its own new LoadGroupEC rather than this group's IOM object.
        /// </summary>
        public override object Duplicate()
        {
            return new RhinoLoadGroup(Id, Name, Relation, LoadGroupType, GammaQ, Dzeta, GammaGinf, GammaGSup);
        }
        #endregion
    }


    public class RhinoLoadCase : OpenModelObject<LoadCase>, ILoading
    {
        /// <summary>
        /// Held by reference, not copied, so several cases can share one group. SetIomObject reads
        /// LoadGroup.IomObject, so this must be set before that call.
        /// </summary>
        public RhinoLoadGroup LoadGroup; // reference
        public LoadCaseType LoadCaseType;
        /// <summary>
        /// Built anew on each read from the current Id, so it follows later Id changes.
        /// </summary>
        public ReferenceElement ReferenceElement => new ReferenceElement() { TypeName = "LoadCase", Id = Id };
        public LoadCaseSubType LoadCaseSubType = LoadCaseSubType.PermanentPrestress;
        public VariableType VariableType = VariableType.Other;
        public string Description = "";
        // id, name, load group, load case type, load case subtype, isVariable

        public RhinoLoadCase(LoadCase loadCase, RhinoLoadGroup loadGroup) : base(loadCase, loadCase.Name)
        {
            LoadGroup = loadGroup;
            LoadCaseType = loadCase.LoadType;
            LoadCaseSubType = loadCase.Type;
            VariableType = loadCase.Variable;
            Description = loadCase.Description;
        }
        public RhinoLoadCase(int id, string name, RhinoLoadGroup loadGroup, LoadCaseType type, LoadCaseSubType subType, VariableType variableType, string description) : base(name, id)
        {
            _iomObject = new LoadCase();
            LoadGroup = loadGroup;
            LoadCaseType = type;
            LoadCaseSubType = subType;
            VariableType = variableType;
            Description = description;
        }

        internal override void SetIomObject()
        {
            _iomObject.Id = Id;
            _iomObject.Name = Name;
            // A group built from values carries its Id and Name in its IOM object only after the
            // group's own SetIomObject has run, so that call should come first.
            _iomObject.LoadGroup = new ReferenceElement(LoadGroup.IomObject);
            _iomObject.LoadType = LoadCaseType;
            _iomObject.Type = LoadCaseSubType;
            _iomObject.Variable = VariableType;
            _iomObject.Description = Description;
        }

        public override string DefaultPrefix()
        {
            return "LoadCase";
        }

        public override object Duplicate()
        {
            // The duplicate shares the same RhinoLoadGroup instance.
            return new RhinoLoadCase(Id, Name, LoadGroup, LoadCaseType, LoadCaseSubType, VariableType, Description);
        }
    }
    public class RhinoLoadCombination : OpenModelObject<CombiInput>, ILoading
    {
        public ReferenceElement ReferenceElement => new ReferenceElement() { TypeName = "LoadCombi", Id = Id };
        public List<RhinoLoadCombinationItem> Items = new List<RhinoLoadCombinationItem>();
        public string Description = "";
        public RhinoLoadCombination(CombiInput loadCombo, List<RhinoLoadCombinationItem> comboItems) : base(loadCombo, loadCombo.Name)
        {
            // The item list is stored as given, not copied, so the caller's list and this object
            // share entries.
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
            List<CombiItem> combiItems = new List<CombiItem>();
            for (int i = 0; i < Items.Count; i++)
            {
                RhinoLoadCombinationItem itemIom = Items[i];
                // Item Ids come from the position in Items, not from RhinoLoadCombinationItem.Id.
                // For example, three items get Ids 0, 1 and 2.
                CombiItem item = new CombiItem
                {
                    Id = i,
                    Coeff = itemIom.Coeff
                };
                // Any loading that is not a RhinoLoadCase, such as a nested RhinoLoadCombination,
                // is stored as Combination. A null Loading reaches the else branch and throws when
                // ReferenceElement is read.
                if (itemIom.Loading is RhinoLoadCase)
                    item.LoadCase = itemIom.Loading.ReferenceElement;
                else
                    item.Combination = itemIom.Loading.ReferenceElement;

                combiItems.Add(item);
            }
            _iomObject.Items = combiItems;
            _iomObject.Description = Description;
        }

        public override string DefaultPrefix()
        {
            return "LoadCombination";
        }

        public override object Duplicate()
        {
            // The duplicate shares the same Items list and item objects.
            return new RhinoLoadCombination(Id, Name, Items, Description);
        }
    }

    /// <summary>
    /// One entry in a combination: a load case or combination plus its coefficient, which defaults
    /// to 1. Id is not read by SetIomObject.
    /// </summary>
    public class RhinoLoadCombinationItem
    {
        public int Id = 0;
        public ILoading Loading { get; set; }
        public double Coeff = 1;

        public RhinoLoadCombinationItem() { }
        public RhinoLoadCombinationItem(ILoading loading, double coeff)
        {
            Loading = loading;
            Coeff = coeff;
        }
    }
}
