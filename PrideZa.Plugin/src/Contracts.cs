/*
 * The plug-in contract's identifiers and codes: which items a model bundle was requested for, the
 * id of one such item, the application's status and the code of a link failure. Enum values come
 * with the code that names them.
 */
namespace PrideZa.Plugin
{
	public enum RequestedItemsType
	{
		Connections,
	}

	public enum BIMItemType
	{
		Connection,
	}

	public class BIMItemId
	{
		public BIMItemType Type { get; set; }

		public int Id { get; set; }
	}

	public enum AppStatus
	{
	}

	public enum LinkFailureCode
	{
	}
}
