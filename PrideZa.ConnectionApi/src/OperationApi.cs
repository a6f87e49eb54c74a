using System;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.ConnectionApi.Client;
using PrideZa.Api.Connection.Model.Operations;

namespace PrideZa.ConnectionApi.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class OperationApi : IOperationApi, IOperationApiSync, PrideZa.ConnectionApi.Client.IApiAccessor
    {
        private PrideZa.ConnectionApi.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="OperationApi"/> class
        /// </summary>
        public OperationApi() : this((string)null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OperationApi"/> class
        /// </summary>
        /// <param name="basePath">The base path.</param>
        public OperationApi(String basePath)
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
        /// Initializes a new instance of the <see cref="OperationApi"/> class
        /// </summary>
        public OperationApi(PrideZa.ConnectionApi.Client.Configuration configuration)
        {
            if (configuration == null)
                throw new ArgumentNullException("configuration");

            this.Configuration = PrideZa.ConnectionApi.Client.Configuration.MergeConfigurations(
                PrideZa.ConnectionApi.Client.GlobalConfiguration.Instance,
                configuration
            );
            this.Client = new PrideZa.ConnectionApi.Client.ApiClient(this.Configuration.BasePath);
            this.AsynchronousClient = new PrideZa.ConnectionApi.Client.ApiClient(this.Configuration.BasePath);
            ExceptionFactory = PrideZa.ConnectionApi.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OperationApi"/> class
        /// using a Configuration object and client instance.
        /// </summary>
        /// <param name="client">The client interface for synchronous API access.</param>
        /// <param name="asyncClient">The client interface for asynchronous API access.</param>
        /// <param name="configuration">The configuration object.</param>
        public OperationApi(PrideZa.ConnectionApi.Client.ISynchronousClient client, PrideZa.ConnectionApi.Client.IAsynchronousClient asyncClient, PrideZa.ConnectionApi.Client.IReadableConfiguration configuration)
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
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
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
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Gets or sets the AsynchronousClient
        /// </summary>
        /// <value>An instance of the IAsynchronousClient</value>
        public PrideZa.ConnectionApi.Client.IAsynchronousClient AsynchronousClient { get; set; }

        /// <summary>
        /// Gets or sets the Client
        /// </summary>
        /// <value>An instance of the ISynchronousClient</value>
        public PrideZa.ConnectionApi.Client.ISynchronousClient Client { get; set; }

        /// <exception cref="PrideZa.Api.Connection.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="conAnchorGridOperation"> (optional)</param>
        /// <param name="operationIndex">Index of the operation per API call (optional, default to 0)</param>
        /// <returns>ConAddOperationResult</returns>
        public PrideZa.Api.Connection.Model.Operations.ConAddOperationResult AddAnchorGridOperation(Guid projectId, int connectionId, PrideZa.Api.Connection.Model.Operations.ConAnchorGridOperation conAnchorGridOperation = default(PrideZa.Api.Connection.Model.Operations.ConAnchorGridOperation), int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult> localVarResponse = AddAnchorGridOperationWithHttpInfo(projectId, connectionId, conAnchorGridOperation, null, operationIndex);
            return localVarResponse.Data;
        }

        /// <exception cref="PrideZa.Api.Connection.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="conAnchorGridOperation"> (optional)</param>
        /// <param name="requestedType"> the return representation (optional)</param>
        /// <param name="operationIndex">Index of the operation per API call (optional, default to 0)</param>
        /// <returns>ApiResponse of ConAddOperationResult</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult> AddAnchorGridOperationWithHttpInfo(Guid projectId, int connectionId, PrideZa.Api.Connection.Model.Operations.ConAnchorGridOperation conAnchorGridOperation = default(PrideZa.Api.Connection.Model.Operations.ConAnchorGridOperation), string requestedType = default(string), int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            String[] _contentTypes = new String[] {
                "application/json"
            };
            String[] _accepts = new String[] {
                "application/json"
            };

            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = String.IsNullOrEmpty(requestedType)
                ? PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts)
                : requestedType;
            if (localVarAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.Data = conAnchorGridOperation;

            localVarRequestOptions.Operation = "OperationApi.AddAnchorGridOperation";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Post<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult>("/api/5/projects/{projectId}/connections/{connectionId}/operations/anchor-grid", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("AddAnchorGridOperation", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <exception cref="PrideZa.Api.Connection.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="conAnchorGridOperation"> (optional)</param>
        /// <param name="operationIndex">Index of the operation per API call (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAddOperationResult</returns>
        public async System.Threading.Tasks.Task<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult> AddAnchorGridOperationAsync(Guid projectId, int connectionId, PrideZa.Api.Connection.Model.Operations.ConAnchorGridOperation conAnchorGridOperation = default(PrideZa.Api.Connection.Model.Operations.ConAnchorGridOperation), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult> localVarResponse = await AddAnchorGridOperationWithHttpInfoAsync(projectId, connectionId, conAnchorGridOperation, null, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <exception cref="PrideZa.Api.Connection.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="conAnchorGridOperation"> (optional)</param>
        /// <param name="requestedType"> the return representation (optional)</param>
        /// <param name="operationIndex">Index of the operation per API call (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAddOperationResult)</returns>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult>> AddAnchorGridOperationWithHttpInfoAsync(Guid projectId, int connectionId, PrideZa.Api.Connection.Model.Operations.ConAnchorGridOperation conAnchorGridOperation = default(PrideZa.Api.Connection.Model.Operations.ConAnchorGridOperation), string requestedType = default(string), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            String[] _contentTypes = new String[] {
                "application/json"
            };
            String[] _accepts = new String[] {
                "application/json"
            };

            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = String.IsNullOrEmpty(requestedType)
                ? PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts)
                : requestedType;
            if (localVarAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.Data = conAnchorGridOperation;

            localVarRequestOptions.Operation = "OperationApi.AddAnchorGridOperation";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.PostAsync<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult>("/api/5/projects/{projectId}/connections/{connectionId}/operations/anchor-grid", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("AddAnchorGridOperation", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <exception cref="PrideZa.Api.Connection.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="conBoltGridOperation"> (optional)</param>
        /// <param name="operationIndex">Index of the operation per API call (optional, default to 0)</param>
        /// <returns>ConAddOperationResult</returns>
        public PrideZa.Api.Connection.Model.Operations.ConAddOperationResult AddBoltGridOperation(Guid projectId, int connectionId, PrideZa.Api.Connection.Model.Operations.ConBoltGridOperation conBoltGridOperation = default(PrideZa.Api.Connection.Model.Operations.ConBoltGridOperation), int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult> localVarResponse = AddBoltGridOperationWithHttpInfo(projectId, connectionId, conBoltGridOperation, null, operationIndex);
            return localVarResponse.Data;
        }

        /// <exception cref="PrideZa.Api.Connection.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="conBoltGridOperation"> (optional)</param>
        /// <param name="requestedType"> the return representation (optional)</param>
        /// <param name="operationIndex">Index of the operation per API call (optional, default to 0)</param>
        /// <returns>ApiResponse of ConAddOperationResult</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult> AddBoltGridOperationWithHttpInfo(Guid projectId, int connectionId, PrideZa.Api.Connection.Model.Operations.ConBoltGridOperation conBoltGridOperation = default(PrideZa.Api.Connection.Model.Operations.ConBoltGridOperation), string requestedType = default(string), int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            String[] _contentTypes = new String[] {
                "application/json"
            };
            String[] _accepts = new String[] {
                "application/json"
            };

            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = String.IsNullOrEmpty(requestedType)
                ? PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts)
                : requestedType;
            if (localVarAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.Data = conBoltGridOperation;

            localVarRequestOptions.Operation = "OperationApi.AddBoltGridOperation";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Post<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult>("/api/5/projects/{projectId}/connections/{connectionId}/operations/bolt-grid", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("AddBoltGridOperation", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <exception cref="PrideZa.Api.Connection.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="conBoltGridOperation"> (optional)</param>
        /// <param name="operationIndex">Index of the operation per API call (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAddOperationResult</returns>
        public async System.Threading.Tasks.Task<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult> AddBoltGridOperationAsync(Guid projectId, int connectionId, PrideZa.Api.Connection.Model.Operations.ConBoltGridOperation conBoltGridOperation = default(PrideZa.Api.Connection.Model.Operations.ConBoltGridOperation), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult> localVarResponse = await AddBoltGridOperationWithHttpInfoAsync(projectId, connectionId, conBoltGridOperation, null, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <exception cref="PrideZa.Api.Connection.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="conBoltGridOperation"> (optional)</param>
        /// <param name="requestedType"> the return representation (optional)</param>
        /// <param name="operationIndex">Index of the operation per API call (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAddOperationResult)</returns>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult>> AddBoltGridOperationWithHttpInfoAsync(Guid projectId, int connectionId, PrideZa.Api.Connection.Model.Operations.ConBoltGridOperation conBoltGridOperation = default(PrideZa.Api.Connection.Model.Operations.ConBoltGridOperation), string requestedType = default(string), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            String[] _contentTypes = new String[] {
                "application/json"
            };
            String[] _accepts = new String[] {
                "application/json"
            };

            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = String.IsNullOrEmpty(requestedType)
                ? PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts)
                : requestedType;
            if (localVarAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.Data = conBoltGridOperation;

            localVarRequestOptions.Operation = "OperationApi.AddBoltGridOperation";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.PostAsync<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult>("/api/5/projects/{projectId}/connections/{connectionId}/operations/bolt-grid", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("AddBoltGridOperation", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <exception cref="PrideZa.Api.Connection.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="conContactGridOperation"> (optional)</param>
        /// <param name="operationIndex">Index of the operation per API call (optional, default to 0)</param>
        /// <returns>ConAddOperationResult</returns>
        public PrideZa.Api.Connection.Model.Operations.ConAddOperationResult AddContactGridOperation(Guid projectId, int connectionId, PrideZa.Api.Connection.Model.Operations.ConContactGridOperation conContactGridOperation = default(PrideZa.Api.Connection.Model.Operations.ConContactGridOperation), int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult> localVarResponse = AddContactGridOperationWithHttpInfo(projectId, connectionId, conContactGridOperation, null, operationIndex);
            return localVarResponse.Data;
        }

        /// <exception cref="PrideZa.Api.Connection.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="conContactGridOperation"> (optional)</param>
        /// <param name="requestedType"> the return representation (optional)</param>
        /// <param name="operationIndex">Index of the operation per API call (optional, default to 0)</param>
        /// <returns>ApiResponse of ConAddOperationResult</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult> AddContactGridOperationWithHttpInfo(Guid projectId, int connectionId, PrideZa.Api.Connection.Model.Operations.ConContactGridOperation conContactGridOperation = default(PrideZa.Api.Connection.Model.Operations.ConContactGridOperation), string requestedType = default(string), int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            String[] _contentTypes = new String[] {
                "application/json"
            };
            String[] _accepts = new String[] {
                "application/json"
            };

            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = String.IsNullOrEmpty(requestedType)
                ? PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts)
                : requestedType;
            if (localVarAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.Data = conContactGridOperation;

            localVarRequestOptions.Operation = "OperationApi.AddContactGridOperation";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Post<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult>("/api/5/projects/{projectId}/connections/{connectionId}/operations/contact-grid", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("AddContactGridOperation", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <exception cref="PrideZa.Api.Connection.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="conContactGridOperation"> (optional)</param>
        /// <param name="operationIndex">Index of the operation per API call (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAddOperationResult</returns>
        public async System.Threading.Tasks.Task<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult> AddContactGridOperationAsync(Guid projectId, int connectionId, PrideZa.Api.Connection.Model.Operations.ConContactGridOperation conContactGridOperation = default(PrideZa.Api.Connection.Model.Operations.ConContactGridOperation), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult> localVarResponse = await AddContactGridOperationWithHttpInfoAsync(projectId, connectionId, conContactGridOperation, null, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <exception cref="PrideZa.Api.Connection.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="conContactGridOperation"> (optional)</param>
        /// <param name="requestedType"> the return representation (optional)</param>
        /// <param name="operationIndex">Index of the operation per API call (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAddOperationResult)</returns>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult>> AddContactGridOperationWithHttpInfoAsync(Guid projectId, int connectionId, PrideZa.Api.Connection.Model.Operations.ConContactGridOperation conContactGridOperation = default(PrideZa.Api.Connection.Model.Operations.ConContactGridOperation), string requestedType = default(string), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            String[] _contentTypes = new String[] {
                "application/json"
            };
            String[] _accepts = new String[] {
                "application/json"
            };

            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = String.IsNullOrEmpty(requestedType)
                ? PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts)
                : requestedType;
            if (localVarAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.Data = conContactGridOperation;

            localVarRequestOptions.Operation = "OperationApi.AddContactGridOperation";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.PostAsync<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult>("/api/5/projects/{projectId}/connections/{connectionId}/operations/contact-grid", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("AddContactGridOperation", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <exception cref="PrideZa.Api.Connection.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="conContactOperation"> (optional)</param>
        /// <param name="operationIndex">Index of the operation per API call (optional, default to 0)</param>
        /// <returns>ConAddOperationResult</returns>
        public PrideZa.Api.Connection.Model.Operations.ConAddOperationResult AddContactOperation(Guid projectId, int connectionId, PrideZa.Api.Connection.Model.Operations.ConContactOperation conContactOperation = default(PrideZa.Api.Connection.Model.Operations.ConContactOperation), int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult> localVarResponse = AddContactOperationWithHttpInfo(projectId, connectionId, conContactOperation, null, operationIndex);
            return localVarResponse.Data;
        }

        /// <exception cref="PrideZa.Api.Connection.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="conContactOperation"> (optional)</param>
        /// <param name="requestedType"> the return representation (optional)</param>
        /// <param name="operationIndex">Index of the operation per API call (optional, default to 0)</param>
        /// <returns>ApiResponse of ConAddOperationResult</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult> AddContactOperationWithHttpInfo(Guid projectId, int connectionId, PrideZa.Api.Connection.Model.Operations.ConContactOperation conContactOperation = default(PrideZa.Api.Connection.Model.Operations.ConContactOperation), string requestedType = default(string), int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            String[] _contentTypes = new String[] {
                "application/json"
            };
            String[] _accepts = new String[] {
                "application/json"
            };

            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = String.IsNullOrEmpty(requestedType)
                ? PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts)
                : requestedType;
            if (localVarAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.Data = conContactOperation;

            localVarRequestOptions.Operation = "OperationApi.AddContactOperation";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Post<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult>("/api/5/projects/{projectId}/connections/{connectionId}/operations/contact", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("AddContactOperation", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <exception cref="PrideZa.Api.Connection.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="conContactOperation"> (optional)</param>
        /// <param name="operationIndex">Index of the operation per API call (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAddOperationResult</returns>
        public async System.Threading.Tasks.Task<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult> AddContactOperationAsync(Guid projectId, int connectionId, PrideZa.Api.Connection.Model.Operations.ConContactOperation conContactOperation = default(PrideZa.Api.Connection.Model.Operations.ConContactOperation), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult> localVarResponse = await AddContactOperationWithHttpInfoAsync(projectId, connectionId, conContactOperation, null, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <exception cref="PrideZa.Api.Connection.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="conContactOperation"> (optional)</param>
        /// <param name="requestedType"> the return representation (optional)</param>
        /// <param name="operationIndex">Index of the operation per API call (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAddOperationResult)</returns>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult>> AddContactOperationWithHttpInfoAsync(Guid projectId, int connectionId, PrideZa.Api.Connection.Model.Operations.ConContactOperation conContactOperation = default(PrideZa.Api.Connection.Model.Operations.ConContactOperation), string requestedType = default(string), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            String[] _contentTypes = new String[] {
                "application/json"
            };
            String[] _accepts = new String[] {
                "application/json"
            };

            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = String.IsNullOrEmpty(requestedType)
                ? PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts)
                : requestedType;
            if (localVarAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.Data = conContactOperation;

            localVarRequestOptions.Operation = "OperationApi.AddContactOperation";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.PostAsync<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult>("/api/5/projects/{projectId}/connections/{connectionId}/operations/contact", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("AddContactOperation", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <exception cref="PrideZa.Api.Connection.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="conCutOperation"> (optional)</param>
        /// <param name="operationIndex">Index of the operation per API call (optional, default to 0)</param>
        /// <returns>ConAddOperationResult</returns>
        public PrideZa.Api.Connection.Model.Operations.ConAddOperationResult AddCutOperation(Guid projectId, int connectionId, PrideZa.Api.Connection.Model.Operations.ConCutOperation conCutOperation = default(PrideZa.Api.Connection.Model.Operations.ConCutOperation), int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult> localVarResponse = AddCutOperationWithHttpInfo(projectId, connectionId, conCutOperation, null, operationIndex);
            return localVarResponse.Data;
        }

        /// <exception cref="PrideZa.Api.Connection.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="conCutOperation"> (optional)</param>
        /// <param name="requestedType"> the return representation (optional)</param>
        /// <param name="operationIndex">Index of the operation per API call (optional, default to 0)</param>
        /// <returns>ApiResponse of ConAddOperationResult</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult> AddCutOperationWithHttpInfo(Guid projectId, int connectionId, PrideZa.Api.Connection.Model.Operations.ConCutOperation conCutOperation = default(PrideZa.Api.Connection.Model.Operations.ConCutOperation), string requestedType = default(string), int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            String[] _contentTypes = new String[] {
                "application/json"
            };
            String[] _accepts = new String[] {
                "application/json"
            };

            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = String.IsNullOrEmpty(requestedType)
                ? PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts)
                : requestedType;
            if (localVarAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.Data = conCutOperation;

            localVarRequestOptions.Operation = "OperationApi.AddCutOperation";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Post<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult>("/api/5/projects/{projectId}/connections/{connectionId}/operations/cut", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("AddCutOperation", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <exception cref="PrideZa.Api.Connection.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="conCutOperation"> (optional)</param>
        /// <param name="operationIndex">Index of the operation per API call (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAddOperationResult</returns>
        public async System.Threading.Tasks.Task<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult> AddCutOperationAsync(Guid projectId, int connectionId, PrideZa.Api.Connection.Model.Operations.ConCutOperation conCutOperation = default(PrideZa.Api.Connection.Model.Operations.ConCutOperation), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult> localVarResponse = await AddCutOperationWithHttpInfoAsync(projectId, connectionId, conCutOperation, null, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <exception cref="PrideZa.Api.Connection.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="conCutOperation"> (optional)</param>
        /// <param name="requestedType"> the return representation (optional)</param>
        /// <param name="operationIndex">Index of the operation per API call (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAddOperationResult)</returns>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult>> AddCutOperationWithHttpInfoAsync(Guid projectId, int connectionId, PrideZa.Api.Connection.Model.Operations.ConCutOperation conCutOperation = default(PrideZa.Api.Connection.Model.Operations.ConCutOperation), string requestedType = default(string), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            String[] _contentTypes = new String[] {
                "application/json"
            };
            String[] _accepts = new String[] {
                "application/json"
            };

            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = String.IsNullOrEmpty(requestedType)
                ? PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts)
                : requestedType;
            if (localVarAccept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.Data = conCutOperation;

            localVarRequestOptions.Operation = "OperationApi.AddCutOperation";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.PostAsync<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult>("/api/5/projects/{projectId}/connections/{connectionId}/operations/cut", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("AddCutOperation", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <exception cref="PrideZa.Api.Connection.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="conNegativeMemberOperation"> (optional)</param>
        /// <param name="operationIndex">Index of the operation per API call (optional, default to 0)</param>
        /// <returns>ConAddOperationResult</returns>
        public PrideZa.Api.Connection.Model.Operations.ConAddOperationResult AddNegativeMemberOperation(Guid projectId, int connectionId, PrideZa.Api.Connection.Model.Operations.ConNegativeMemberOperation conNegativeMemberOperation = default(PrideZa.Api.Connection.Model.Operations.ConNegativeMemberOperation), int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult> localVarResponse = AddNegativeMemberOperationWithHttpInfo(projectId, connectionId, conNegativeMemberOperation, null, operationIndex);
            return localVarResponse.Data;
        }
    }
}
