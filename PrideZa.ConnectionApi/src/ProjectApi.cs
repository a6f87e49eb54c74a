using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.Api.Connection.Model;
using PrideZa.Api.Connection.Model.Material;
using SyneLin.OpenModel.Connection;

namespace PrideZa.ConnectionApi.Api
{
    /// <summary>
    /// Projects: made from an Open Model file.
    /// </summary>
    public class ProjectApi : PrideZa.ConnectionApi.Client.IApiAccessor
    {
        private PrideZa.ConnectionApi.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectApi"/> class
        /// using basePath endpoint
        /// </summary>
        /// <param name="basePath">The target service's base path in URL format.</param>
        public ProjectApi(string basePath)
        {
            this.Configuration = PrideZa.ConnectionApi.Client.Configuration.MergeConfigurations(
                PrideZa.ConnectionApi.Client.GlobalConfiguration.Instance,
                new PrideZa.ConnectionApi.Client.Configuration { BasePath = basePath }
            );
            this.AsynchronousClient = new PrideZa.ConnectionApi.Client.ApiClient(this.Configuration.BasePath);
            this.ExceptionFactory = PrideZa.ConnectionApi.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Gets the API client.
        /// </summary>
        public PrideZa.ConnectionApi.Client.IAsynchronousClient AsynchronousClient { get; set; }

        /// <summary>
        /// Returns the base path of this service.
        /// </summary>
        public string GetBasePath()
        {
            return this.Configuration.BasePath;
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        public PrideZa.ConnectionApi.Client.IReadableConfiguration Configuration { get; set; }

        /// <summary>
        /// Gets the exception factory to be applied for failed requests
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
        /// Create a project from Open Model XML (a model or a model with its results); its connection points become connections
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="iomXml"></param>
        /// <param name="connectionsToCreate"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<ConProject> CreateProjectFromIomAsync(string iomXml, List<int> connectionsToCreate = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<ConProject> localVarResponse = await CreateProjectFromIomWithHttpInfoAsync(iomXml, connectionsToCreate, operationIndex: operationIndex, cancellationToken: cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Create a project from Open Model XML (a model or a model with its results); its connection points become connections
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="iomXml"></param>
        /// <param name="connectionsToCreate"></param>
        /// <param name="requestedType">Request for the given type - application/json</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<ConProject>> CreateProjectFromIomWithHttpInfoAsync(string iomXml, List<int> connectionsToCreate = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                "application/json"
            };
            string[] _accepts = new string[] {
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

            localVarRequestOptions.Data = iomXml;
            if (connectionsToCreate != null)
            {
                localVarRequestOptions.QueryParameters.Add(PrideZa.ConnectionApi.Client.ClientUtils.ParameterToMultiMap("multi", "connectionsToCreate", connectionsToCreate)); // query parameter
            }

            localVarRequestOptions.Operation = "ProjectApi.CreateProjectFromIom";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.PostAsync<ConProject>("/api/5/projects/import-iom", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("CreateProjectFromIom", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Create a project from an Open Model XML file; without connection point ids only the first connection point becomes a connection.
        /// </summary>
        /// <param name="iomFilePath">Path of the Open Model XML file</param>
        /// <param name="connectionsToCreate">Ids of the connection points to create (optional)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public Task<ConProject> CreateProjectFromIomFileAsync(string iomFilePath, List<int> connectionsToCreate = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return CreateProjectFromIomAsync(File.ReadAllText(iomFilePath), connectionsToCreate, cancellationToken: cancellationToken);
        }
    }
}
