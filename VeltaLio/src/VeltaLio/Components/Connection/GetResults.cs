/*
 * A Grasshopper component that takes a connection plus six optional lists of result names, and
 * exposes the connection again along with six result lists, one per result kind. The constructor
 * assigns a GetResultsWorker, given this component, as BaseWorker, and the class itself contains
 * no solve logic. The name inputs and result outputs use the same order: summary, plate, well,
 * bolt, anchor and concrete block.
 */
using Grasshopper.Kernel;
using PrideZa.Api.Connection.Model;
using PrideZa.IOM2Rhino.RhinoObjects;
using PrideZa.Plugin;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;
using Rhino.Geometry;
using System;
using System.Linq;

namespace VeltaLio.Components.Connection;

public class GetResults : AsyncComponent
{
    public GetResults() : base("Get Results",
                            "R",
                            "Get Results from the open project",
                            "IDEA StatiCa",
                            " Connection")
    {
        // Each component instance gets its own worker, because a new one is created in every
        // constructor call.
        BaseWorker = new GetResultsWorker(this);
    }

    public override GH_Exposure Exposure => GH_Exposure.secondary;

    protected override System.Drawing.Bitmap Icon => Properties.Resources.checkmark_list_get;

    public override Guid ComponentGuid
    {
        get { return new Guid("7B55BB63-9B99-4B8B-B211-3AFF17827EF4"); }
    }

    protected override void RegisteAdditionalInputParams(GH_Component.GH_InputParamManager pManager)
    {
        pManager.AddGenericParameter("Connection", "C", "Connection from the project", GH_ParamAccess.item);
        pManager.AddGenericParameter("Summary Names", "K", "Keys of the summary results", GH_ParamAccess.list);
        pManager.AddGenericParameter("Plate Names", "P", "Keys of the plate results", GH_ParamAccess.list);
        pManager.AddGenericParameter("Well Names", "W", "Keys of the well results", GH_ParamAccess.list);
        pManager.AddGenericParameter("Bolt Names", "B", "Keys of the bolt results", GH_ParamAccess.list);
        pManager.AddGenericParameter("Anchor Names", "A", "Keys of the anchor results", GH_ParamAccess.list);
        pManager.AddGenericParameter("Conc Block Names", "CB", "Keys of the concrete block results", GH_ParamAccess.list);

        // Positions 1 to 6 become optional, so Grasshopper does not flag them as missing when left
        // unconnected; position 0, the connection, stays required.
        pManager[1].Optional =
            pManager[2].Optional =
            pManager[3].Optional =
            pManager[4].Optional =
            pManager[5].Optional =
            pManager[6].Optional = true;
    }

    protected override void RegisterAdditionalOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
        // The connection is returned at output 0, and the six result lists follow in the order of
        // the name inputs, so input and output positions 1 to 6 correspond.
        pManager.AddGenericParameter("Connection", "C", "Connection from the project", GH_ParamAccess.item);
        pManager.AddGenericParameter("Summary Results", "S", "Summary Results", GH_ParamAccess.list);
        pManager.AddGenericParameter("Plate Results", "P", "Plate Results", GH_ParamAccess.list);
        pManager.AddGenericParameter("Well Results", "W", "Well Results", GH_ParamAccess.list);
        pManager.AddGenericParameter("Bolt Results", "B", "Bolt Results", GH_ParamAccess.list);
        pManager.AddGenericParameter("Anchor Results", "A", "Anchor Results", GH_ParamAccess.list);
        pManager.AddGenericParameter("Conc Block Results", "CB", "Concrete Block Results", GH_ParamAccess.list);
    }
}
