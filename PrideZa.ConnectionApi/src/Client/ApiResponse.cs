using System.Net;

namespace PrideZa.ConnectionApi.Client
{
    /// <summary>
    /// What a call got back, before its body is read as the operation's type.
    /// </summary>
    public interface IApiResponse
    {
        /// <summary>HTTP status code; 0 when no answer came (the service could not be reached).</summary>
        HttpStatusCode StatusCode { get; }

        string RawContent { get; }

        /// <summary>Why the request failed before an answer came.</summary>
        string ErrorText { get; }
    }

    /// <summary>
    /// A call's answer with its body read as <typeparamref name="T"/>.
    /// </summary>
    public class ApiResponse<T> : IApiResponse
    {
        public ApiResponse(HttpStatusCode statusCode, T data, string rawContent, string errorText)
        {
            StatusCode = statusCode;
            Data = data;
            RawContent = rawContent;
            ErrorText = errorText;
        }

        public HttpStatusCode StatusCode { get; }

        public T Data { get; }

        public string RawContent { get; }

        public string ErrorText { get; }
    }
}
