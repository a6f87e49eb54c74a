/*
 * Carries every API class's request over HTTP with a RestSharp client bound to one base address.
 * Each verb, sync or async, ends in ExecuteAsync, which fills path segments, repeated query
 * values, headers and a JSON body from RequestOptions, sends the request and reads the body only
 * for a 2xx status. The sync methods block on the async ones. Body JSON, both ways, goes through
 * SerializerSettings, whose binder looks a "$type" name up in the Open Model assembly alone and
 * throws for any other name.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using RestSharp;

namespace PrideZa.ConnectionApi.Client
{
    public interface ISynchronousClient
    {
        ApiResponse<T> Get<T>(string path, RequestOptions options, IReadableConfiguration configuration = null);

        ApiResponse<T> Post<T>(string path, RequestOptions options, IReadableConfiguration configuration = null);

        ApiResponse<T> Put<T>(string path, RequestOptions options, IReadableConfiguration configuration = null);

        ApiResponse<T> Delete<T>(string path, RequestOptions options, IReadableConfiguration configuration = null);
    }

    public interface IAsynchronousClient
    {
        Task<ApiResponse<T>> GetAsync<T>(string path, RequestOptions options, IReadableConfiguration configuration = null, CancellationToken cancellationToken = default);

        Task<ApiResponse<T>> PostAsync<T>(string path, RequestOptions options, IReadableConfiguration configuration = null, CancellationToken cancellationToken = default);

        Task<ApiResponse<T>> PutAsync<T>(string path, RequestOptions options, IReadableConfiguration configuration = null, CancellationToken cancellationToken = default);

        Task<ApiResponse<T>> DeleteAsync<T>(string path, RequestOptions options, IReadableConfiguration configuration = null, CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Sends the API classes' requests to the service over HTTP, bodies in JSON.
    /// </summary>
    public class ApiClient : ISynchronousClient, IAsynchronousClient
    {
        /// <summary>
        /// Lists of library items come as objects that name their Open Model class ("$type"); only classes of
        /// the Open Model library are made from such a name.
        /// </summary>
        internal static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto,
            SerializationBinder = new OpenModelBinder(),
        };

        /// <summary>
        /// Made once per ApiClient and reused for every request; relative paths such as
        /// /api/5/version are resolved against its base address.
        /// </summary>
        private readonly RestClient client;

        public ApiClient(string basePath)
        {
            // A null base path fails here, at construction, rather than on the first request.
            client = new RestClient(basePath ?? throw new ArgumentNullException(nameof(basePath)));
        }

        /// <summary>
        /// GetAwaiter().GetResult() blocks the caller and rethrows a failure as itself, not wrapped
        /// in an AggregateException; no cancellation token is passed on, so these calls can't be
        /// cancelled.
        /// </summary>
        public ApiResponse<T> Get<T>(string path, RequestOptions options, IReadableConfiguration configuration = null) =>
            GetAsync<T>(path, options, configuration).GetAwaiter().GetResult();

        public ApiResponse<T> Post<T>(string path, RequestOptions options, IReadableConfiguration configuration = null) =>
            PostAsync<T>(path, options, configuration).GetAwaiter().GetResult();

        public ApiResponse<T> Put<T>(string path, RequestOptions options, IReadableConfiguration configuration = null) =>
            PutAsync<T>(path, options, configuration).GetAwaiter().GetResult();

        public ApiResponse<T> Delete<T>(string path, RequestOptions options, IReadableConfiguration configuration = null) =>
            DeleteAsync<T>(path, options, configuration).GetAwaiter().GetResult();

        public Task<ApiResponse<T>> GetAsync<T>(string path, RequestOptions options, IReadableConfiguration configuration = null, CancellationToken cancellationToken = default) =>
            ExecuteAsync<T>(Method.Get, path, options, cancellationToken);

        public Task<ApiResponse<T>> PostAsync<T>(string path, RequestOptions options, IReadableConfiguration configuration = null, CancellationToken cancellationToken = default) =>
            ExecuteAsync<T>(Method.Post, path, options, cancellationToken);

        public Task<ApiResponse<T>> PutAsync<T>(string path, RequestOptions options, IReadableConfiguration configuration = null, CancellationToken cancellationToken = default) =>
            ExecuteAsync<T>(Method.Put, path, options, cancellationToken);

        public Task<ApiResponse<T>> DeleteAsync<T>(string path, RequestOptions options, IReadableConfiguration configuration = null, CancellationToken cancellationToken = default) =>
            ExecuteAsync<T>(Method.Delete, path, options, cancellationToken);

        /// <summary>
        /// A bad status doesn't throw here: every status comes back as an ApiResponse, and the
        /// calling API class's ExceptionFactory decides whether 4xx, 5xx or 0 becomes an exception.
        /// </summary>
        private async Task<ApiResponse<T>> ExecuteAsync<T>(Method method, string path, RequestOptions options, CancellationToken cancellationToken)
        {
            var request = new RestRequest(path, method);
            foreach (var parameter in options.PathParameters)
            {
                // Replaces the matching {name} in the path, e.g. {projectId} with the Guid text
                // from ClientUtils.ParameterToString.
                request.AddUrlSegment(parameter.Key, parameter.Value);
            }
            foreach (var parameter in options.QueryParameters)
            {
                // Each value is added under the key again, so a list in "multi" format goes out as
                // e.g. ?id=1&id=2 rather than one comma-joined value.
                foreach (string value in parameter.Value)
                {
                    request.AddQueryParameter(parameter.Key, value);
                }
            }
            // Content-Type is left out of the headers because the body gets its type from
            // AddStringBody below.
            foreach (var header in options.HeaderParameters.Where(h => h.Key != "Content-Type"))
            {
                // A header with several values is sent once, its values joined by commas.
                request.AddHeader(header.Key, string.Join(",", header.Value));
            }
            // A null Data sends no body at all, as for the version GET.
            if (options.Data != null)
            {
                request.AddStringBody(JsonConvert.SerializeObject(options.Data, SerializerSettings), "application/json");
            }

            RestResponse response = await client.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
            T data = default;
            // Only a 2xx body is read as T; for any other status, including 0 when no answer came,
            // Data stays default and the raw text stays in RawContent for the exception message.
            if ((int)response.StatusCode >= 200 && (int)response.StatusCode < 300)
            {
                data = ReadBody<T>(response);
            }
            return new ApiResponse<T>(response.StatusCode, data, response.Content, response.ErrorMessage);
        }

        private static T ReadBody<T>(RestResponse response)
        {
            // byte[] and string skip JSON: bytes come back raw and text as it is, which is how the
            // text/plain version answer becomes a string.
            if (typeof(T) == typeof(byte[]))
            {
                return (T)(object)response.RawBytes;
            }
            if (typeof(T) == typeof(string))
            {
                return (T)(object)response.Content;
            }
            // Any other T is read as JSON; an empty body gives default, e.g. null for a list.
            return string.IsNullOrEmpty(response.Content) ? default : JsonConvert.DeserializeObject<T>(response.Content, SerializerSettings);
        }

        private sealed class OpenModelBinder : DefaultSerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // The assembly name in "$type" is ignored; a type name not found in the Open Model
                // assembly gives null and so this exception, which fails the whole read in
                // ReadBody.
                return typeof(SyneLin.OpenModel.OpenModel).Assembly.GetType(typeName)
                    ?? throw new JsonSerializationException($"'{typeName}' is no Open Model class.");
            }
        }
    }
}
