/*
 * Reads and replaces a project's settings over HTTP as a string-to-object dictionary, with a
 * blocking and an awaitable form of each call. Every WithHttpInfo method builds a fresh
 * RequestOptions holding the Content-Type and Accept headers and the projectId path value. Reads
 * may also carry a search query value, and updates carry the request body. The options go, with
 * the route and Configuration, to Client or AsynchronousClient. The raw response is then passed to
 * ExceptionFactory, and any exception it returns is thrown. The plain methods wrap those calls,
 * passing no requested type and keeping only Data, while the constructors fix which configuration
 * and client instances all calls share.
 */
using RestSharp;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.ConnectionApi.Client;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;



namespace PrideZa.ConnectionApi.Api
{

    /// <summary>
    /// The SettingsApi provides methods to get or update project settings.
    /// 
    /// <example>
    /// 
    /// This interface can be accessed with following example 
    /// 
    /// <code>
    ///    var api = client.ConnectionApi.SettingsApi;
    ///    var res = api.GetSettingsAsync(projectId);
    ///    res.Wait();
    /// </code>
    /// </example>
    /// </summary>
    public class SettingsApi : ISettingsApi
    {
        /// <summary>
        /// Default delegate that returns null for every response, so nothing would be thrown; all
        /// three constructors overwrite it with Configuration.DefaultExceptionFactory before any
        /// call can be made.
        /// </summary>
        private PrideZa.ConnectionApi.Client.ExceptionFactory _exceptionFactory = (name, response) => null;



        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsApi"/> class
        /// using the global configuration
        /// </summary>
        public SettingsApi()
            : this((string)null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsApi"/> class
        /// using the global configuration and the given base path
        /// </summary>
        /// <param name="basePath">The base path of the API.</param>
        public SettingsApi(String basePath)
        {
            // The given basePath, which may be null, is merged with the process-wide
            // GlobalConfiguration.Instance, with the global instance passed first; the base path
            // used below is read back from the merged result rather than taken from the argument.
            this.Configuration = PrideZa.ConnectionApi.Client.Configuration.MergeConfigurations(
                PrideZa.ConnectionApi.Client.GlobalConfiguration.Instance,
                new PrideZa.ConnectionApi.Client.Configuration { BasePath = basePath }
            );
            // Separate client objects serve the blocking and the awaitable calls, both built from
            // the same merged base path; replacing Configuration later does not rebuild either of
            // them.
            this.Client = new PrideZa.ConnectionApi.Client.ApiClient(this.Configuration.BasePath);
            this.AsynchronousClient = new PrideZa.ConnectionApi.Client.ApiClient(this.Configuration.BasePath);
            // Replaces the null-returning field default so that failed responses become exceptions
            // from the first call on.
            this.ExceptionFactory = PrideZa.ConnectionApi.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">The configuration object.</param>
        public SettingsApi(PrideZa.ConnectionApi.Client.Configuration configuration)
        {
            // Rejected up front, before any merging or client construction happens.
            if (configuration == null) throw new ArgumentNullException("configuration");

            // Same merge order as the base-path constructor: the global instance first, then the
            // supplied object instead of one holding only a base path.
            this.Configuration = PrideZa.ConnectionApi.Client.Configuration.MergeConfigurations(
                PrideZa.ConnectionApi.Client.GlobalConfiguration.Instance,
                configuration
            );
            // Both clients take their base path from the merged configuration, not from the
            // argument directly.
            this.Client = new PrideZa.ConnectionApi.Client.ApiClient(this.Configuration.BasePath);
            this.AsynchronousClient = new PrideZa.ConnectionApi.Client.ApiClient(this.Configuration.BasePath);
            this.ExceptionFactory = PrideZa.ConnectionApi.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsApi"/> class
        /// using a Configuration object and client instance.
        /// </summary>
        /// <param name="client">The client interface for synchronous API access.</param>
        /// <param name="asyncClient">The client interface for asynchronous API access.</param>
        /// <param name="configuration">The configuration object.</param>
        public SettingsApi(PrideZa.ConnectionApi.Client.ISynchronousClient client, PrideZa.ConnectionApi.Client.IAsynchronousClient asyncClient, PrideZa.ConnectionApi.Client.IReadableConfiguration configuration)
        {
            // All three collaborators are required. Unlike the other constructors, nothing is
            // merged with the global configuration and the supplied clients are used as given, so
            // a caller can share them between API classes or substitute test doubles.
            if (client == null) throw new ArgumentNullException("client");
            if (asyncClient == null) throw new ArgumentNullException("asyncClient");
            if (configuration == null) throw new ArgumentNullException("configuration");

            this.Client = client;
            this.AsynchronousClient = asyncClient;
            this.Configuration = configuration;
            // Same default hook as the other constructors, so injected clients still get
            // exceptions for responses the factory treats as failures.
            this.ExceptionFactory = PrideZa.ConnectionApi.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// The client for accessing this underlying API asynchronously.
        /// </summary>
        public PrideZa.ConnectionApi.Client.IAsynchronousClient AsynchronousClient { get; set; }

        /// <summary>
        /// The client for accessing this underlying API synchronously.
        /// </summary>
        public PrideZa.ConnectionApi.Client.ISynchronousClient Client { get; set; }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads whatever Configuration is current, so after Configuration is replaced this can
            // differ from the base path Client and AsynchronousClient were built with.
            return this.Configuration.BasePath;
        }



        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public PrideZa.ConnectionApi.Client.IReadableConfiguration Configuration { get; set; }

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public PrideZa.ConnectionApi.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Every read checks that only one delegate is installed, because invoking a
                // multicast delegate returns only the last handler's result and exceptions from
                // the earlier factories would be lost. For example, after two factories are
                // combined with +=, GetInvocationList().Length is 2 and every API call fails here.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // Null is accepted and switches the check off: the WithHttpInfo methods then return
            // every response unchanged, failed ones included.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Get project settings of Document / Check Settings / Advanced Settings
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of the project. </param>
        /// <param name="search"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>Dictionary&lt;string, Object&gt;</returns>
        public Dictionary<string, Object> GetSettings(Guid projectId, string search = null, int operationIndex = 0)
        {
            // Passes null as requestedType so the default JSON Accept header is used; status and
            // headers are dropped and only the deserialized Data is returned.
            PrideZa.ConnectionApi.Client.ApiResponse<Dictionary<string, Object>> localVarResponse = GetSettingsWithHttpInfo(projectId, search, null, operationIndex);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Get project settings of Document / Check Settings / Advanced Settings
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of the project. </param>
        /// <param name="search"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of Dictionary&lt;string, Object&gt;</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<Dictionary<string, Object>> GetSettingsWithHttpInfo(Guid projectId, string search = null, string requestedType = null, int operationIndex = 0)
        {
            // A new options object for each call, so headers and parameters never carry over
            // between requests.
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            // This empty list is what SelectHeaderContentType receives for this body-less GET; a
            // Content-Type header is added only if that call returns non-null.
            string[] _contentTypes = new string[] {
            };

            // to determine the Content-Type header
            String[] _contentTypes1 = new String[] {
                "application/json"
            };
            String localVarHttpContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarHttpContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarHttpContentType);


            // An empty string is treated like null. In that case the Accept value is picked from
            // the JSON list; otherwise the caller's value is sent verbatim, e.g. requestedType
            // "application/xml" gives Accept: application/xml.
            if (string.IsNullOrEmpty(requestedType))
            {
                // select the Accept header based on avaliable HTTP content types
                String localVarHttpHeaderAccept = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_contentTypes1);
                if (localVarHttpHeaderAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarHttpHeaderAccept);
            }
            else
            {
                localVarRequestOptions.HeaderParameters.Add("Accept", requestedType);
            }


            // The key matches the {projectId} placeholder in the route string passed to Get below;
            // the Guid is turned into text by ParameterToString.
            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            // Only null leaves the query out, so an empty search string is still added as a search
            // parameter; the empty first argument is passed to ParameterToMultiMap as it stands.
            if (search != null) localVarRequestOptions.QueryParameters.Add(PrideZa.ConnectionApi.Client.ClientUtils.ParameterToMultiMap("", "search", search));

            // The operation name and the caller's index travel with the request options to the
            // client; the update methods set their own name here.
            localVarRequestOptions.Operation = "SettingsApi.GetSettings";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Get<Dictionary<string, Object>>("/api/5/projects/{projectId}/settings", localVarRequestOptions, this.Configuration);
            // The factory receives the operation name and the raw response and decides whether it
            // counts as a failure. A returned exception is thrown, while null lets the response
            // through. The getter runs twice here, so the multicast check applies to each call.
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetSettings", localVarResponse);
                if (_exception != null) throw _exception;
            }

            // The whole ApiResponse is returned, not just Data, for callers that need more than
            // the settings dictionary.
            return localVarResponse;
        }

        /// <summary>
        /// Get project settings of Document / Check Settings / Advanced Settings
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of the project. </param>
        /// <param name="search"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of Dictionary&lt;string, Object&gt;</returns>
        public async System.Threading.Tasks.Task<Dictionary<string, Object>> GetSettingsAsync(Guid projectId, string search = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            // ConfigureAwait(false) keeps the continuation off any captured synchronization
            // context; an exception from the factory surfaces here when the task is awaited.
            PrideZa.ConnectionApi.Client.ApiResponse<Dictionary<string, Object>> localVarResponse = await GetSettingsWithHttpInfoAsync(projectId, search, null, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Get project settings of Document / Check Settings / Advanced Settings
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of the project. </param>
        /// <param name="search"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (Dictionary&lt;string, Object&gt;)</returns>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<Dictionary<string, Object>>> GetSettingsWithHttpInfoAsync(Guid projectId, string search = null, string requestedType = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            // Builds the request the same way as GetSettingsWithHttpInfo, up to the Accept header.
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            // to determine the Content-Type header
            String[] _contentTypes1 = new String[] {
                "application/json"
            };
            String localVarHttpContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarHttpContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarHttpContentType);


            // Unlike the blocking variant, the chosen value is held in one local and added once,
            // only when non-null; for a non-empty requestedType the outcome is the same.
            string accept = requestedType;
            if (string.IsNullOrEmpty(accept))
            {
                // select the Accept header based on avaliable HTTP content types
                accept = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_contentTypes1);
            }

            if (accept != null) localVarRequestOptions.HeaderParameters.Add("Accept", accept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            // Same null-only omission of search as the blocking call.
            if (search != null) localVarRequestOptions.QueryParameters.Add(PrideZa.ConnectionApi.Client.ClientUtils.ParameterToMultiMap("", "search", search));

            // Same operation label as the blocking read, so both paths report under one name.
            localVarRequestOptions.Operation = "SettingsApi.GetSettings";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<Dictionary<string, Object>>("/api/5/projects/{projectId}/settings", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            // The cancellationToken is used only by the GetAsync call above; once a response
            // arrives, it goes through the same factory check under the GetSettings name.
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetSettings", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Update project settings.
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of the project. </param>
        /// <param name="requestBody">Settings to apply, e.g. current settings obtained by GetSettings with new values. (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>Dictionary&lt;string, Object&gt;</returns>
        public Dictionary<string, Object> UpdateSettings(Guid projectId, Dictionary<string, Object> requestBody = null, int operationIndex = 0)
        {
            // Sends requestBody as given, null included, with the default Accept header, and
            // returns only the deserialized reply.
            PrideZa.ConnectionApi.Client.ApiResponse<Dictionary<string, Object>> localVarResponse = UpdateSettingsWithHttpInfo(projectId, requestBody, null, operationIndex);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Update project settings.
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of the project. </param>
        /// <param name="requestBody">Settings to apply, e.g. current settings obtained by GetSettings with new values. (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of Dictionary&lt;string, Object&gt;</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<Dictionary<string, Object>> UpdateSettingsWithHttpInfo(Guid projectId, Dictionary<string, Object> requestBody = null, string requestedType = null, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            // Unlike the GET, this PUT carries a body, so the JSON content type is offered to
            // SelectHeaderContentType and, if selected, sent as Content-Type.
            String[] _contentTypes = new String[] {
                "application/json"
            };

            // to determine the Content-Type header
            String localVarHttpContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarHttpContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarHttpContentType);


            // Same Accept rule as GetSettingsWithHttpInfo: null or empty picks from the JSON list,
            // and anything else is sent verbatim.
            if (string.IsNullOrEmpty(requestedType))
            {
                // select the Accept header based on avaliable HTTP content types
                var accepts = new String[] { "application/json" };

                String localVarHttpHeaderAccept = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(accepts);
                if (localVarHttpHeaderAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarHttpHeaderAccept);
            }
            else
            {
                localVarRequestOptions.HeaderParameters.Add("Accept", requestedType);
            }


            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            // The caller's dictionary becomes the request body as it is; a null argument leaves
            // Data null.
            localVarRequestOptions.Data = requestBody;

            localVarRequestOptions.Operation = "SettingsApi.UpdateSettings";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Put<Dictionary<string, Object>>("/api/5/projects/{projectId}/settings", localVarRequestOptions, this.Configuration);
            // Failures are mapped under the UpdateSettings name, so the factory can tell the two
            // operations apart.
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("UpdateSettings", localVarResponse);
                if (_exception != null) throw _exception;
            }

            // The full response is returned, leaving Data extraction to UpdateSettings or the
            // caller.
            return localVarResponse;
        }

        /// <summary>
        /// Update project settings.
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of the project. </param>
        /// <param name="requestBody">Settings to apply, e.g. current settings obtained by GetSettings with new values. (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of Dictionary&lt;string, Object&gt;</returns>
        public async System.Threading.Tasks.Task<Dictionary<string, Object>> UpdateSettingsAsync(Guid projectId, Dictionary<string, Object> requestBody = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            // Awaits the full-response variant with no requested type and returns only Data.
            PrideZa.ConnectionApi.Client.ApiResponse<Dictionary<string, Object>> localVarResponse = await UpdateSettingsWithHttpInfoAsync(projectId, requestBody, null, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Update project settings.
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of the project. </param>
        /// <param name="requestBody">Settings to apply, e.g. current settings obtained by GetSettings with new values. (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (Dictionary&lt;string, Object&gt;)</returns>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<Dictionary<string, Object>>> UpdateSettingsWithHttpInfoAsync(Guid projectId, Dictionary<string, Object> requestBody = null, string requestedType = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            // A fresh options object, as in every other call, so nothing is shared between
            // concurrent requests.
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            String[] _contentTypes = new String[] {
                "application/json"
            };

            // to determine the Content-Type header
            String localVarHttpContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarHttpContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarHttpContentType);


            // Accept is chosen as in the blocking update: a non-empty requestedType wins,
            // otherwise the JSON list decides, and a null result adds no header.
            string accept = requestedType;
            if (string.IsNullOrEmpty(accept))
            {
                // select the Accept header based on avaliable HTTP content types
                var accepts = new String[] { "application/json" };
                accept = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(accepts);
            }

            if (accept != null) localVarRequestOptions.HeaderParameters.Add("Accept", accept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            // Body and path value mirror the blocking update; the cancellationToken is used only
            // by PutAsync below.
            localVarRequestOptions.Data = requestBody;

            localVarRequestOptions.Operation = "SettingsApi.UpdateSettings";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.PutAsync<Dictionary<string, Object>>("/api/5/projects/{projectId}/settings", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            // Same factory check as the blocking update, so awaited and blocking updates fail in
            // the same way.
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("UpdateSettings", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

    }

}
