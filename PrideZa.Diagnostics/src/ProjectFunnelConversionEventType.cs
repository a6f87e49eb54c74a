namespace PrideZa.Diagnostics
{
	/// <summary>
	/// The steps of the project funnel an item has reached, kept in the item telemetry by name.
	/// </summary>
	public enum ProjectFunnelConversionEventType
	{
		Created,
		Opened,
		Calculated,
		Exported,
	}
}
