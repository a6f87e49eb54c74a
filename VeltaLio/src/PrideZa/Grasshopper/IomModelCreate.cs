/*
 * Creates a new, empty model whose origin settings hold the chosen country code, an equilibrium
 * check that is always on, and the choice of whether recommended welds are imported.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;

using SyneLin.OpenModel;
using PrideZa.IOM2Rhino;

namespace PrideZa.Grasshopper
{
  public class IomModelCreate : GH_Component
  {
    public IomModelCreate()
      : base("Create Open Model (IOM)", "IOM Model Create",
          "Creates an Open Model with Specific Origin Settings",
            "Contoso Structural",
            "  Open Model")
    {
    }

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      string[] names;
      int[] values;
      // ListEnums builds the parameter description and returns the CountryCode names and values.
      // These are attached as named values below so the integer input can be picked from a list;
      // its default is 1.
      pManager.AddIntegerParameter("Country Code", "C", Tools.ListEnums(typeof(CountryCode), out names, out values), GH_ParamAccess.item, 1);

      GrasshopperExtensions.AddNamedValuesFromEnum(pManager[0], names, values);

      pManager.AddBooleanParameter("Import Recommended Welds", "W", "Import recommended Welds", GH_ParamAccess.item, false);
    }

    public override GH_Exposure Exposure => GH_Exposure.secondary;

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.AddGenericParameter("Open Model", "M", "Created Open Model", GH_ParamAccess.item);
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {

      // The integer is cast directly to CountryCode below, so the value picked from the named list
      // becomes the enum member with that number.
      int iconID = 0;
      DA.GetData(0, ref iconID);

      bool importRecWelds = false;
      DA.GetData(1, ref importRecWelds);

      // CheckEquilibrium is fixed to true; only the country code and the weld import flag come
      // from inputs.
      var model = new RhinoModel(new OriginSettings() { CountryCode = (CountryCode)iconID, CheckEquilibrium = true, ImportRecommendedWelds = importRecWelds });
      DA.SetData(0, new GH_IdeaModel(model));

    }
    protected override Bitmap Icon => VeltaLio.Properties.Resources.document_iom_add;

    public override Guid ComponentGuid => new Guid("{1731855b-deed-42fa-87fd-6fc19b0369d9}");
  }
}
