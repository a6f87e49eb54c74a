// Stand-in for the vendor's connection REST API models: parameters of a connection and their updates.
using System.Collections.Generic;

namespace PrideZa.Api.Connection.Model
{
	public class IdeaParameter
	{
		public string Key { get; set; }

		public string Expression { get; set; }

		public object Value { get; set; }

		public string Unit { get; set; }

		public string ParameterType { get; set; }

		public string Description { get; set; }

		public string ValidationStatus { get; set; }

		public bool? IsVisible { get; set; }

		public ConParameterValidation ParameterValidation { get; set; }
	}

	public class ConParameterValidation
	{
		public string ValidationExpression { get; set; }
	}

	public class IdeaParameterUpdate
	{
		public string Key { get; set; }

		public string Expression { get; set; }
	}

	public class ParameterUpdateResponse
	{
		public bool SetToModel { get; set; }

		public List<IdeaParameter> Parameters { get; set; } = new List<IdeaParameter>();

		public List<IdeaParameterValidationResponse> FailedValidations { get; set; } = new List<IdeaParameterValidationResponse>();
	}

	public class IdeaParameterValidationResponse
	{
		public string Key { get; set; }

		public string Message { get; set; }

		public string ValidationStatus { get; set; }
	}
}
