/*
 * Carries an error report to a separate process. OutOfProcessSentryData holds the DSN,
 * environment, user, tags, breadcrumbs and an exception or message, and round-trips through JSON
 * with non-ASCII characters escaped. The runner starts the given executable with no window, writes
 * the content to its redirected standard input, closes it, and blocks until the process exits.
 */
using PrideZa.Diagnostics.Checks;
using System;
using System.Collections.Generic;

namespace PrideZa.Diagnostics.Internal
{
	
	[Serializable]
	public class OutOfProcessSentryData
	{
		public string SentryDsn { get; set; }
		public string Environment { get; set; }
		public string UserId { get; set; }
		public Dictionary<string, string> ScopeTags { get; set; }
		public Dictionary<string, string> EventTags { get; set; }
		public Queue<BreadcrumbsData> Breadcrumbs { get; set; }
		public ExceptionData Exception { get; set; }
		public MessageData Message { get; set; }

		public string SerializeToJson()
		{
			// Goes through SafeJsonConvert, which needs this class's Serializable attribute;
			// escaping non-ASCII characters keeps the produced text pure ASCII.
			return Checks.SafeJsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.None, new Newtonsoft.Json.JsonSerializerSettings
			{
				StringEscapeHandling = Newtonsoft.Json.StringEscapeHandling.EscapeNonAscii
			});
		}

		public static OutOfProcessSentryData DeserializeFromJson(string json)
		{
			// Calls Newtonsoft directly, so the Serializable check is skipped; the escape setting
			// affects only writing.
			return Newtonsoft.Json.JsonConvert.DeserializeObject<OutOfProcessSentryData>(json, new Newtonsoft.Json.JsonSerializerSettings
			{
				StringEscapeHandling = Newtonsoft.Json.StringEscapeHandling.EscapeNonAscii
			});
		}

		public OutOfProcessSentryData()
		{
			Breadcrumbs = new Queue<BreadcrumbsData>();
		}
	}

	/// <summary>
	/// Starts the out-of-process reporter and hands it the report on its standard input.
	/// </summary>
	public interface IOutOfProcessSentryProcessRunner
	{
		void RunOutOfProcessSentry(string fileName, string arguments, string stdinContent);
	}

	internal class OutOfProcessSentryProcessRunner : IOutOfProcessSentryProcessRunner
	{
		public void RunOutOfProcessSentry(string fileName, string arguments, string stdinContent)
		{
			using (System.Diagnostics.Process process = new System.Diagnostics.Process())
			{
				process.StartInfo.FileName = fileName;
				process.StartInfo.Arguments = arguments;
				process.StartInfo.UseShellExecute = false;
				process.StartInfo.CreateNoWindow = true;
				process.StartInfo.RedirectStandardInput = true;
				process.Start();

				System.IO.StreamWriter sw = process.StandardInput;
				sw.Write(stdinContent);
				// Closing the input gives the child end-of-input, so a child that reads to the end
				// can finish before the wait below.
				sw.Close();

				process.WaitForExitOnNonUiThread();
			}
		}
	}
}
