/*
 * What one results transfer carries: the format it is written in and the results of the models,
 * one per model in the models' order.
 */
using System.Collections.Generic;
using SyneLin.OpenModel.Result;

namespace PrideZa.Plugin.Transfer
{
	internal sealed class ResultsPayload
	{
		public ResultsPayload(int format, List<OpenModelResult> results)
		{
			Format = format;
			Results = results;
		}

		public int Format { get; }

		public List<OpenModelResult> Results { get; }
	}
}
