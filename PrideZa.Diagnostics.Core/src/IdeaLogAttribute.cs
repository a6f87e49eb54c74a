using System;

namespace PrideZa.Diagnostics.Core
{
	/// <summary>
	/// Attribute to enable logging for the method.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
	public sealed class IdeaLogAttribute : Attribute
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public IdeaLogAttribute(LogLevel level, string message = "", bool forceSeq = false)
		{
			LogLevel = level;
			Message = message;
			ForceSeq = forceSeq;
		}

		/// <summary>
		/// Level of logging for the method.
		/// </summary>
		public LogLevel LogLevel { get; private set;}

		/// <summary>
		/// If set to true, the method will force logging to Seq.
		/// </summary>
		public bool ForceSeq { get; private set;}

		/// <summary>
		/// Custom message to be logged.
		/// </summary>
		public string Message { get; set;}
	}

	/// <summary>
	/// Attribute to mark interface to automatically use for logging.
	/// </summary>
	[AttributeUsage(AttributeTargets.Interface, AllowMultiple = false)]
	public class IdeaLoggerAttribute : Attribute
	{

		public IdeaLoggerAttribute(string activitySourceName)
		{
			ActivitySourceName = activitySourceName;
		}
		/// <summary>
		/// Name of the activity source to be used
		/// </summary>
		public string ActivitySourceName { get; set; }
	}
}
