/*
 * Retrieves the check results of one connection and splits them into six categories: summary,
 * plates, welds, bolts, anchors and concrete blocks. GetData fills a name list for each category.
 * ExecuteApiCall requests the results, flattens every returned result into the category lists and
 * then filters those lists by name. SetData writes the connection followed by the six lists, so
 * input index n in GetData pairs with output index n in SetData for n from 1 to 6.
 */
using Grasshopper.Kernel;
using PrideZa.Api.Connection.Model;
using SyneLin.OpenModel.Connection;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;
using PrideZa.ConnectionApi;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace VeltaLio.Components.Connection
{
  public class GetResultsWorker : ApiCallWorker<IConnectionApiClient>
  {
    private GH_ConConnection connection;
    /// <summary>
    /// Each name list filters the results list of the same category; an empty list keeps every item
    /// of that category.
    /// </summary>
    private List<string> SummaryNames = new List<string>();
    private List<string> PlateNames = new List<string>();
    private List<string> WeldNames = new List<string>();
    private List<string> BoltNames = new List<string>();
    private List<string> AnchorNames = new List<string>();
    private List<string> ConcBlockNames = new List<string>();
    private List<GH_CheckResSummary> SummaryResults = new List<GH_CheckResSummary>();
    private List<GH_CheckResPlate> PlateResults = new List<GH_CheckResPlate>();
    private List<GH_CheckResWeld> WeldResults = new List<GH_CheckResWeld>();
    private List<GH_CheckResBolt> BoltResults = new List<GH_CheckResBolt>();
    private List<GH_CheckResAnchor> AnchorResults = new List<GH_CheckResAnchor>();
    private List<GH_CheckResConcreteBlock> ConcBlockResults = new List<GH_CheckResConcreteBlock>();
    /// <summary>
    /// Holds the wrapped raw response; only the flattened category lists are output.
    /// </summary>
    private List<GH_ConnectionCheckRes> results = new List<GH_ConnectionCheckRes>();
    public GetResultsWorker(GH_Component component) : base(component)
    {
    }

    public override BaseWorker Duplicate()
    {
      return new GetResultsWorker(Parent);
    }

    public override void GetData(IGH_DataAccess DA, GH_ComponentParamServer Params)
    {
      DA.GetData(0, ref connection);
      DA.GetDataList(1, SummaryNames);
      DA.GetDataList(2, PlateNames);
      DA.GetDataList(3, WeldNames);
      DA.GetDataList(4, BoltNames);
      DA.GetDataList(5, AnchorNames);
      DA.GetDataList(6, ConcBlockNames);
    }

    public override void SetData(IGH_DataAccess DA)
    {
      DA.SetData(0, connection);
      DA.SetDataList(1, SummaryResults);
      DA.SetDataList(2, PlateResults);
      DA.SetDataList(3, WeldResults);
      DA.SetDataList(4, BoltResults);
      DA.SetDataList(5, AnchorResults);
      DA.SetDataList(6, ConcBlockResults);
    }

    public override async Task ExecuteApiCall(IConnectionApiClient client)
    {
      // The request lists only this connection's id and takes its analysis type from the
      // connection wrapper.
      ConCalculationParameter conCalculationParameter = new ConCalculationParameter()
      {
        AnalysisType = connection.AnalysisType,
        ConnectionIds = new List<int>() { connection.Id }
      };

      List<ConnectionCheckRes> response = await client.Calculation.GetResultsAsync(connection.ConProjectId, conCalculationParameter);

      //Convert to Grasshopper ones
      results = response.ConvertAll(x => new GH_ConnectionCheckRes(x));

      //Separate Summary Results
      SummaryResults = results
        .SelectMany(c => c.CheckResSummary)
        .ToList();

      //Separate Plate 
      PlateResults = results
        .SelectMany(c => c.CheckResPlate)
        .ToList();

      // SelectMany joins the collections of each result in response order, so two results holding
      // 3 and 2 welds give an output of 5 welds.
      WeldResults = results
        .SelectMany(c => c.CheckResWelds)
        .ToList();

      //Separate Checkres Bolt
      BoltResults = results
        .SelectMany(c => c.CheckResBolts)
        .ToList();

      //Separate Checkres Anchor
      AnchorResults = results
        .SelectMany(c => c.CheckResAnchors)
        .ToList();

      //Separate Checkres ConcreteBlock
      ConcBlockResults = results
        .SelectMany(c => c.CheckResConcreteBlocks)
        .ToList();

      // Filtering runs after flattening so that names are matched against individual items, not
      // whole results.
      FilterResult();
    }

    /// <summary>
    /// Filters each category on its own by an exact, case-sensitive match of the item's Name
    /// against that category's name list. Example: PlateNames ["P1"] with plates named P1, P2 and
    /// P1 keeps both P1 entries, while the welds stay unfiltered if WeldNames is empty.
    /// </summary>
    private void FilterResult()
    {
      if (SummaryNames.Count > 0)
      {
        SummaryResults = SummaryResults.Where(summary => SummaryNames.Contains(summary.Value.Name)).ToList();
      }

      if (PlateNames.Count > 0)
      {
        PlateResults = PlateResults.Where(plate => PlateNames.Contains(plate.Value.Name)).ToList();
      }

      if (WeldNames.Count > 0)
      {
        WeldResults = WeldResults.Where(weld => WeldNames.Contains(weld.Value.Name)).ToList();
      }

      if (BoltNames.Count > 0)
      {
        BoltResults = BoltResults.Where(bolt => BoltNames.Contains(bolt.Value.Name)).ToList();
      }

      if (AnchorNames.Count > 0)
      {
        AnchorResults = AnchorResults.Where(anchor => AnchorNames.Contains(anchor.Value.Name)).ToList();
      }

      if (ConcBlockNames.Count > 0)
      {
        ConcBlockResults = ConcBlockResults.Where(concBlock => ConcBlockNames.Contains(concBlock.Value.Name)).ToList();
      }
    }
  }
}
