using System;

namespace PrideZa.ConnectionApi.Client
{
    /// <summary>
    /// A call that the service refused or that did not reach it.
    /// </summary>
    public class ApiException : Exception
    {
        public ApiException(int errorCode, string message) : base(message)
        {
            ErrorCode = errorCode;
        }

        /// <summary>HTTP status code, or 0 when the service gave no answer.</summary>
        public int ErrorCode { get; }
    }

    /// <summary>
    /// Turns a failed response into the exception an operation throws; null when the call succeeded.
    /// </summary>
    public delegate Exception ExceptionFactory(string methodName, IApiResponse response);
}
