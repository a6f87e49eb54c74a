using System.Collections.Generic;

namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// Reports user activity to analytics.
	/// </summary>
	public interface IIdeaGoogleAnalyticsReporter
	{
		string EndPointUri { get; set; }
		string MeasurementId { get; set; }
		string ClientId { get; set; }
		string UserLanguage { get; set; }
		string ApplicationName { get; set; }
		string ApplicationId { get; set; }
		string ApplicationVersion { get; set; }
		Dictionary<int, string> CustomDimensions { get; set; }
		string SessionId { get; set; }

		void ReportEvent(string eventCategory, string eventAction, string eventLabel = null, int eventValue = 0, string screenName = null, string dataSource = null, Dictionary<int, string> eventCustomDimensions = null);
		void ReportScreenView(string screenName, string dataSource = null);

		/// <summary>
		/// Ends reporting and waits for what is still being sent.
		/// </summary>
		void Flush();
	}
}
