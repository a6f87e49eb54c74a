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
    /// Calculation of connections and their results.
    /// </summary>
    public class CalculationApi : PrideZa.ConnectionApi.Client.IApiAccessor
    {
        private PrideZa.ConnectionApi.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="CalculationApi"/> class
        /// using basePath endpoint
        /// </summary>
        /// <param name="basePath">The target service's base path in URL format.</param>
        public CalculationApi(string basePath)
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
        /// Calculate the given connections of the project
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="conCalculationParameter"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<List<ConResultSummary>> CalculateAsync(Guid projectId, ConCalculationParameter conCalculationParameter = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<List<ConResultSummary>> localVarResponse = await CalculateWithHttpInfoAsync(projectId, conCalculationParameter, operationIndex: operationIndex, cancellationToken: cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Calculate the given connections of the project
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="conCalculationParameter"></param>
        /// <param name="requestedType">Request for the given type - application/json</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<List<ConResultSummary>>> CalculateWithHttpInfoAsync(Guid projectId, ConCalculationParameter conCalculationParameter = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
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

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.Data = conCalculationParameter;

            localVarRequestOptions.Operation = "CalculationApi.Calculate";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.PostAsync<List<ConResultSummary>>("/api/5/projects/{projectId}/connections/calculate", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("Calculate", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Get the check results of the given calculated connections
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="conCalculationParameter"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<List<ConnectionCheckRes>> GetResultsAsync(Guid projectId, ConCalculationParameter conCalculationParameter = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<List<ConnectionCheckRes>> localVarResponse = await GetResultsWithHttpInfoAsync(projectId, conCalculationParameter, operationIndex: operationIndex, cancellationToken: cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Get the check results of the given calculated connections
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="conCalculationParameter"></param>
        /// <param name="requestedType">Request for the given type - application/json</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<List<ConnectionCheckRes>>> GetResultsWithHttpInfoAsync(Guid projectId, ConCalculationParameter conCalculationParameter = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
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

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.Data = conCalculationParameter;

            localVarRequestOptions.Operation = "CalculationApi.GetResults";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.PostAsync<List<ConnectionCheckRes>>("/api/5/projects/{projectId}/connections/results", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetResults", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }
    }
}
