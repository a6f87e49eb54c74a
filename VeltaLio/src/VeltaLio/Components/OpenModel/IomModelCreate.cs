/*
 * Creates a new, empty Open Model from origin settings chosen in Grasshopper. The country-code
 * input is built from the CountryCode enum so that it offers named values. SolveInstance combines
 * it with the welds flag into an OriginSettings object, always with equilibrium checking switched
 * on, and then wraps the new RhinoModel for output.
 */
using Grasshopper.Kernel;
using SyneLin.OpenModel;
using PrideZa.Grasshopper;
using PrideZa.IOM2Rhino;
using System;
using static Grasshopper.Kernel.GH_ParamData;

namespace VeltaLio.Components.OpenModel
{
    /// <summary>
    /// Component to create an Open Model with certain IOM parameters
    /// </summary>
    public class IomModelCreate
      : GH_Component
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public IomModelCreate()
          : base("Create Open Model (IOM)", "IOM Model Create", "Creates an Open Model with Specific Origin Settings", "IDEA StatiCa", "   Open Model")
        {
        }
        /// <summary>
        /// Register inputs
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            string[] sval;
            int[] ival;

            // Tools.ListEnums returns the parameter description and fills sval and ival with the
            // enum's names and values. The next line attaches these so users can pick a country by
            // name; the default is CZ.
            pManager.AddIntegerParameter("Country Code", "C", PrideZa.Grasshopper.Tools.ListEnums(typeof(CountryCode), out sval, out ival), GH_ParamAccess.item, (int)CountryCode.CountryCode_CZ);
            pManager[0].AddNamedValuesFromEnum(sval, ival);

            pManager.AddBooleanParameter("Import Recommended Welds", "W", "Import recommended Welds", GH_ParamAccess.item, false);
        }
        public override GH_Exposure Exposure => GH_Exposure.secondary;

        /// <summary>
        /// Register outputs
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Open Model", "M", "Created Open Model", GH_ParamAccess.item);
        }
        /// <summary>
        /// Main Run
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            int nCountryCode = 0;
            DA.GetData(0, ref nCountryCode);
            bool impWelds = false;
            DA.GetData(1, ref impWelds);

            //Create Origin settings from inputs
            OriginSettings originSettings = new OriginSettings();
            // The integer is cast without a range check, so a number outside the enum passes
            // through as an unnamed CountryCode value.
            originSettings.CountryCode = (CountryCode)nCountryCode;
            // Equilibrium checking has no input and is set to true for every model created here.
            originSettings.CheckEquilibrium = true;
            originSettings.ImportRecommendedWelds = impWelds;

            //pass the origin settings into the Open Model
            RhinoModel retrievedModel = new RhinoModel(originSettings);
            DA.SetData(0, new GHGoo.GH_IdeaModel(retrievedModel));
        }
        protected override System.Drawing.Bitmap Icon => Properties.Resources.document_iom_add;
        public override Guid ComponentGuid => new Guid("{1731855b-deed-42fa-87fd-6fc19b0369d9}");

    }
}
