// Stand-in for the vendor's connection REST API models: connection templates, their mapping onto a project and applying them.
using System.Collections.Generic;

namespace PrideZa.Api.Connection.Model
{
	public class ConTemplateMappingGetParam
	{
		/// <summary>The template file's text.</summary>
		public string Template { get; set; }
	}

	public class TemplateConversions
	{
		public string CountryCode { get; set; }

		public List<BaseTemplateConversion> Conversions { get; set; } = new List<BaseTemplateConversion>();
	}

	/// <summary>One library item of the template (material, cross-section, bolt assembly) and what replaces it in the project.</summary>
	public class BaseTemplateConversion
	{
		public string OriginalValue { get; set; }

		public string NewValue { get; set; }
	}

	public class ConTemplateApplyParam
	{
		public string ConnectionTemplate { get; set; }

		public TemplateConversions Mapping { get; set; }
	}

	public class ConTemplateApplyResult
	{
		/// <summary>The operations the template added.</summary>
		public List<ConOperation> Operations { get; set; } = new List<ConOperation>();
	}
}
