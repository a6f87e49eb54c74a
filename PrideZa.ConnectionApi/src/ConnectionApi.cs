using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using RestSharp;

using PrideZa.ConnectionApi.Client;
using PrideZa.Api.Connection.Model;

namespace PrideZa.ConnectionApi.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class ConnectionApi : IConnectionApi, IConnectionApiSync, PrideZa.ConnectionApi.Client.IApiAccessor, IConnectionApiAsync
    {
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionApi"/> class.
        /// </summary>
        /// <returns></returns>
        public ConnectionApi() : this((string)null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionApi"/> class
        /// using basePath endpoint
        /// </summary>
        /// <param name="basePath">The target service's base path in URL format.</param>
        /// <returns></returns>
        public ConnectionApi(string basePath)
        {
            this.Configuration = PrideZa.ConnectionApi.Client.Configuration.MergeConfigurations(
                PrideZa.ConnectionApi.Client.GlobalConfiguration.Instance,
                new PrideZa.ConnectionApi.Client.Configuration { BasePath = basePath }
            );
            this.Client = new PrideZa.ConnectionApi.Client.ApiClient(this.Configuration.BasePath);
            this.AsynchronousClient = new PrideZa.ConnectionApi.Client.ApiClient(this.Configuration.BasePath);
            this.ExceptionFactory = PrideZa.ConnectionApi.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public ConnectionApi(PrideZa.ConnectionApi.Client.Configuration configuration)
        {
            if (configuration == null) throw new ArgumentNullException("configuration");

            this.Configuration = PrideZa.ConnectionApi.Client.Configuration.MergeConfigurations(
                PrideZa.ConnectionApi.Client.GlobalConfiguration.Instance,
                configuration
            );
            this.Client = new PrideZa.ConnectionApi.Client.ApiClient(this.Configuration.BasePath);
            this.AsynchronousClient = new PrideZa.ConnectionApi.Client.ApiClient(this.Configuration.BasePath);
            this.ExceptionFactory = PrideZa.ConnectionApi.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionApi"/> class
        /// using a Configuration object and client instance.
        /// </summary>
        /// <param name="client">The client interface for synchronous API access.</param>
        /// <param name="asyncClient">The client interface for asynchronous API access.</param>
        /// <param name="configuration">The configuration object.</param>
        public ConnectionApi(PrideZa.ConnectionApi.Client.ISynchronousClient client, PrideZa.ConnectionApi.Client.IAsynchronousClient asyncClient, PrideZa.ConnectionApi.Client.IReadableConfiguration configuration)
        {
            if (client == null) throw new ArgumentNullException("client");
            if (asyncClient == null) throw new ArgumentNullException("asyncClient");
            if (configuration == null) throw new ArgumentNullException("configuration");

            this.Client = client;
            this.AsynchronousClient = asyncClient;
            this.Configuration = configuration;
            this.ExceptionFactory = PrideZa.ConnectionApi.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the API client. 
        /// </summary>
        /// <value>An instance of the ApiClient</value>
        public PrideZa.ConnectionApi.Client.IAsynchronousClient AsynchronousClient { get; set; }

        /// <summary>
        /// Gets the API client. 
        /// </summary>
        /// <value>An instance of the ApiClient</value>
        public PrideZa.ConnectionApi.Client.ISynchronousClient Client { get; set; }

        /// <summary>
        /// Returns the base path of this service.
        /// </summary>
        /// <returns>Service base path, e.g. 'http://localhost:9090'</returns>
        public string GetBasePath()
        {
            return this.Configuration.BasePath;
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public PrideZa.ConnectionApi.Client.IReadableConfiguration Configuration { get; set; }

        /// <summary>
        /// Gets the exception factory to be applied for failed requests
        /// </summary>
        /// <returns>Exception factory</returns>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Copy an existing connection with the given ID
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="name"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ConConnection</returns>
        public ConConnection CopyConnection(Guid projectId, int connectionId, string name = null, int operationIndex = 0)
        {
            ApiResponse<ConConnection> localVarResponse = CopyConnectionWithHttpInfo(projectId, connectionId, name);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Copy an existing connection with the given ID
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="name"> (optional)</param>
        /// <param name="requestedType">Request for the given type - application/json,text/plain</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of ConConnection</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<ConConnection> CopyConnectionWithHttpInfo(Guid projectId, int connectionId, string name = null, string requestedType = null, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            // to determine the Content-Type header
            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            // to determine the Accept header
            var _accepts = requestedType;

            if (string.IsNullOrEmpty(_accepts))
            {
                // to determine the Accept header
                String[] _accepts_ = new String[] {
                    "application/json"
                };
                _accepts = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts_);
                if (_accepts != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accepts);
            }

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            if (name != null)
            {
                localVarRequestOptions.QueryParameters.Add(PrideZa.ConnectionApi.Client.ClientUtils.ParameterToMultiMap("", "name", name)); // query parameter
            }

            // make the HTTP request
            

            localVarRequestOptions.Operation = "ConnectionApi.CopyConnection";
            localVarRequestOptions.OperationIndex = operationIndex;

            var localVarResponse = this.Client.Post<ConConnection>("/api/5/projects/{projectId}/connections/{connectionId}/copy", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("CopyConnection", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Copy an existing connection with the given ID
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="name"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConConnection</returns>
        public async System.Threading.Tasks.Task<ConConnection> CopyConnectionAsync(Guid projectId, int connectionId, string name = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<ConConnection> localVarResponse = await CopyConnectionWithHttpInfoAsync(projectId, connectionId, name, null, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Copy an existing connection with the given ID
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="name"> (optional)</param>
        /// <param name="requestedType">Request for the given type - application/json,text/plain</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConConnection)</returns>
        public async Task<PrideZa.ConnectionApi.Client.ApiResponse<ConConnection>> CopyConnectionWithHttpInfoAsync(Guid projectId, int connectionId, string name = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            // to determine the Content-Type header
            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            // to determine the Accept header
            var _accepts = requestedType;

            if (string.IsNullOrEmpty(_accepts))
            {
                // to determine the Accept header
                String[] _accepts_ = new String[] {
                    "application/json"
                };
                _accepts = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts_);
            }
            if (_accepts != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accepts);
            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            if (name != null)
            {
                localVarRequestOptions.QueryParameters.Add(PrideZa.ConnectionApi.Client.ClientUtils.ParameterToMultiMap("", "name", name)); // query parameter
            }

            localVarRequestOptions.Operation = "ConnectionApi.CopyConnection";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var response = await this.AsynchronousClient.PostAsync<ConConnection>("/api/5/projects/{projectId}/connections/{connectionId}/copy", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("CopyConnection", response);
                if (_exception != null) throw _exception;
            }

            return response;
        }

        /// <summary>
        /// Create an empty connection with no members, calculation model, and analysis model
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="name"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ConConnection</returns>
        public ConConnection CreateEmptyConnection(Guid projectId, string name = null, int operationIndex = 0)
        {
            ApiResponse<ConConnection> localVarResponse = CreateEmptyConnectionWithHttpInfo(projectId, name);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Create an empty connection with no members, calculation model, and analysis model
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="name"> (optional)</param>
        /// <param name="requestedType">Request for the given type - application/json,text/plain</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of ConConnection</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<ConConnection> CreateEmptyConnectionWithHttpInfo(Guid projectId, string name = null, string requestedType = null, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            // to determine the Content-Type header
            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            // to determine the Accept header
            var _accepts = requestedType;

            if (string.IsNullOrEmpty(_accepts))
            {
                // to determine the Accept header
                String[] _accepts_ = new String[] {
                    "application/json"
                };
                _accepts = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts_);
                if (_accepts != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accepts);
            }

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            if (name != null)
            {
                localVarRequestOptions.QueryParameters.Add(PrideZa.ConnectionApi.Client.ClientUtils.ParameterToMultiMap("", "name", name)); // query parameter
            }

            // make the HTTP request
            

            localVarRequestOptions.Operation = "ConnectionApi.CreateEmptyConnection";
            localVarRequestOptions.OperationIndex = operationIndex;

            var localVarResponse = this.Client.Post<ConConnection>("/api/5/projects/{projectId}/connections", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("CreateEmptyConnection", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Create an empty connection with no members, calculation model, and analysis model
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="name"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConConnection</returns>
        public async System.Threading.Tasks.Task<ConConnection> CreateEmptyConnectionAsync(Guid projectId, string name = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<ConConnection> localVarResponse = await CreateEmptyConnectionWithHttpInfoAsync(projectId, name, null, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Create an empty connection with no members, calculation model, and analysis model
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="name"> (optional)</param>
        /// <param name="requestedType">Request for the given type - application/json,text/plain</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConConnection)</returns>
        public async Task<PrideZa.ConnectionApi.Client.ApiResponse<ConConnection>> CreateEmptyConnectionWithHttpInfoAsync(Guid projectId, string name = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            // to determine the Content-Type header
            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            // to determine the Accept header
            var _accepts = requestedType;

            if (string.IsNullOrEmpty(_accepts))
            {
                // to determine the Accept header
                String[] _accepts_ = new String[] {
                    "application/json"
                };
                _accepts = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts_);
            }
            if (_accepts != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accepts);
            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            if (name != null)
            {
                localVarRequestOptions.QueryParameters.Add(PrideZa.ConnectionApi.Client.ClientUtils.ParameterToMultiMap("", "name", name)); // query parameter
            }

            localVarRequestOptions.Operation = "ConnectionApi.CreateEmptyConnection";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var response = await this.AsynchronousClient.PostAsync<ConConnection>("/api/5/projects/{projectId}/connections", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("CreateEmptyConnection", response);
                if (_exception != null) throw _exception;
            }

            return response;
        }

        /// <summary>
        /// Delete a connection by a given ID
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>List&lt;ConConnection&gt;</returns>
        public List<ConConnection> DeleteConnection(Guid projectId, int connectionId, int operationIndex = 0)
        {
            ApiResponse<List<ConConnection>> localVarResponse = DeleteConnectionWithHttpInfo(projectId, connectionId);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Delete a connection by a given ID
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="requestedType">Request for the given type - application/json,text/plain</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of List&lt;ConConnection&gt;</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<List<ConConnection>> DeleteConnectionWithHttpInfo(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            // to determine the Content-Type header
            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            // to determine the Accept header
            var _accepts = requestedType;

            if (string.IsNullOrEmpty(_accepts))
            {
                // to determine the Accept header
                String[] _accepts_ = new String[] {
                    "application/json"
                };
                _accepts = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts_);
                if (_accepts != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accepts);
            }

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter

            // make the HTTP request
            

            localVarRequestOptions.Operation = "ConnectionApi.DeleteConnection";
            localVarRequestOptions.OperationIndex = operationIndex;

            var localVarResponse = this.Client.Delete<List<ConConnection>>("/api/5/projects/{projectId}/connections/{connectionId}", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("DeleteConnection", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Delete a connection by a given ID
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;ConConnection&gt;</returns>
        public async System.Threading.Tasks.Task<List<ConConnection>> DeleteConnectionAsync(Guid projectId, int connectionId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<List<ConConnection>> localVarResponse = await DeleteConnectionWithHttpInfoAsync(projectId, connectionId, null, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Delete a connection by a given ID
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="requestedType">Request for the given type - application/json,text/plain</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;ConConnection&gt;)</returns>
        public async Task<PrideZa.ConnectionApi.Client.ApiResponse<List<ConConnection>>> DeleteConnectionWithHttpInfoAsync(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            // to determine the Content-Type header
            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            // to determine the Accept header
            var _accepts = requestedType;

            if (string.IsNullOrEmpty(_accepts))
            {
                // to determine the Accept header
                String[] _accepts_ = new String[] {
                    "application/json"
                };
                _accepts = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts_);
            }
            if (_accepts != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accepts);
            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter

            localVarRequestOptions.Operation = "ConnectionApi.DeleteConnection";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var response = await this.AsynchronousClient.DeleteAsync<List<ConConnection>>("/api/5/projects/{projectId}/connections/{connectionId}", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("DeleteConnection", response);
                if (_exception != null) throw _exception;
            }

            return response;
        }

        /// <summary>
        /// Retrieve a connection by a given ID
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ConConnection</returns>
        public ConConnection GetConnection(Guid projectId, int connectionId, int operationIndex = 0)
        {
            ApiResponse<ConConnection> localVarResponse = GetConnectionWithHttpInfo(projectId, connectionId);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Retrieve a connection by a given ID
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="requestedType">Request for the given type - application/json,text/plain</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of ConConnection</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<ConConnection> GetConnectionWithHttpInfo(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            // to determine the Content-Type header
            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            // to determine the Accept header
            var _accepts = requestedType;

            if (string.IsNullOrEmpty(_accepts))
            {
                // to determine the Accept header
                String[] _accepts_ = new String[] {
                    "application/json"
                };
                _accepts = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts_);
                if (_accepts != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accepts);
            }

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter

            // make the HTTP request
            

            localVarRequestOptions.Operation = "ConnectionApi.GetConnection";
            localVarRequestOptions.OperationIndex = operationIndex;

            var localVarResponse = this.Client.Get<ConConnection>("/api/5/projects/{projectId}/connections/{connectionId}", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetConnection", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Retrieve a connection by a given ID
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConConnection</returns>
        public async System.Threading.Tasks.Task<ConConnection> GetConnectionAsync(Guid projectId, int connectionId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<ConConnection> localVarResponse = await GetConnectionWithHttpInfoAsync(projectId, connectionId, null, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Retrieve a connection by a given ID
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="requestedType">Request for the given type - application/json,text/plain</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConConnection)</returns>
        public async Task<PrideZa.ConnectionApi.Client.ApiResponse<ConConnection>> GetConnectionWithHttpInfoAsync(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            // to determine the Content-Type header
            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            // to determine the Accept header
            var _accepts = requestedType;

            if (string.IsNullOrEmpty(_accepts))
            {
                // to determine the Accept header
                String[] _accepts_ = new String[] {
                    "application/json"
                };
                _accepts = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts_);
            }
            if (_accepts != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accepts);
            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter

            localVarRequestOptions.Operation = "ConnectionApi.GetConnection";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var response = await this.AsynchronousClient.GetAsync<ConConnection>("/api/5/projects/{projectId}/connections/{connectionId}", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetConnection", response);
                if (_exception != null) throw _exception;
            }

            return response;
        }

        /// <summary>
        /// Get the topology in the IOM format with all the members, studs and plates
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>string</returns>
        public string GetConnectionTopology(Guid projectId, int connectionId, int operationIndex = 0)
        {
            ApiResponse<string> localVarResponse = GetConnectionTopologyWithHttpInfo(projectId, connectionId);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Get the topology in the IOM format with all the members, studs and plates
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="requestedType">Request for the given type - application/json,text/plain</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of string</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<string> GetConnectionTopologyWithHttpInfo(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            // to determine the Content-Type header
            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            // to determine the Accept header
            var _accepts = requestedType;

            if (string.IsNullOrEmpty(_accepts))
            {
                // to determine the Accept header
                String[] _accepts_ = new String[] {
                    "text/plain"
                };
                _accepts = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts_);
                if (_accepts != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accepts);
            }

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter

            // make the HTTP request
            

            localVarRequestOptions.Operation = "ConnectionApi.GetConnectionTopology";
            localVarRequestOptions.OperationIndex = operationIndex;

            var localVarResponse = this.Client.Get<string>("/api/5/projects/{projectId}/connections/{connectionId}/get-topology", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetConnectionTopology", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Get the topology in the IOM format with all the members, studs and plates
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of string</returns>
        public async System.Threading.Tasks.Task<string> GetConnectionTopologyAsync(Guid projectId, int connectionId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<string> localVarResponse = await GetConnectionTopologyWithHttpInfoAsync(projectId, connectionId, null, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Get the topology in the IOM format with all the members, studs and plates
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="requestedType">Request for the given type - application/json,text/plain</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (string)</returns>
        public async Task<PrideZa.ConnectionApi.Client.ApiResponse<string>> GetConnectionTopologyWithHttpInfoAsync(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            // to determine the Content-Type header
            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            // to determine the Accept header
            var _accepts = requestedType;

            if (string.IsNullOrEmpty(_accepts))
            {
                // to determine the Accept header
                String[] _accepts_ = new String[] {
                    "text/plain"
                };
                _accepts = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts_);
            }
            if (_accepts != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accepts);
            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter

            localVarRequestOptions.Operation = "ConnectionApi.GetConnectionTopology";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var response = await this.AsynchronousClient.GetAsync<string>("/api/5/projects/{projectId}/connections/{connectionId}/get-topology", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetConnectionTopology", response);
                if (_exception != null) throw _exception;
            }

            return response;
        }

        /// <summary>
        /// Get information about project connection
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>List&lt;ConConnection&gt;</returns>
        public List<ConConnection> GetConnections(Guid projectId, int operationIndex = 0)
        {
            ApiResponse<List<ConConnection>> localVarResponse = GetConnectionsWithHttpInfo(projectId);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Get information about project connection
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="requestedType">Request for the given type - application/json,text/plain</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of List&lt;ConConnection&gt;</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<List<ConConnection>> GetConnectionsWithHttpInfo(Guid projectId, string requestedType = null, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            // to determine the Content-Type header
            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            // to determine the Accept header
            var _accepts = requestedType;

            if (string.IsNullOrEmpty(_accepts))
            {
                // to determine the Accept header
                String[] _accepts_ = new String[] {
                    "application/json"
                };
                _accepts = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts_);
                if (_accepts != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accepts);
            }

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter

            // make the HTTP request
            

            localVarRequestOptions.Operation = "ConnectionApi.GetConnections";
            localVarRequestOptions.OperationIndex = operationIndex;

            var localVarResponse = this.Client.Get<List<ConConnection>>("/api/5/projects/{projectId}/connections", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetConnections", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Get information about project connection
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;ConConnection&gt;</returns>
        public async System.Threading.Tasks.Task<List<ConConnection>> GetConnectionsAsync(Guid projectId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<List<ConConnection>> localVarResponse = await GetConnectionsWithHttpInfoAsync(projectId, null, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Get information about project connection
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="requestedType">Request for the given type - application/json,text/plain</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;ConConnection&gt;)</returns>
        public async Task<PrideZa.ConnectionApi.Client.ApiResponse<List<ConConnection>>> GetConnectionsWithHttpInfoAsync(Guid projectId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            // to determine the Content-Type header
            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            // to determine the Accept header
            var _accepts = requestedType;

            if (string.IsNullOrEmpty(_accepts))
            {
                // to determine the Accept header
                String[] _accepts_ = new String[] {
                    "application/json"
                };
                _accepts = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts_);
            }
            if (_accepts != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accepts);
            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter

            localVarRequestOptions.Operation = "ConnectionApi.GetConnections";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var response = await this.AsynchronousClient.GetAsync<List<ConConnection>>("/api/5/projects/{projectId}/connections", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetConnections", response);
                if (_exception != null) throw _exception;
            }

            return response;
        }

        /// <summary>
        /// Get the valuation of the production cost for the selected connection
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ConProductionCost</returns>
        public ConProductionCost GetProductionCost(Guid projectId, int connectionId, int operationIndex = 0)
        {
            ApiResponse<ConProductionCost> localVarResponse = GetProductionCostWithHttpInfo(projectId, connectionId);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Get the valuation of the production cost for the selected connection
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="requestedType">Request for the given type - application/json,text/plain</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of ConProductionCost</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<ConProductionCost> GetProductionCostWithHttpInfo(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            // to determine the Content-Type header
            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            // to determine the Accept header
            var _accepts = requestedType;

            if (string.IsNullOrEmpty(_accepts))
            {
                // to determine the Accept header
                String[] _accepts_ = new String[] {
                    "application/json"
                };
                _accepts = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts_);
                if (_accepts != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accepts);
            }

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter

            // make the HTTP request
            

            localVarRequestOptions.Operation = "ConnectionApi.GetProductionCost";
            localVarRequestOptions.OperationIndex = operationIndex;

            var localVarResponse = this.Client.Get<ConProductionCost>("/api/5/projects/{projectId}/connections/{connectionId}/production-cost", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetProductionCost", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Get the valuation of the production cost for the selected connection
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConProductionCost</returns>
        public async System.Threading.Tasks.Task<ConProductionCost> GetProductionCostAsync(Guid projectId, int connectionId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<ConProductionCost> localVarResponse = await GetProductionCostWithHttpInfoAsync(projectId, connectionId, null, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Get the valuation of the production cost for the selected connection
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="requestedType">Request for the given type - application/json,text/plain</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConProductionCost)</returns>
        public async Task<PrideZa.ConnectionApi.Client.ApiResponse<ConProductionCost>> GetProductionCostWithHttpInfoAsync(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            // to determine the Content-Type header
            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            // to determine the Accept header
            var _accepts = requestedType;

            if (string.IsNullOrEmpty(_accepts))
            {
                // to determine the Accept header
                String[] _accepts_ = new String[] {
                    "application/json"
                };
                _accepts = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts_);
            }
            if (_accepts != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accepts);
            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter

            localVarRequestOptions.Operation = "ConnectionApi.GetProductionCost";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var response = await this.AsynchronousClient.GetAsync<ConProductionCost>("/api/5/projects/{projectId}/connections/{connectionId}/production-cost", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetProductionCost", response);
                if (_exception != null) throw _exception;
            }

            return response;
        }

        /// <summary>
        /// Update an existing connection.
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="conConnection"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ConConnection</returns>
        public ConConnection UpdateConnection(Guid projectId, int connectionId, ConConnection conConnection = null, int operationIndex = 0)
        {
            ApiResponse<ConConnection> localVarResponse = UpdateConnectionWithHttpInfo(projectId, connectionId, conConnection);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Update an existing connection.
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="conConnection"> (optional)</param>
        /// <param name="requestedType">Request for the given type - application/json,text/plain</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of ConConnection</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<ConConnection> UpdateConnectionWithHttpInfo(Guid projectId, int connectionId, ConConnection conConnection = null, string requestedType = null, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                "application/json"
            };

            // to determine the Content-Type header
            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            // to determine the Accept header
            var _accepts = requestedType;

            if (string.IsNullOrEmpty(_accepts))
            {
                // to determine the Accept header
                String[] _accepts_ = new String[] {
                    "application/json"
                };
                _accepts = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts_);
                if (_accepts != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accepts);
            }

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.Data = conConnection;

            // make the HTTP request
            

            localVarRequestOptions.Operation = "ConnectionApi.UpdateConnection";
            localVarRequestOptions.OperationIndex = operationIndex;

            var localVarResponse = this.Client.Put<ConConnection>("/api/5/projects/{projectId}/connections/{connectionId}", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("UpdateConnection", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Update an existing connection.
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="conConnection"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConConnection</returns>
        public async System.Threading.Tasks.Task<ConConnection> UpdateConnectionAsync(Guid projectId, int connectionId, ConConnection conConnection = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<ConConnection> localVarResponse = await UpdateConnectionWithHttpInfoAsync(projectId, connectionId, conConnection, null, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Update an existing connection.
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="conConnection"> (optional)</param>
        /// <param name="requestedType">Request for the given type - application/json,text/plain</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConConnection)</returns>
        public async Task<PrideZa.ConnectionApi.Client.ApiResponse<ConConnection>> UpdateConnectionWithHttpInfoAsync(Guid projectId, int connectionId, ConConnection conConnection = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                "application/json"
            };

            // to determine the Content-Type header
            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            // to determine the Accept header
            var _accepts = requestedType;

            if (string.IsNullOrEmpty(_accepts))
            {
                // to determine the Accept header
                String[] _accepts_ = new String[] {
                    "application/json"
                };
                _accepts = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts_);
            }
            if (_accepts != null) localVarRequestOptions.HeaderParameters.Add("Accept", _accepts);
            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.Data = conConnection;

            localVarRequestOptions.Operation = "ConnectionApi.UpdateConnection";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var response = await this.AsynchronousClient.PutAsync<ConConnection>("/api/5/projects/{projectId}/connections/{connectionId}", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("UpdateConnection", response);
                if (_exception != null) throw _exception;
            }

            return response;
        }

    }
}
