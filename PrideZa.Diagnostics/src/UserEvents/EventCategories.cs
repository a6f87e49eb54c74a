/*
 * Category names for analytics user events, passed as plain strings.
 */
namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Analytics event categories.
	/// </summary>
	public static class EventCategories
	{
		/// <summary>
		/// Each value equals its member's name, so renaming a member keeps the reported string
		/// unless the literal is changed too.
		/// </summary>
		public const string Api = "Api";
		public const string Application = "Application";
		public const string Bim = "Bim";
		public const string Calculation = "Calculation";
		public const string Checkbot = "Checkbot";
		public const string ConLibrary = "ConLibrary";
		public const string DataCollection = "DataCollection";
		public const string License = "License";
		public const string Mprl = "Mprl";
		public const string Navigation = "Navigation";
		public const string Project = "Project";
		public const string ProjectFunnel = "ProjectFunnel";
	}
}
