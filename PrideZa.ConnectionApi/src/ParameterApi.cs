using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;

using RestSharp;
using PrideZa.ConnectionApi.Client;
using PrideZa.Api.Connection.Model;
using PrideZa.Api.Connection.Model.Parameters;

namespace PrideZa.ConnectionApi.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class ParameterApi : IParameterApi
    {
        private PrideZa.ConnectionApi.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        public ParameterApi() : this((string)null)
        {
        }

        public ParameterApi(string basePath)
        {
            this.Configuration =PrideZa.ConnectionApi.Client.Configuration.MergeConfigurations(
                PrideZa.ConnectionApi.Client.GlobalConfiguration.Instance,
                new PrideZa.ConnectionApi.Client.Configuration { BasePath = basePath }
            );
            this.Client = new PrideZa.ConnectionApi.Client.ApiClient(this.Configuration.BasePath);
            this.AsynchronousClient = new PrideZa.ConnectionApi.Client.ApiClient(this.Configuration.BasePath);
            this.ExceptionFactory = PrideZa.ConnectionApi.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        /// <returns></returns>
        public ParameterApi(PrideZa.ConnectionApi.Client.Configuration configuration)
        {
            if (configuration == null) throw new ArgumentNullException("configuration");

            this.Configuration = PrideZa.ConnectionApi.Client.Configuration.MergeConfigurations(
                PrideZa.ConnectionApi.Client.GlobalConfiguration.Instance,
                configuration
            );
            this.Client = new PrideZa.ConnectionApi.Client.ApiClient(this.Configuration.BasePath);
            this.AsynchronousClient = new PrideZa.ConnectionApi.Client.ApiClient(this.Configuration.BasePath);
            ExceptionFactory = PrideZa.ConnectionApi.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterApi"/> class
        /// using a Configuration object and client instance.
        /// </summary>
        /// <param name="client">The client interface for synchronous API access.</param>
        /// <param name="asyncClient">The client interface for asynchronous API access.</param>
        /// <param name="configuration">The configuration object.</param>
        public ParameterApi(PrideZa.ConnectionApi.Client.ISynchronousClient client, PrideZa.ConnectionApi.Client.IAsynchronousClient asyncClient, PrideZa.ConnectionApi.Client.IReadableConfiguration configuration)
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
        /// Gets the AsynchronousClient
        /// </summary>
        /// <value>An instance of the IAsynchronousClient</value>
        public PrideZa.ConnectionApi.Client.IAsynchronousClient AsynchronousClient { get; set; }

        /// <summary>
        /// Gets the Client.
        /// </summary>
        /// <value>An instance of the ISynchronousClient</value>
        public PrideZa.ConnectionApi.Client.ISynchronousClient Client { get; set; }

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
        /// Creates the new parameter with default values
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="conParameterCreate">The new parameter (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>IdeaParameter</returns>
        public PrideZa.Api.Connection.Model.IdeaParameter CreateParameter(Guid projectId, int connectionId, PrideZa.Api.Connection.Model.Parameters.ConParameterCreate? conParameterCreate = default(PrideZa.Api.Connection.Model.Parameters.ConParameterCreate?), int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.IdeaParameter> localVarResponse = CreateParameterWithHttpInfo(projectId, connectionId, conParameterCreate);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Creates the new parameter with default values
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="conParameterCreate">The new parameter (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of IdeaParameter</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.IdeaParameter> CreateParameterWithHttpInfo(Guid projectId, int connectionId, PrideZa.Api.Connection.Model.Parameters.ConParameterCreate? conParameterCreate = default(PrideZa.Api.Connection.Model.Parameters.ConParameterCreate?), string requestedType = null, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                "application/json"
            };
            string[] _accepts = new string[] {
                "application/json"
            };

            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = !string.IsNullOrEmpty(requestedType) ? requestedType : PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.Data = conParameterCreate;


            localVarRequestOptions.Operation = "ParameterApi.CreateParameter";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.IdeaParameter> localVarResponse = this.Client.Post<PrideZa.Api.Connection.Model.IdeaParameter>("/api/5/projects/{projectId}/connections/{connectionId}/parameters", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("CreateParameter", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Creates the new parameter with default values
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="conParameterCreate">The new parameter (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IdeaParameter</returns>
        public async System.Threading.Tasks.Task<PrideZa.Api.Connection.Model.IdeaParameter> CreateParameterAsync(Guid projectId, int connectionId, PrideZa.Api.Connection.Model.Parameters.ConParameterCreate? conParameterCreate = default(PrideZa.Api.Connection.Model.Parameters.ConParameterCreate?), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.IdeaParameter> localVarResponse = await CreateParameterWithHttpInfoAsync(projectId, connectionId, conParameterCreate, null, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Creates the new parameter with default values
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="conParameterCreate">The new parameter (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (IdeaParameter)</returns>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.IdeaParameter>> CreateParameterWithHttpInfoAsync(Guid projectId, int connectionId, PrideZa.Api.Connection.Model.Parameters.ConParameterCreate? conParameterCreate = default(PrideZa.Api.Connection.Model.Parameters.ConParameterCreate?), string requestedType = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                "application/json"
            };
            string[] _accepts = new string[] {
                "application/json"
            };


            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = !string.IsNullOrEmpty(requestedType) ? requestedType : PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.Data = conParameterCreate;


            localVarRequestOptions.Operation = "ParameterApi.CreateParameter";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.IdeaParameter> localVarResponse = await this.AsynchronousClient.PostAsync<PrideZa.Api.Connection.Model.IdeaParameter>("/api/5/projects/{projectId}/connections/{connectionId}/parameters", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("CreateParameter", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Creates a parameter link between items with given ids
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="conParameterLinkCreate">The parameter link (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ConParameterLink</returns>
        public PrideZa.Api.Connection.Model.Parameters.ConParameterLink CreateParameterLink(Guid projectId, int connectionId, PrideZa.Api.Connection.Model.Parameters.ConParameterLinkCreate? conParameterLinkCreate = default(PrideZa.Api.Connection.Model.Parameters.ConParameterLinkCreate?), int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Parameters.ConParameterLink> localVarResponse = CreateParameterLinkWithHttpInfo(projectId, connectionId, conParameterLinkCreate);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Creates a parameter link between items with given ids
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="conParameterLinkCreate">The parameter link (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of ConParameterLink</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Parameters.ConParameterLink> CreateParameterLinkWithHttpInfo(Guid projectId, int connectionId, PrideZa.Api.Connection.Model.Parameters.ConParameterLinkCreate? conParameterLinkCreate = default(PrideZa.Api.Connection.Model.Parameters.ConParameterLinkCreate?), string requestedType = null, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                "application/json"
            };
            string[] _accepts = new string[] {
                "application/json"
            };

            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = !string.IsNullOrEmpty(requestedType) ? requestedType : PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.Data = conParameterLinkCreate;

            localVarRequestOptions.Operation = "ParameterApi.CreateParameterLink";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Parameters.ConParameterLink> localVarResponse = this.Client.Post<PrideZa.Api.Connection.Model.Parameters.ConParameterLink>("/api/5/projects/{projectId}/connections/{connectionId}/parameters/links", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("CreateParameterLink", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Creates a parameter link between items with given ids
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="conParameterLinkCreate">The parameter link (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConParameterLink</returns>
        public async System.Threading.Tasks.Task<PrideZa.Api.Connection.Model.Parameters.ConParameterLink> CreateParameterLinkAsync(Guid projectId, int connectionId, PrideZa.Api.Connection.Model.Parameters.ConParameterLinkCreate? conParameterLinkCreate = default(PrideZa.Api.Connection.Model.Parameters.ConParameterLinkCreate?), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Parameters.ConParameterLink> localVarResponse = await CreateParameterLinkWithHttpInfoAsync(projectId, connectionId, conParameterLinkCreate, null, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Creates a parameter link between items with given ids
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="conParameterLinkCreate">The parameter link (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConParameterLink)</returns>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Parameters.ConParameterLink>> CreateParameterLinkWithHttpInfoAsync(Guid projectId, int connectionId, PrideZa.Api.Connection.Model.Parameters.ConParameterLinkCreate? conParameterLinkCreate = default(PrideZa.Api.Connection.Model.Parameters.ConParameterLinkCreate?), string requestedType = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                "application/json"
            };
            string[] _accepts = new string[] {
                "application/json"
            };


            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = !string.IsNullOrEmpty(requestedType) ? requestedType : PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.Data = conParameterLinkCreate;

            localVarRequestOptions.Operation = "ParameterApi.CreateParameterLink";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Parameters.ConParameterLink> localVarResponse = await this.AsynchronousClient.PostAsync<PrideZa.Api.Connection.Model.Parameters.ConParameterLink>("/api/5/projects/{projectId}/connections/{connectionId}/parameters/links", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("CreateParameterLink", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Deletes the user defined parameter for the specified connection
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="key">The key of the parameter</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ConParameterDeleteResult</returns>
        public PrideZa.Api.Connection.Model.Parameters.ConParameterDeleteResult DeleteParameter(Guid projectId, int connectionId, string key, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Parameters.ConParameterDeleteResult> localVarResponse = DeleteParameterWithHttpInfo(projectId, connectionId, key);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Deletes the user defined parameter for the specified connection
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="key">The key of the parameter</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of ConParameterDeleteResult</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Parameters.ConParameterDeleteResult> DeleteParameterWithHttpInfo(Guid projectId, int connectionId, string key, string requestedType = null, int operationIndex = 0)
        {
            // verify the required parameter 'key' is set
            if (key == null)
                throw new PrideZa.ConnectionApi.Client.ApiException(400, "Missing required parameter 'key' when calling ParameterApi->DeleteParameter");

            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string[] _accepts = new string[] {
                "application/json"
            };

            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = !string.IsNullOrEmpty(requestedType) ? requestedType : PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.PathParameters.Add("key", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(key)); // path parameter

            localVarRequestOptions.Operation = "ParameterApi.DeleteParameter";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Parameters.ConParameterDeleteResult> localVarResponse = this.Client.Delete<PrideZa.Api.Connection.Model.Parameters.ConParameterDeleteResult>("/api/5/projects/{projectId}/connections/{connectionId}/parameters/{key}", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteParameter", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Deletes the user defined parameter for the specified connection
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="key">The key of the parameter</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConParameterDeleteResult</returns>
        public async System.Threading.Tasks.Task<PrideZa.Api.Connection.Model.Parameters.ConParameterDeleteResult> DeleteParameterAsync(Guid projectId, int connectionId, string key, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Parameters.ConParameterDeleteResult> localVarResponse = await DeleteParameterWithHttpInfoAsync(projectId, connectionId, key, null, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Deletes the user defined parameter for the specified connection
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="key">The key of the parameter</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConParameterDeleteResult)</returns>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Parameters.ConParameterDeleteResult>> DeleteParameterWithHttpInfoAsync(Guid projectId, int connectionId, string key, string requestedType = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            // verify the required parameter 'key' is set
            if (key == null)
                throw new PrideZa.ConnectionApi.Client.ApiException(400, "Missing required parameter 'key' when calling ParameterApi->DeleteParameter");

            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string[] _accepts = new string[] {
                "application/json"
            };


            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = !string.IsNullOrEmpty(requestedType) ? requestedType : PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.PathParameters.Add("key", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(key)); // path parameter

            localVarRequestOptions.Operation = "ParameterApi.DeleteParameter";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Parameters.ConParameterDeleteResult> localVarResponse = await this.AsynchronousClient.DeleteAsync<PrideZa.Api.Connection.Model.Parameters.ConParameterDeleteResult>("/api/5/projects/{projectId}/connections/{connectionId}/parameters/{key}", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteParameter", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Deletes a parameter link with given id
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="linkId">The id of the parameter link</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns></returns>
        public void DeleteParameterLink(Guid projectId, int connectionId, int linkId, int operationIndex = 0)
        {
            DeleteParameterLinkWithHttpInfo(projectId, connectionId, linkId);
        }

        /// <summary>
        /// Deletes a parameter link with given id
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="linkId">The id of the parameter link</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<Object> DeleteParameterLinkWithHttpInfo(Guid projectId, int connectionId, int linkId, string requestedType = null, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string[] _accepts = new string[] {
                "application/json"
            };

            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = !string.IsNullOrEmpty(requestedType) ? requestedType : PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.PathParameters.Add("linkId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(linkId)); // path parameter

            localVarRequestOptions.Operation = "ParameterApi.DeleteParameterLink";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            PrideZa.ConnectionApi.Client.ApiResponse<Object> localVarResponse = this.Client.Delete<Object>("/api/5/projects/{projectId}/connections/{connectionId}/parameters/links/{linkId}", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteParameterLink", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Deletes a parameter link with given id
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="linkId">The id of the parameter link</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteParameterLinkAsync(Guid projectId, int connectionId, int linkId, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            await DeleteParameterLinkWithHttpInfoAsync(projectId, connectionId, linkId, null, operationIndex, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Deletes a parameter link with given id
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="linkId">The id of the parameter link</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<Object>> DeleteParameterLinkWithHttpInfoAsync(Guid projectId, int connectionId, int linkId, string requestedType = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string[] _accepts = new string[] {
                "application/json"
            };


            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = !string.IsNullOrEmpty(requestedType) ? requestedType : PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.PathParameters.Add("linkId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(linkId)); // path parameter

            localVarRequestOptions.Operation = "ParameterApi.DeleteParameterLink";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            PrideZa.ConnectionApi.Client.ApiResponse<Object> localVarResponse = await this.AsynchronousClient.DeleteAsync<Object>("/api/5/projects/{projectId}/connections/{connectionId}/parameters/links/{linkId}", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteParameterLink", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Deletes all user defined parameters for specified connection
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns></returns>
        public void DeleteParameters(Guid projectId, int connectionId, int operationIndex = 0)
        {
            DeleteParametersWithHttpInfo(projectId, connectionId);
        }

        /// <summary>
        /// Deletes all user defined parameters for specified connection
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<Object> DeleteParametersWithHttpInfo(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string[] _accepts = new string[] {
                "application/json"
            };

            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = !string.IsNullOrEmpty(requestedType) ? requestedType : PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter

            localVarRequestOptions.Operation = "ParameterApi.DeleteParameters";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            PrideZa.ConnectionApi.Client.ApiResponse<Object> localVarResponse = this.Client.Delete<Object>("/api/5/projects/{projectId}/connections/{connectionId}/parameters", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteParameters", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Deletes all user defined parameters for specified connection
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task DeleteParametersAsync(Guid projectId, int connectionId, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            await DeleteParametersWithHttpInfoAsync(projectId, connectionId, null, operationIndex, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Deletes all user defined parameters for specified connection
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<Object>> DeleteParametersWithHttpInfoAsync(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string[] _accepts = new string[] {
                "application/json"
            };


            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = !string.IsNullOrEmpty(requestedType) ? requestedType : PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter

            localVarRequestOptions.Operation = "ParameterApi.DeleteParameters";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            PrideZa.ConnectionApi.Client.ApiResponse<Object> localVarResponse = await this.AsynchronousClient.DeleteAsync<Object>("/api/5/projects/{projectId}/connections/{connectionId}/parameters", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("DeleteParameters", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Evaluates the expression and returns formated result
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="body">Expression to be evaluated (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>string</returns>
        public string EvaluateExpression(Guid projectId, int connectionId, string? body = default(string), int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<string> localVarResponse = EvaluateExpressionWithHttpInfo(projectId, connectionId, body);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Evaluates the expression and returns formated result
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="body">Expression to be evaluated (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of string</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<string> EvaluateExpressionWithHttpInfo(Guid projectId, int connectionId, string? body = default(string), string requestedType = null, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                "application/json"
            };
            string[] _accepts = new string[] {
                "application/json"
            };

            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = !string.IsNullOrEmpty(requestedType) ? requestedType : PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.Data = body;

            localVarRequestOptions.Operation = "ParameterApi.EvaluateExpression";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            PrideZa.ConnectionApi.Client.ApiResponse<string> localVarResponse = this.Client.Post<string>("/api/5/projects/{projectId}/connections/{connectionId}/evaluate-expression", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("EvaluateExpression", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Evaluates the expression and returns formated result
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="body">Expression to be evaluated (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of string</returns>
        public async System.Threading.Tasks.Task<string> EvaluateExpressionAsync(Guid projectId, int connectionId, string? body = default(string), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<string> localVarResponse = await EvaluateExpressionWithHttpInfoAsync(projectId, connectionId, body, null, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Evaluates the expression and returns formated result
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="body">Expression to be evaluated (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (string)</returns>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<string>> EvaluateExpressionWithHttpInfoAsync(Guid projectId, int connectionId, string? body = default(string), string requestedType = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                "application/json"
            };
            string[] _accepts = new string[] {
                "application/json"
            };


            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = !string.IsNullOrEmpty(requestedType) ? requestedType : PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.Data = body;

            localVarRequestOptions.Operation = "ParameterApi.EvaluateExpression";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            PrideZa.ConnectionApi.Client.ApiResponse<string> localVarResponse = await this.AsynchronousClient.PostAsync<string>("/api/5/projects/{projectId}/connections/{connectionId}/evaluate-expression", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("EvaluateExpression", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Returns all values that can be linked
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="valueType">Filter value to just specific type (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>List&lt;ConLinkableProperty&gt;</returns>
        public List<PrideZa.Api.Connection.Model.Parameters.ConLinkableProperty> GetLinkableProperties(Guid projectId, int connectionId, string? valueType = default(string?), int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.Parameters.ConLinkableProperty>> localVarResponse = GetLinkablePropertiesWithHttpInfo(projectId, connectionId, valueType);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Returns all values that can be linked
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="valueType">Filter value to just specific type (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of List&lt;ConLinkableProperty&gt;</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.Parameters.ConLinkableProperty>> GetLinkablePropertiesWithHttpInfo(Guid projectId, int connectionId, string? valueType = default(string?), string requestedType = null, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string[] _accepts = new string[] {
                "application/json"
            };

            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = !string.IsNullOrEmpty(requestedType) ? requestedType : PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            if (valueType != null)
                localVarRequestOptions.QueryParameters.Add(PrideZa.ConnectionApi.Client.ClientUtils.ParameterToMultiMap("", "valueType", valueType));

            localVarRequestOptions.Operation = "ParameterApi.GetLinkableProperties";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.Parameters.ConLinkableProperty>> localVarResponse = this.Client.Get<List<PrideZa.Api.Connection.Model.Parameters.ConLinkableProperty>>("/api/5/projects/{projectId}/connections/{connectionId}/parameters/linkable-properties", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetLinkableProperties", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Returns all values that can be linked
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="valueType">Filter value to just specific type (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;ConLinkableProperty&gt;</returns>
        public async System.Threading.Tasks.Task<List<PrideZa.Api.Connection.Model.Parameters.ConLinkableProperty>> GetLinkablePropertiesAsync(Guid projectId, int connectionId, string? valueType = default(string?), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.Parameters.ConLinkableProperty>> localVarResponse = await GetLinkablePropertiesWithHttpInfoAsync(projectId, connectionId, valueType, null, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Returns all values that can be linked
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="valueType">Filter value to just specific type (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;ConLinkableProperty&gt;)</returns>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.Parameters.ConLinkableProperty>>> GetLinkablePropertiesWithHttpInfoAsync(Guid projectId, int connectionId, string? valueType = default(string?), string requestedType = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string[] _accepts = new string[] {
                "application/json"
            };


            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = !string.IsNullOrEmpty(requestedType) ? requestedType : PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            if (valueType != null)
                localVarRequestOptions.QueryParameters.Add(PrideZa.ConnectionApi.Client.ClientUtils.ParameterToMultiMap("", "valueType", valueType));

            localVarRequestOptions.Operation = "ParameterApi.GetLinkableProperties";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.Parameters.ConLinkableProperty>> localVarResponse = await this.AsynchronousClient.GetAsync<List<PrideZa.Api.Connection.Model.Parameters.ConLinkableProperty>>("/api/5/projects/{projectId}/connections/{connectionId}/parameters/linkable-properties", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetLinkableProperties", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Returns all values that can be linked - based on chosen member Id
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="memberId">The id of chosen member</param>
        /// <param name="valueType">Filter value to just specific type (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>List&lt;ConLinkableProperty&gt;</returns>
        public List<PrideZa.Api.Connection.Model.Parameters.ConLinkableProperty> GetMemberLinkableProperties(Guid projectId, int connectionId, int memberId, string? valueType = default(string?), int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.Parameters.ConLinkableProperty>> localVarResponse = GetMemberLinkablePropertiesWithHttpInfo(projectId, connectionId, memberId, valueType);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Returns all values that can be linked - based on chosen member Id
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="memberId">The id of chosen member</param>
        /// <param name="valueType">Filter value to just specific type (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of List&lt;ConLinkableProperty&gt;</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.Parameters.ConLinkableProperty>> GetMemberLinkablePropertiesWithHttpInfo(Guid projectId, int connectionId, int memberId, string? valueType = default(string?), string requestedType = null, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string[] _accepts = new string[] {
                "application/json"
            };

            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = !string.IsNullOrEmpty(requestedType) ? requestedType : PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.PathParameters.Add("memberId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(memberId)); // path parameter
            if (valueType != null)
                localVarRequestOptions.QueryParameters.Add(PrideZa.ConnectionApi.Client.ClientUtils.ParameterToMultiMap("", "valueType", valueType));

            localVarRequestOptions.Operation = "ParameterApi.GetMemberLinkableProperties";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.Parameters.ConLinkableProperty>> localVarResponse = this.Client.Get<List<PrideZa.Api.Connection.Model.Parameters.ConLinkableProperty>>("/api/5/projects/{projectId}/connections/{connectionId}/members/{memberId}/linkable-properties", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetMemberLinkableProperties", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Returns all values that can be linked - based on chosen member Id
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="memberId">The id of chosen member</param>
        /// <param name="valueType">Filter value to just specific type (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;ConLinkableProperty&gt;</returns>
        public async System.Threading.Tasks.Task<List<PrideZa.Api.Connection.Model.Parameters.ConLinkableProperty>> GetMemberLinkablePropertiesAsync(Guid projectId, int connectionId, int memberId, string? valueType = default(string?), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.Parameters.ConLinkableProperty>> localVarResponse = await GetMemberLinkablePropertiesWithHttpInfoAsync(projectId, connectionId, memberId, valueType, null, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Returns all values that can be linked - based on chosen member Id
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="memberId">The id of chosen member</param>
        /// <param name="valueType">Filter value to just specific type (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;ConLinkableProperty&gt;)</returns>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.Parameters.ConLinkableProperty>>> GetMemberLinkablePropertiesWithHttpInfoAsync(Guid projectId, int connectionId, int memberId, string? valueType = default(string?), string requestedType = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string[] _accepts = new string[] {
                "application/json"
            };


            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = !string.IsNullOrEmpty(requestedType) ? requestedType : PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.PathParameters.Add("memberId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(memberId)); // path parameter
            if (valueType != null)
                localVarRequestOptions.QueryParameters.Add(PrideZa.ConnectionApi.Client.ClientUtils.ParameterToMultiMap("", "valueType", valueType));

            localVarRequestOptions.Operation = "ParameterApi.GetMemberLinkableProperties";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.Parameters.ConLinkableProperty>> localVarResponse = await this.AsynchronousClient.GetAsync<List<PrideZa.Api.Connection.Model.Parameters.ConLinkableProperty>>("/api/5/projects/{projectId}/connections/{connectionId}/members/{memberId}/linkable-properties", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetMemberLinkableProperties", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Returns all values that can be linked - based on chosen operation Id
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="operationId">The id of chosen operation</param>
        /// <param name="valueType">Filter value to just specific type (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>List&lt;ConLinkableProperty&gt;</returns>
        public List<PrideZa.Api.Connection.Model.Parameters.ConLinkableProperty> GetOperationLinkableProperties(Guid projectId, int connectionId, int operationId, string? valueType = default(string?), int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.Parameters.ConLinkableProperty>> localVarResponse = GetOperationLinkablePropertiesWithHttpInfo(projectId, connectionId, operationId, valueType);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Returns all values that can be linked - based on chosen operation Id
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="operationId">The id of chosen operation</param>
        /// <param name="valueType">Filter value to just specific type (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of List&lt;ConLinkableProperty&gt;</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.Parameters.ConLinkableProperty>> GetOperationLinkablePropertiesWithHttpInfo(Guid projectId, int connectionId, int operationId, string? valueType = default(string?), string requestedType = null, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string[] _accepts = new string[] {
                "application/json"
            };

            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = !string.IsNullOrEmpty(requestedType) ? requestedType : PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.PathParameters.Add("operationId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(operationId)); // path parameter
            if (valueType != null)
                localVarRequestOptions.QueryParameters.Add(PrideZa.ConnectionApi.Client.ClientUtils.ParameterToMultiMap("", "valueType", valueType));

            localVarRequestOptions.Operation = "ParameterApi.GetOperationLinkableProperties";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.Parameters.ConLinkableProperty>> localVarResponse = this.Client.Get<List<PrideZa.Api.Connection.Model.Parameters.ConLinkableProperty>>("/api/5/projects/{projectId}/connections/{connectionId}/operations/{operationId}/linkable-properties", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetOperationLinkableProperties", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Returns all values that can be linked - based on chosen operation Id
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="operationId">The id of chosen operation</param>
        /// <param name="valueType">Filter value to just specific type (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;ConLinkableProperty&gt;</returns>
        public async System.Threading.Tasks.Task<List<PrideZa.Api.Connection.Model.Parameters.ConLinkableProperty>> GetOperationLinkablePropertiesAsync(Guid projectId, int connectionId, int operationId, string? valueType = default(string?), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.Parameters.ConLinkableProperty>> localVarResponse = await GetOperationLinkablePropertiesWithHttpInfoAsync(projectId, connectionId, operationId, valueType, null, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Returns all values that can be linked - based on chosen operation Id
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="operationId">The id of chosen operation</param>
        /// <param name="valueType">Filter value to just specific type (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;ConLinkableProperty&gt;)</returns>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.Parameters.ConLinkableProperty>>> GetOperationLinkablePropertiesWithHttpInfoAsync(Guid projectId, int connectionId, int operationId, string? valueType = default(string?), string requestedType = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string[] _accepts = new string[] {
                "application/json"
            };


            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = !string.IsNullOrEmpty(requestedType) ? requestedType : PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.PathParameters.Add("operationId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(operationId)); // path parameter
            if (valueType != null)
                localVarRequestOptions.QueryParameters.Add(PrideZa.ConnectionApi.Client.ClientUtils.ParameterToMultiMap("", "valueType", valueType));

            localVarRequestOptions.Operation = "ParameterApi.GetOperationLinkableProperties";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.Parameters.ConLinkableProperty>> localVarResponse = await this.AsynchronousClient.GetAsync<List<PrideZa.Api.Connection.Model.Parameters.ConLinkableProperty>>("/api/5/projects/{projectId}/connections/{connectionId}/operations/{operationId}/linkable-properties", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetOperationLinkableProperties", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Returns all parameter links
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>List&lt;ConParameterLink&gt;</returns>
        public List<PrideZa.Api.Connection.Model.Parameters.ConParameterLink> GetParameterLinks(Guid projectId, int connectionId, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.Parameters.ConParameterLink>> localVarResponse = GetParameterLinksWithHttpInfo(projectId, connectionId);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Returns all parameter links
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of List&lt;ConParameterLink&gt;</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.Parameters.ConParameterLink>> GetParameterLinksWithHttpInfo(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string[] _accepts = new string[] {
                "application/json"
            };

            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = !string.IsNullOrEmpty(requestedType) ? requestedType : PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter

            localVarRequestOptions.Operation = "ParameterApi.GetParameterLinks";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.Parameters.ConParameterLink>> localVarResponse = this.Client.Get<List<PrideZa.Api.Connection.Model.Parameters.ConParameterLink>>("/api/5/projects/{projectId}/connections/{connectionId}/parameters/links", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetParameterLinks", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Returns all parameter links
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;ConParameterLink&gt;</returns>
        public async System.Threading.Tasks.Task<List<PrideZa.Api.Connection.Model.Parameters.ConParameterLink>> GetParameterLinksAsync(Guid projectId, int connectionId, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.Parameters.ConParameterLink>> localVarResponse = await GetParameterLinksWithHttpInfoAsync(projectId, connectionId, null, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Returns all parameter links
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;ConParameterLink&gt;)</returns>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.Parameters.ConParameterLink>>> GetParameterLinksWithHttpInfoAsync(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string[] _accepts = new string[] {
                "application/json"
            };


            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = !string.IsNullOrEmpty(requestedType) ? requestedType : PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter

            localVarRequestOptions.Operation = "ParameterApi.GetParameterLinks";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.Parameters.ConParameterLink>> localVarResponse = await this.AsynchronousClient.GetAsync<List<PrideZa.Api.Connection.Model.Parameters.ConParameterLink>>("/api/5/projects/{projectId}/connections/{connectionId}/parameters/links", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetParameterLinks", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Returns all user defined parameters for specified connection
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="includeHidden">Show also hidden (system) parameters ? (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>List&lt;IdeaParameter&gt;</returns>
        public List<PrideZa.Api.Connection.Model.IdeaParameter> GetParameters(Guid projectId, int connectionId, bool? includeHidden = default(bool?), int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.IdeaParameter>> localVarResponse = GetParametersWithHttpInfo(projectId, connectionId, includeHidden);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Returns all user defined parameters for specified connection
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="includeHidden">Show also hidden (system) parameters ? (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of List&lt;IdeaParameter&gt;</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.IdeaParameter>> GetParametersWithHttpInfo(Guid projectId, int connectionId, bool? includeHidden = default(bool?), string requestedType = null, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string[] _accepts = new string[] {
                "application/json"
            };

            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = !string.IsNullOrEmpty(requestedType) ? requestedType : PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            if (includeHidden != null)
                localVarRequestOptions.QueryParameters.Add(PrideZa.ConnectionApi.Client.ClientUtils.ParameterToMultiMap("", "includeHidden", includeHidden));

            localVarRequestOptions.Operation = "ParameterApi.GetParameters";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.IdeaParameter>> localVarResponse = this.Client.Get<List<PrideZa.Api.Connection.Model.IdeaParameter>>("/api/5/projects/{projectId}/connections/{connectionId}/parameters", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetParameters", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Returns all user defined parameters for specified connection
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="includeHidden">Show also hidden (system) parameters ? (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;IdeaParameter&gt;</returns>
        public async System.Threading.Tasks.Task<List<PrideZa.Api.Connection.Model.IdeaParameter>> GetParametersAsync(Guid projectId, int connectionId, bool? includeHidden = default(bool?), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.IdeaParameter>> localVarResponse = await GetParametersWithHttpInfoAsync(projectId, connectionId, includeHidden, null, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Returns all user defined parameters for specified connection
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="includeHidden">Show also hidden (system) parameters ? (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;IdeaParameter&gt;)</returns>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.IdeaParameter>>> GetParametersWithHttpInfoAsync(Guid projectId, int connectionId, bool? includeHidden = default(bool?), string requestedType = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };
            string[] _accepts = new string[] {
                "application/json"
            };


            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = !string.IsNullOrEmpty(requestedType) ? requestedType : PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            if (includeHidden != null)
                localVarRequestOptions.QueryParameters.Add(PrideZa.ConnectionApi.Client.ClientUtils.ParameterToMultiMap("", "includeHidden", includeHidden));

            localVarRequestOptions.Operation = "ParameterApi.GetParameters";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.IdeaParameter>> localVarResponse = await this.AsynchronousClient.GetAsync<List<PrideZa.Api.Connection.Model.IdeaParameter>>("/api/5/projects/{projectId}/connections/{connectionId}/parameters", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("GetParameters", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Updates existing user defined parameters
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="ideaParameterUpdate">The updated parameters (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ParameterUpdateResponse</returns>
        public PrideZa.Api.Connection.Model.ParameterUpdateResponse Update(Guid projectId, int connectionId, List<PrideZa.Api.Connection.Model.IdeaParameterUpdate>? ideaParameterUpdate = default(List<PrideZa.Api.Connection.Model.IdeaParameterUpdate>?), int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ParameterUpdateResponse> localVarResponse = UpdateWithHttpInfo(projectId, connectionId, ideaParameterUpdate);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Updates existing user defined parameters
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="ideaParameterUpdate">The updated parameters (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of ParameterUpdateResponse</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ParameterUpdateResponse> UpdateWithHttpInfo(Guid projectId, int connectionId, List<PrideZa.Api.Connection.Model.IdeaParameterUpdate>? ideaParameterUpdate = default(List<PrideZa.Api.Connection.Model.IdeaParameterUpdate>?), string requestedType = null, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                "application/json"
            };
            string[] _accepts = new string[] {
                "application/json"
            };

            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = !string.IsNullOrEmpty(requestedType) ? requestedType : PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.Data = ideaParameterUpdate;

            localVarRequestOptions.Operation = "ParameterApi.Update";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ParameterUpdateResponse> localVarResponse = this.Client.Put<PrideZa.Api.Connection.Model.ParameterUpdateResponse>("/api/5/projects/{projectId}/connections/{connectionId}/parameters", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Update", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Updates existing user defined parameters
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="ideaParameterUpdate">The updated parameters (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ParameterUpdateResponse</returns>
        public async System.Threading.Tasks.Task<PrideZa.Api.Connection.Model.ParameterUpdateResponse> UpdateAsync(Guid projectId, int connectionId, List<PrideZa.Api.Connection.Model.IdeaParameterUpdate>? ideaParameterUpdate = default(List<PrideZa.Api.Connection.Model.IdeaParameterUpdate>?), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ParameterUpdateResponse> localVarResponse = await UpdateWithHttpInfoAsync(projectId, connectionId, ideaParameterUpdate, null, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Updates existing user defined parameters
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">The id of the project to open</param>
        /// <param name="connectionId">The id of the connection to update</param>
        /// <param name="ideaParameterUpdate">The updated parameters (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ParameterUpdateResponse)</returns>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ParameterUpdateResponse>> UpdateWithHttpInfoAsync(Guid projectId, int connectionId, List<PrideZa.Api.Connection.Model.IdeaParameterUpdate>? ideaParameterUpdate = default(List<PrideZa.Api.Connection.Model.IdeaParameterUpdate>?), string requestedType = null, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                "application/json"
            };
            string[] _accepts = new string[] {
                "application/json"
            };


            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null) localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);

            var localVarAccept = !string.IsNullOrEmpty(requestedType) ? requestedType : PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            if (localVarAccept != null) localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.Data = ideaParameterUpdate;

            localVarRequestOptions.Operation = "ParameterApi.Update";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ParameterUpdateResponse> localVarResponse = await this.AsynchronousClient.PutAsync<PrideZa.Api.Connection.Model.ParameterUpdateResponse>("/api/5/projects/{projectId}/connections/{connectionId}/parameters", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("Update", localVarResponse);
                if (exception != null) throw exception;
            }

            return localVarResponse;
        }
    }
}
