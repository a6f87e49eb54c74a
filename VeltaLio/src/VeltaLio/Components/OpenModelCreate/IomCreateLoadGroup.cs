/*
 * Builds a load group from a name, two enum choices and four numeric factors, and outputs it
 * wrapped for Grasshopper. The relation and group-type inputs are integers whose names and values
 * come from the Relation and LoadGroupType enums. SolveInstance casts them back to those enums
 * before it builds the group.
 */
using Grasshopper.Kernel;
using PrideZa.Grasshopper;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo;
using System;
using System.Linq;

using SyneLin.OpenModel.Loading;

namespace VeltaLio.Components.OpenModelCreate
{
    public class IomCreateLoadGroup : GH_Component
    {

        public IomCreateLoadGroup()
          : base("Create Load Group (IOM)", "LoadGroup", "Create a Load Group. Load Groups can be used to Generate Enveloped Load Combinations",
              "IDEA StatiCa", "  Open Model Create")
        {
        }

        public override GH_Exposure Exposure => GH_Exposure.tertiary;

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddTextParameter("Name", "N", "Name of Load Group", GH_ParamAccess.item);

            // ListEnums returns this parameter's description and fills the name and value arrays
            // that the next line attaches. The default is the integer value of Relation.Single.
            pManager.AddIntegerParameter("Relation", "R",Tools.ListEnums(typeof(Relation), out string[] nRel,out int[] vRel), GH_ParamAccess.item, (int)Relation.Single);
            // pManager[1] is the parameter just added, so these indices must follow the
            // registration order if inputs are moved.
            pManager[1].AddNamedValuesFromEnum(nRel,vRel);

            pManager.AddIntegerParameter("GroupType", "T",Tools.ListEnums(typeof(LoadGroupType),out string[] nLGType,out int[] vLGType), GH_ParamAccess.item, (int)LoadGroupType.Permanent);
            pManager[2].AddNamedValuesFromEnum(nLGType,vLGType);

            // The four factors all default to 1.0 and are passed to the group in this order.
            pManager.AddNumberParameter("GammaQ", "Q", "GammaQ", GH_ParamAccess.item, 1.0);
            pManager.AddNumberParameter("Dzeta", "Dz", "Dzeta", GH_ParamAccess.item, 1.0);
            pManager.AddNumberParameter("GammaGInf", "GInf", "GammaQ", GH_ParamAccess.item, 1.0);
            pManager.AddNumberParameter("GammaGSup", "GSup", "GammaQ", GH_ParamAccess.item, 1.0);

        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Load Group", "G", "Created Load Group (IOM)", GH_ParamAccess.item);
        }


        protected override void SolveInstance(IGH_DataAccess DA)
        {
            string name = "";

            int relation = 0;
            int type = 0;

            double gammaQ =1;
            double dzeta = 1;
            double gammaGInf = 1;
            double gammaGSup = 1;

            // Return values are ignored, so an input that cannot be read leaves its local at the
            // value set above.
            DA.GetData(0,ref name);
            DA.GetData(1, ref relation);
            DA.GetData(2, ref type);

            DA.GetData(3, ref gammaQ);
            DA.GetData(4, ref dzeta);
            DA.GetData(5, ref gammaGInf);
            DA.GetData(6, ref gammaGSup);

            // The casts to Relation and LoadGroupType are not range-checked, so an integer with no
            // matching member is passed on unchanged.
            RhinoLoadGroup rLoadGroup = new RhinoLoadGroup(0, name,(Relation) relation, (LoadGroupType) type, gammaQ, dzeta, gammaGInf, gammaGSup);

            DA.SetData(0, new GH_IdeaLoadGroup(rLoadGroup));
        }

        protected override System.Drawing.Bitmap Icon => Properties.Resources.braces_load_add;


        public override Guid ComponentGuid
        {
            get { return new Guid("{7e19f9de-7e0b-42c8-8c7f-5c1e3c757ec0}"); }
        }
    }
}
