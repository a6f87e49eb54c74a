using System;

namespace PrideZa.ConnectionApi.Client
{
    public interface IReadableConfiguration
    {
        /// <summary>The service's address, e.g. http://127.0.0.1:5000.</summary>
        string BasePath { get; }
    }

    /// <summary>
    /// Where the API classes send their requests.
    /// </summary>
    public class Configuration : IReadableConfiguration
    {
        public string BasePath { get; set; }

        /// <summary>
        /// Any status of 400 and above, and a request that got no answer, become an ApiException.
        /// </summary>
        public static readonly ExceptionFactory DefaultExceptionFactory = (methodName, response) =>
        {
            int status = (int)response.StatusCode;
            if (status >= 400)
            {
                return new ApiException(status, $"Error calling {methodName}: {response.RawContent}");
            }
            if (status == 0)
            {
                return new ApiException(status, $"Error calling {methodName}: {response.ErrorText}");
            }
            return null;
        };

        /// <summary>
        /// The second configuration's values, with the first's where the second has none.
        /// </summary>
        public static IReadableConfiguration MergeConfigurations(IReadableConfiguration first, IReadableConfiguration second)
        {
            return new Configuration { BasePath = second?.BasePath ?? first?.BasePath };
        }
    }

    /// <summary>
    /// The configuration every API class starts from; its base path is used where a class is given none.
    /// </summary>
    public class GlobalConfiguration : Configuration
    {
        public static IReadableConfiguration Instance { get; set; } = new GlobalConfiguration();
    }

    public interface IApiAccessor
    {
        IReadableConfiguration Configuration { get; set; }

        string GetBasePath();

        ExceptionFactory ExceptionFactory { get; set; }
    }
}
