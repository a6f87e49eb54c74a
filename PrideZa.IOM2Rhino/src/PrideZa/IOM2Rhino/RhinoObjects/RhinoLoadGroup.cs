/*
 * Holds a load group's relation, its group type and its four factors, each of which is 1 unless
 * given. A new group wraps a LoadGroupEC, and an imported group reads its values from a LoadGroup.
 * SetIomObject copies the values back field by field.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Loading;
using PrideZa.IOM2Rhino.OpenModelRS;
using System;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    public class RhinoLoadGroup : OpenModelRS.OpenModelObject<SyneLin.OpenModel.Loading.LoadGroup>
    {
        public SyneLin.OpenModel.Loading.Relation Relation;
        public SyneLin.OpenModel.Loading.LoadGroupType LoadGroupType;
        public double GammaQ = 1;
        public double Dzeta = 1;
        public double GammaGinf = 1;
        public double GammaGSup = 1;

        /// <summary>
        /// Leaves every field at its initial value and creates no wrapped object in this
        /// constructor.
        /// </summary>
        public RhinoLoadGroup()
        {

        }

        public RhinoLoadGroup(int id, string name, Relation relation, LoadGroupType type, 
            double gammaQ = 1, double dzeta = 1, double gammaGinf = 1, double gammaGSup = 1): base(name, id)
        {
            _iomObject = new LoadGroupEC();
            Relation = relation;
            LoadGroupType = type;
            GammaQ = gammaQ;
            Dzeta = dzeta;
            GammaGinf = gammaGinf;
            GammaGSup = gammaGSup;
        }

        /// <summary>
        /// Reads the same fields that SetIomObject writes, so an imported group that is written
        /// back keeps its values.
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

        public override void BakeToRhino(Rhino.RhinoDoc doc, RhinoImportOptions options)
        {
            throw new NotImplementedException();
        }

        public override string DefaultPrefix()
        {
            return "LoadGroup";
        }

        public override object Duplicate()
        {
            // Arguments follow the constructor's order of gammaQ, dzeta, gammaGinf, gammaGSup; the
            // copy keeps the same Id.
            return new RhinoLoadGroup(Id, Name, Relation, LoadGroupType, GammaQ, Dzeta, GammaGinf, GammaGSup);
        }
    }
}
