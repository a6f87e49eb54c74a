namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Event to track dismissing popup on business message.
	/// </summary>
	public class BusinessMessageDismissedEvent : IdeaUserEventImplementation
	{
		/// <summary>
		/// Reports the same link value as the click event, under a different event name.
		/// </summary>
		public BusinessMessageDismissedEvent(string ctaLink)
			: base(EventCategories.Navigation, "business_message_dismissed", ctaLink, null, 0)
		{ }
	}
}
