namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Event to track clicking CTA on business message.
	/// </summary>
	public class BusinessMessageCtaClickedEvent : IdeaUserEventImplementation
	{
		/// <summary>
		/// The link itself is the action text, so each distinct link reports as its own action.
		/// </summary>
		public BusinessMessageCtaClickedEvent(string ctaLink)
			: base(EventCategories.Navigation, "business_message_cta_link", ctaLink, null, 0)
		{ }
	}
}
