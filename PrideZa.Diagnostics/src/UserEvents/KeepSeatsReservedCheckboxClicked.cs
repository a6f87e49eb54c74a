namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Event to track click on KeepSeats checkbox.
	/// </summary>
	public class KeepSeatsReservedCheckboxClicked : IdeaUserEventImplementation
	{
		/// <summary>
		/// The checkbox state becomes the action text, either "True" or "False".
		/// </summary>
		public KeepSeatsReservedCheckboxClicked(bool keepSeatsResevedIsChecked)
			: base(EventCategories.Navigation, "keep_seats_reserved_checkbox_clicked", $@"{keepSeatsResevedIsChecked.ToString()}", null, 0)
		{ }
	}
}
