using System;
using System.Collections.Generic;

namespace PrideZa.Diagnostics.Internal
{
	public class IdeaGoogleAnalyticsReporter : IIdeaGoogleAnalyticsReporter
	{
		private IIdeaHttpClient ideaHttpClient;

		private bool deactivated;

		public string EndPointUri { get; set; }

		public string Version { get; set; }

		public string MeasurementId { get; set; }

		/// <summary>
		/// Stored on the HTTP client, so it applies to every post made through that client.
		/// </summary>
		public string UserAgent
		{
			get
			{
				return ideaHttpClient.UserAgent;
			}
			set
			{
				ideaHttpClient.UserAgent = value;
			}
		}

		/// <summary>
		/// Overriding is not supported; reading always gives null and setting throws
		/// NotSupportedException.
		/// </summary>
		public string UserAgentOverride
		{
			get
			{
				return null;
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		public string ClientId { get; set; }

		public string UserId { get; set; }

		public string UserLanguage { get; set; }

		public string ApplicationName { get; set; }

		public string ApplicationId { get; set; }

		public string ApplicationVersion { get; set; }

		public Dictionary<int, string> CustomDimensions { get; set; }

		public string SessionId { get; set; }

		private Random random = new Random();

		private IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("diagnostics.gareporter", LoggerCreationOptions.Standard_Logger);

		public IdeaGoogleAnalyticsReporter(IIdeaHttpClient ideaHttpClient)
		{
			this.ideaHttpClient = ideaHttpClient;
			// The protocol version defaults to "1" and can be replaced through the property.
			Version = "1";
		}

		public void ReportEvent(string eventCategory, string eventAction, string eventLabel = null, int eventValue = 0, string screenName = null, string dataSource = null, Dictionary<int, string> eventCustomDimensions = null)
		{
			if (deactivated)
			{
				return;
			}

			// An event needs at least one identity; with both ClientId and UserId null nothing is
			// sent. An empty string still passes this check but is left out of the parameters.
			if (ClientId == null && UserId == null)
			{
				//We do not have enough information, so we ignore this.
				return;
			}

			var postParameters = new List<KeyValuePair<string, string>>();

			InitializeMandatoryParameters(ref postParameters, "event", dataSource == null ? null : dataSource);

			// Per-event dimensions are added after the reporter-wide ones, so a shared index
			// appears twice in the parameters.
			if (eventCustomDimensions != null)
			{
				InitializeCustomDimensions(ref postParameters, eventCustomDimensions);
			}

			postParameters.Add(new KeyValuePair<string, string>("ec", eventCategory));
			postParameters.Add(new KeyValuePair<string, string>("ea", eventAction));
			if (eventLabel != null)
			{
				postParameters.Add(new KeyValuePair<string, string>("el", eventLabel));
			}
			// A value of 0 is treated as absent, so an event can never report an explicit zero.
			if (eventValue != 0)
			{
				postParameters.Add(new KeyValuePair<string, string>("ev", eventValue.ToString()));
			}
			if (screenName != null)
			{
				// This key has no index suffix, unlike the "cd" + index keys added for custom
				// dimensions.
				postParameters.Add(new KeyValuePair<string, string>("cd", screenName));
			}

			InitializeCacheBusterParameter(ref postParameters);

			//We are not going to wait even for a millisecond, instead we request a pretty soon execution of this request but cannot be sure it's going to happen.
			ideaHttpClient.PostFireAndForget(EndPointUri, postParameters, ideaLogger);
		}

		public void ReportScreenView(string screenName, string dataSource = null)
		{
			if (deactivated)
			{
				return;
			}

			if (ClientId == null && UserId == null)
			{
				//We do not have enough information, so we ignore this.
				return;
			}

			var postParameters = new List<KeyValuePair<string, string>>();

			InitializeMandatoryParameters(ref postParameters, "screenview", dataSource == null ? null : dataSource);
			postParameters.Add(new KeyValuePair<string, string>("cd", screenName));

			InitializeCacheBusterParameter(ref postParameters);

			//We are not going to wait even for a millisecond, instead we request a pretty soon execution of this request but cannot be sure it's going to happen.
			ideaHttpClient.PostFireAndForget(EndPointUri, postParameters, ideaLogger);
		}

		public void ReportTiming(string timingCategory, string timingVariableName, long durationMs, string timingLabel = null, string dataSource = null)
		{
			if (deactivated)
			{
				return;
			}

			if (ClientId == null && UserId == null)
			{
				//We do not have enough information, so we ignore this.
				return;
			}

			var postParameters = new List<KeyValuePair<string, string>>();

			InitializeMandatoryParameters(ref postParameters, "timing", dataSource == null ? null : dataSource);
			postParameters.Add(new KeyValuePair<string, string>("utc", timingCategory));
			postParameters.Add(new KeyValuePair<string, string>("utv", timingVariableName));
			postParameters.Add(new KeyValuePair<string, string>("utt", durationMs.ToString()));
			if (timingLabel != null)
			{
				postParameters.Add(new KeyValuePair<string, string>("utl", timingLabel));
			}

			InitializeCacheBusterParameter(ref postParameters);

			//We are not going to wait even for a millisecond, instead we request a pretty soon execution of this request but cannot be sure it's going to happen.
			ideaHttpClient.PostFireAndForget(EndPointUri, postParameters, ideaLogger);
		}

		public void ReportException(string exceptionDescription, bool exceptionFatal, string dataSource = null)
		{
			if (deactivated)
			{
				return;
			}

			if (ClientId == null && UserId == null)
			{
				//We do not have enough information, so we ignore this.
				return;
			}

			var postParameters = new List<KeyValuePair<string, string>>();

			InitializeMandatoryParameters(ref postParameters, "exception", dataSource == null ? null : dataSource);
			// The description is cut to its first 150 characters before sending.
			postParameters.Add(new KeyValuePair<string, string>("exd", exceptionDescription.Length > 150 ? exceptionDescription.Substring(0, 150) : exceptionDescription));
			postParameters.Add(new KeyValuePair<string, string>("exf", exceptionFatal ? "1" : "0"));

			InitializeCacheBusterParameter(ref postParameters);

			//We are not going to wait even for a millisecond, instead we request a pretty soon execution of this request but cannot be sure it's going to happen.
			ideaHttpClient.PostFireAndForget(EndPointUri, postParameters, ideaLogger);
		}

		private void InitializeCustomDimensions(ref List<KeyValuePair<string, string>> postParameters, Dictionary<int, string> customDimensions)
		{
			foreach (var customDimension in customDimensions)
			{
				// Dimensions whose value is null are skipped; their key is "cd" plus the index, so
				// index 3 gives "cd3".
				if (customDimension.Value != null)
				{
					postParameters.Add(new KeyValuePair<string, string>("cd" + customDimension.Key.ToString(), customDimension.Value));
				}
			}
		}

		/// <summary>
		/// Version, measurement id, hit type and application name are always added, even when null;
		/// the other fields only when non-empty. These come first in every hit.
		/// </summary>
		private void InitializeMandatoryParameters(ref List<KeyValuePair<string, string>> postParameters, string type, string dataSource)
		{
			postParameters.Add(new KeyValuePair<string, string>("v", Version));
			postParameters.Add(new KeyValuePair<string, string>("tid", MeasurementId));
			postParameters.Add(new KeyValuePair<string, string>("t", type));
			postParameters.Add(new KeyValuePair<string, string>("an", ApplicationName));
			if (!string.IsNullOrEmpty(ClientId))
			{
				postParameters.Add(new KeyValuePair<string, string>("cid", ClientId));
			}
			if (!string.IsNullOrEmpty(SessionId))
			{
				postParameters.Add(new KeyValuePair<string, string>("ga_session_id", SessionId));
			}
			if (!string.IsNullOrEmpty(UserId))
			{
				postParameters.Add(new KeyValuePair<string, string>("uid", UserId));
			}
			if (!string.IsNullOrEmpty(ApplicationId))
			{
				postParameters.Add(new KeyValuePair<string, string>("aid", ApplicationId));
			}
			if (!string.IsNullOrEmpty(ApplicationVersion))
			{
				postParameters.Add(new KeyValuePair<string, string>("av", ApplicationVersion));
			}
			if (!string.IsNullOrEmpty(UserLanguage))
			{
				postParameters.Add(new KeyValuePair<string, string>("ul", UserLanguage));
			}	
			if (!string.IsNullOrEmpty(dataSource))
			{
				postParameters.Add(new KeyValuePair<string, string>("ds", dataSource));
			}
			if (CustomDimensions != null)
			{
				InitializeCustomDimensions(ref postParameters, CustomDimensions);
			}
		}

		/// <summary>
		/// Must run last so the random value ends the parameter list.
		/// </summary>
		private void InitializeCacheBusterParameter(ref List<KeyValuePair<string, string>> postParameters)
		{
			//We add some random value to the end of the parameters to avoid response caching.
			postParameters.Add(new KeyValuePair<string, string>("z", random.Next().ToString()));
		}

		/// <summary>
		/// After this call every Report method returns at once, and the flag is never cleared.
		/// Pending posts get up to 30 seconds, 30 * 1000 ms, to finish.
		/// </summary>
		public void Flush()
		{
			//We will not be reporting anything after this point
			deactivated = true;

			//We allow to wait for all the tasks that are waiting for a response, no exception handling is needed for this debugging stuff.
			ideaHttpClient.WaitForAllTasksToComplete(30 * 1000, ideaLogger);
		}
	}
}
