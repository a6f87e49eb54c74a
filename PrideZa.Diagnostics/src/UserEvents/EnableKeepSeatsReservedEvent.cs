/*
 * Builds a Navigation-category user event named enable_keep_seats_reserved, whose value is the
 * checkbox state passed as "True" or "False" from bool.ToString.
 */
namespace PrideZa.Diagnostics.UserEvents
{
	public class EnableKeepSeatsReservedEvent : IdeaUserEventImplementation
	{
		public EnableKeepSeatsReservedEvent(bool keepSeatsResevedIsChecked)
			: base(EventCategories.Navigation, "enable_keep_seats_reserved", keepSeatsResevedIsChecked.ToString())
		{
		}
	}
}
