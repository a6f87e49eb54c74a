using System;

namespace PrideZa.Diagnostics
{
	/// <summary>
	/// The handler contract of <see cref="ExceptionAggregator"/>.
	/// </summary>
	public static class ExceptionHandler
	{
		/// <summary>
		/// Tells how the exception from the source is to be treated.
		/// </summary>
		public delegate HandlingResult ExceptionHandlerDelegate(Exception ex, string sourceId);

		public enum HandlingResult
		{
			/// <summary>
			/// This handler does not deal with the exception; the next one is asked.
			/// </summary>
			NotHandled,
			/// <summary>
			/// The exception is dealt with and goes no further.
			/// </summary>
			Handled,
			/// <summary>
			/// The caller is to throw the exception again.
			/// </summary>
			Rethrow,
		}
	}
}
