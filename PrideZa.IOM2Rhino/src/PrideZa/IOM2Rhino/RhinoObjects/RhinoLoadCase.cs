/*
 * Holds a load case with its load group, type, subtype, variable type and description. It is built
 * either from an imported LoadCase or from explicit values. SetIomObject copies these values into
 * the wrapped LoadCase and links the group through a reference to its IOM object. As an ILoading,
 * it exposes a reference that load combinations use to point at it.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Loading;
using PrideZa.IOM2Rhino.Factories;
using PrideZa.IOM2Rhino.Interfaces;
using PrideZa.IOM2Rhino.OpenModelRS;
using PrideZa.IOM2Rhino.RhinoObjects;
using System;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    public class RhinoLoadCase : OpenModelRS.OpenModelObject<SyneLin.OpenModel.Loading.LoadCase>, ILoading
    {
        /// <summary>
        /// A new reference is built on each read, so it carries the current Id and not the one set
        /// at construction.
        /// </summary>
        public SyneLin.OpenModel.ReferenceElement ReferenceElement
        {
            get
            {
                return new SyneLin.OpenModel.ReferenceElement()
                {
                    TypeName = "LoadCase",
                    Id = this.Id
                };
            }
        }
        public RhinoLoadGroup LoadGroup;
        public SyneLin.OpenModel.Loading.LoadCaseType LoadCaseType;
        /// <summary>
        /// Both constructors overwrite these initial values.
        /// </summary>
        public SyneLin.OpenModel.Loading.LoadCaseSubType LoadCaseSubType = (SyneLin.OpenModel.Loading.LoadCaseSubType)1;
        public SyneLin.OpenModel.Loading.VariableType VariableType = (SyneLin.OpenModel.Loading.VariableType)3;
        public string Description = "";

        public RhinoLoadCase(LoadCase loadCase, RhinoLoadGroup loadGroup) : base(loadCase, loadCase.Name)
        {
            LoadGroup = loadGroup;
            LoadCaseType = loadCase.LoadType;
            LoadCaseSubType = loadCase.Type;
            VariableType = loadCase.Variable;
            Description = loadCase.Description;
        }

        public RhinoLoadCase(int id, string name, RhinoLoadGroup loadGroup, LoadCaseType type, LoadCaseSubType subType, VariableType variableType, 
            string description) : base(name, id)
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
            // LoadGroup must be set, since its IOM object supplies the group reference.
            _iomObject.LoadGroup = new SyneLin.OpenModel.ReferenceElement(LoadGroup.IomObject);
            _iomObject.LoadType = LoadCaseType;
            _iomObject.Type = LoadCaseSubType;
            _iomObject.Variable = VariableType;
            _iomObject.Description = Description;
        }

        public override void BakeToRhino(Rhino.RhinoDoc doc, RhinoImportOptions options)
        {
            throw new NotImplementedException();
        }

        public override string DefaultPrefix()
        {
            return "LoadCase";
        }

        public override object Duplicate()
        {
            // The copy keeps the same Id, refers to the same load group object, and wraps a new,
            // empty LoadCase to fill.
            return new RhinoLoadCase(Id, Name, LoadGroup, LoadCaseType, LoadCaseSubType, VariableType, Description);
        }
    }
}
