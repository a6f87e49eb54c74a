// Stand-in for the vendor's connection REST API models that only the client's operations name, and that no caller reads.
namespace PrideZa.Api.Connection.Model
{
	public class ConCalculationJob { }
}

namespace PrideZa.Api.Connection.Model.Connection
{
	public class ConLoadSettings { }

	public enum ConWeldSizingMethodEnum { }
}

namespace PrideZa.Api.Connection.Model.Operations
{
	public class ConAddOperationResult { }

	public class ConAnchorGridOperation { }

	public class ConBoltGridOperation { }

	public class ConContactGridOperation { }

	public class ConContactOperation { }

	public class ConCutOperation { }

	public class ConNegativeMemberOperation { }

	public class ConNegativePlateOperation { }

	public class ConPinGridOperation { }

	public class ConPlateCutOperation { }

	public class ConStiffeningMemberOperation { }

	public class ConStiffeningPlateOperation { }

	public class ConWeldOperation { }

	public class ConWorkPlaneOperation { }
}

namespace PrideZa.Api.Connection.Model.Parameters
{
	public class ConLinkableProperty { }

	public class ConParameterCreate { }

	public class ConParameterDeleteResult { }

	public class ConParameterLink { }

	public class ConParameterLinkCreate { }
}
