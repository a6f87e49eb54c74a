namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Event to track when Connection API method of the given name is invoked.
	/// Includes the method name and optional arguments
	/// </summary>
	public class ApiMethodInvokedEvent : IdeaUserEventImplementation
	{
		/// <summary>
		/// The method name goes into the action text and the arguments into the label, which may be
		/// null.
		/// </summary>
		public ApiMethodInvokedEvent(string methodName, string methodArguments = null)
			: base(EventCategories.Api, "api_method_invoked", $@"API method ""{methodName}"" invoked.", methodArguments, 0)
		{ }
	}
}
