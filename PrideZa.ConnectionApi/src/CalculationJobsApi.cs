using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using PrideZa.ConnectionApi.Client;

namespace PrideZa.ConnectionApi.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class CalculationJobsApi : ICalculationJobsApi, ICalculationJobsApiSync, PrideZa.ConnectionApi.Client.IApiAccessor, ICalculationJobsApiAsync
    {
        private PrideZa.ConnectionApi.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="CalculationJobsApi"/> class
        /// using Configuration.Default
        /// </summary>
        public CalculationJobsApi() : this((string)null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CalculationJobsApi"/> class
        /// </summary>
        /// <param name="basePath">The target service's base path in URL format.</param>
        public CalculationJobsApi(string basePath)
        {
            this.Configuration = PrideZa.ConnectionApi.Client.Configuration.MergeConfigurations(
                GlobalConfiguration.Instance,
                new PrideZa.ConnectionApi.Client.Configuration { BasePath = basePath }
            );
            this.Client = new PrideZa.ConnectionApi.Client.ApiClient(this.Configuration.BasePath);
            this.AsynchronousClient = new PrideZa.ConnectionApi.Client.ApiClient(this.Configuration.BasePath);
            this.ExceptionFactory = PrideZa.ConnectionApi.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CalculationJobsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration.</param>
        public CalculationJobsApi(PrideZa.ConnectionApi.Client.Configuration configuration)
        {
            if (configuration == null) throw new ArgumentNullException("configuration");

            this.Configuration = PrideZa.ConnectionApi.Client.Configuration.MergeConfigurations(
                GlobalConfiguration.Instance,
                configuration
            );
            this.Client = new PrideZa.ConnectionApi.Client.ApiClient(this.Configuration.BasePath);
            this.AsynchronousClient = new PrideZa.ConnectionApi.Client.ApiClient(this.Configuration.BasePath);
            ExceptionFactory = PrideZa.ConnectionApi.Client.Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CalculationJobsApi"/> class
        /// using a Configuration object and client instance.
        /// </summary>
        /// <param name="client">The client interface for synchronous API access.</param>
        /// <param name="asyncClient">The client interface for asynchronous API access.</param>
        /// <param name="configuration">The configuration object.</param>
        public CalculationJobsApi(PrideZa.ConnectionApi.Client.ISynchronousClient client, PrideZa.ConnectionApi.Client.IAsynchronousClient asyncClient, PrideZa.ConnectionApi.Client.IReadableConfiguration configuration)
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
        /// Cancel Calculation Job
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project.</param>
        /// <param name="jobId">Id of calculation job.</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>PrideZa.Api.Connection.Model.ConCalculationJob</returns>
        public PrideZa.Api.Connection.Model.ConCalculationJob CancelCalculationJob(Guid projectId, Guid jobId, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConCalculationJob> localVarResponse = CancelCalculationJobWithHttpInfo(projectId, jobId, null, operationIndex);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Cancel Calculation Job
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project.</param>
        /// <param name="jobId">Id of calculation job.</param>
        /// <param name="requestedType">The type of the returned object.</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of PrideZa.Api.Connection.Model.ConCalculationJob</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConCalculationJob> CancelCalculationJobWithHttpInfo(Guid projectId, Guid jobId, string requestedType = null, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            string[] _accepts = new string[] {
                "application/json"
            };


            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null)
            {
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);
            }

            // to determine the Accept header
            string _accept = requestedType;
            if (string.IsNullOrEmpty(_accept))
            {
                _accept = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            }
            if (_accept != null)
            {
                localVarRequestOptions.HeaderParameters.Add("Accept", _accept);
            }

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("jobId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(jobId)); // path parameter

            localVarRequestOptions.Operation = "CalculationJobsApi.CancelCalculationJob";
            localVarRequestOptions.OperationIndex = operationIndex;


            // make the HTTP request
            var localVarResponse = this.Client.Delete<PrideZa.Api.Connection.Model.ConCalculationJob>("/api/5/projects/{projectId}/calculation-jobs/{jobId}", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("CancelCalculationJob", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Cancel Calculation Job
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project.</param>
        /// <param name="jobId">Id of calculation job.</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of PrideZa.Api.Connection.Model.ConCalculationJob</returns>
        public async System.Threading.Tasks.Task<PrideZa.Api.Connection.Model.ConCalculationJob> CancelCalculationJobAsync(Guid projectId, Guid jobId, int operationIndex = 0, CancellationToken cancellationToken = default)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConCalculationJob> localVarResponse = await CancelCalculationJobWithHttpInfoAsync(projectId, jobId, null, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Cancel Calculation Job
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project.</param>
        /// <param name="jobId">Id of calculation job.</param>
        /// <param name="requestedType">The type of the returned object.</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (PrideZa.Api.Connection.Model.ConCalculationJob)</returns>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConCalculationJob>> CancelCalculationJobWithHttpInfoAsync(Guid projectId, Guid jobId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default)
        {

            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            string[] _accepts = new string[] {
                "application/json"
            };

            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null)
            {
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);
            }

            // to determine the Accept header
            string _accept = requestedType;
            if (string.IsNullOrEmpty(_accept))
            {
                _accept = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            }
            if (_accept != null)
            {
                localVarRequestOptions.HeaderParameters.Add("Accept", _accept);
            }

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("jobId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(jobId)); // path parameter

            localVarRequestOptions.Operation = "CalculationJobsApi.CancelCalculationJob";
            localVarRequestOptions.OperationIndex = operationIndex;


            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.DeleteAsync<PrideZa.Api.Connection.Model.ConCalculationJob>("/api/5/projects/{projectId}/calculation-jobs/{jobId}", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("CancelCalculationJob", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Get Calculation Job Status
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project.</param>
        /// <param name="jobId">Id of calculation job.</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>PrideZa.Api.Connection.Model.ConCalculationJob</returns>
        public PrideZa.Api.Connection.Model.ConCalculationJob GetCalculationJob(Guid projectId, Guid jobId, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConCalculationJob> localVarResponse = GetCalculationJobWithHttpInfo(projectId, jobId, null, operationIndex);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Get Calculation Job Status
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project.</param>
        /// <param name="jobId">Id of calculation job.</param>
        /// <param name="requestedType">The type of the returned object.</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of PrideZa.Api.Connection.Model.ConCalculationJob</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConCalculationJob> GetCalculationJobWithHttpInfo(Guid projectId, Guid jobId, string requestedType = null, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            string[] _accepts = new string[] {
                "application/json"
            };


            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null)
            {
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);
            }

            // to determine the Accept header
            string _accept = requestedType;
            if (string.IsNullOrEmpty(_accept))
            {
                _accept = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            }
            if (_accept != null)
            {
                localVarRequestOptions.HeaderParameters.Add("Accept", _accept);
            }

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("jobId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(jobId)); // path parameter

            localVarRequestOptions.Operation = "CalculationJobsApi.GetCalculationJob";
            localVarRequestOptions.OperationIndex = operationIndex;


            // make the HTTP request
            var localVarResponse = this.Client.Get<PrideZa.Api.Connection.Model.ConCalculationJob>("/api/5/projects/{projectId}/calculation-jobs/{jobId}", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetCalculationJob", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Get Calculation Job Status
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project.</param>
        /// <param name="jobId">Id of calculation job.</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of PrideZa.Api.Connection.Model.ConCalculationJob</returns>
        public async System.Threading.Tasks.Task<PrideZa.Api.Connection.Model.ConCalculationJob> GetCalculationJobAsync(Guid projectId, Guid jobId, int operationIndex = 0, CancellationToken cancellationToken = default)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConCalculationJob> localVarResponse = await GetCalculationJobWithHttpInfoAsync(projectId, jobId, null, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Get Calculation Job Status
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project.</param>
        /// <param name="jobId">Id of calculation job.</param>
        /// <param name="requestedType">The type of the returned object.</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (PrideZa.Api.Connection.Model.ConCalculationJob)</returns>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConCalculationJob>> GetCalculationJobWithHttpInfoAsync(Guid projectId, Guid jobId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default)
        {

            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            string[] _accepts = new string[] {
                "application/json"
            };

            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null)
            {
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);
            }

            // to determine the Accept header
            string _accept = requestedType;
            if (string.IsNullOrEmpty(_accept))
            {
                _accept = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            }
            if (_accept != null)
            {
                localVarRequestOptions.HeaderParameters.Add("Accept", _accept);
            }

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("jobId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(jobId)); // path parameter

            localVarRequestOptions.Operation = "CalculationJobsApi.GetCalculationJob";
            localVarRequestOptions.OperationIndex = operationIndex;


            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<PrideZa.Api.Connection.Model.ConCalculationJob>("/api/5/projects/{projectId}/calculation-jobs/{jobId}", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetCalculationJob", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Start Async Calculation by Model Definition
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project.</param>
        /// <param name="requestBody">JSON array of integers with connections ids</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>PrideZa.Api.Connection.Model.ConCalculationJob</returns>
        public PrideZa.Api.Connection.Model.ConCalculationJob StartCalculation(Guid projectId, List<int> requestBody, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConCalculationJob> localVarResponse = StartCalculationWithHttpInfo(projectId, requestBody, null, operationIndex);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Start Async Calculation by Model Definition
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project.</param>
        /// <param name="requestBody">JSON array of integers with connections ids</param>
        /// <param name="requestedType">The type of the returned object.</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of PrideZa.Api.Connection.Model.ConCalculationJob</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConCalculationJob> StartCalculationWithHttpInfo(Guid projectId, List<int> requestBody, string requestedType = null, int operationIndex = 0)
        {
            // verify the required parameter 'requestBody' is set
            if (requestBody == null)
                throw new PrideZa.ConnectionApi.Client.ApiException(400, "Missing required parameter 'requestBody' when calling CalculationJobsApi->StartCalculation");

            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                    "application/json"
                };

            string[] _accepts = new string[] {
                    "application/json"
                };


            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null)
            {
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);
            }

            // to determine the Accept header
            string _accept = requestedType;
            if (string.IsNullOrEmpty(_accept))
            {
                _accept = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            }
            if (_accept != null)
            {
                localVarRequestOptions.HeaderParameters.Add("Accept", _accept);
            }

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.Data = requestBody;

            localVarRequestOptions.Operation = "CalculationJobsApi.StartCalculation";
            localVarRequestOptions.OperationIndex = operationIndex;


            // make the HTTP request
            var localVarResponse = this.Client.Post<PrideZa.Api.Connection.Model.ConCalculationJob>("/api/5/projects/{projectId}/connections/calculate-async", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("StartCalculation", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Start Async Calculation by Model Definition
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project.</param>
        /// <param name="requestBody">JSON array of integers with connections ids</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of PrideZa.Api.Connection.Model.ConCalculationJob</returns>
        public async System.Threading.Tasks.Task<PrideZa.Api.Connection.Model.ConCalculationJob> StartCalculationAsync(Guid projectId, List<int> requestBody, int operationIndex = 0, CancellationToken cancellationToken = default)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConCalculationJob> localVarResponse = await StartCalculationWithHttpInfoAsync(projectId, requestBody, null, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Start Async Calculation by Model Definition
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project.</param>
        /// <param name="requestBody">JSON array of integers with connections ids</param>
        /// <param name="requestedType">The type of the returned object.</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (PrideZa.Api.Connection.Model.ConCalculationJob)</returns>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConCalculationJob>> StartCalculationWithHttpInfoAsync(Guid projectId, List<int> requestBody, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default)
        {
            // verify the required parameter 'requestBody' is set
            if (requestBody == null)
                throw new PrideZa.ConnectionApi.Client.ApiException(400, "Missing required parameter 'requestBody' when calling CalculationJobsApi->StartCalculation");


            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                    "application/json"
                };

            string[] _accepts = new string[] {
                    "application/json"
                };

            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null)
            {
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);
            }

            // to determine the Accept header
            string _accept = requestedType;
            if (string.IsNullOrEmpty(_accept))
            {
                _accept = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            }
            if (_accept != null)
            {
                localVarRequestOptions.HeaderParameters.Add("Accept", _accept);
            }

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.Data = requestBody;

            localVarRequestOptions.Operation = "CalculationJobsApi.StartCalculation";
            localVarRequestOptions.OperationIndex = operationIndex;


            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.PostAsync<PrideZa.Api.Connection.Model.ConCalculationJob>("/api/5/projects/{projectId}/connections/calculate-async", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("StartCalculation", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Start Async Calculation by Connection Id
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project.</param>
        /// <param name="connectionId">Id of connection.</param>
        /// <param name="loadEffectIds"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>PrideZa.Api.Connection.Model.ConCalculationJob</returns>
        public PrideZa.Api.Connection.Model.ConCalculationJob StartConnectionCalculation(Guid projectId, int connectionId, List<int> loadEffectIds = default, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConCalculationJob> localVarResponse = StartConnectionCalculationWithHttpInfo(projectId, connectionId, loadEffectIds, null, operationIndex);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Start Async Calculation by Connection Id
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project.</param>
        /// <param name="connectionId">Id of connection.</param>
        /// <param name="loadEffectIds"> (optional)</param>
        /// <param name="requestedType">The type of the returned object.</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <returns>ApiResponse of PrideZa.Api.Connection.Model.ConCalculationJob</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConCalculationJob> StartConnectionCalculationWithHttpInfo(Guid projectId, int connectionId, List<int> loadEffectIds = default, string requestedType = null, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            string[] _accepts = new string[] {
                "application/json"
            };


            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null)
            {
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);
            }

            // to determine the Accept header
            string _accept = requestedType;
            if (string.IsNullOrEmpty(_accept))
            {
                _accept = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            }
            if (_accept != null)
            {
                localVarRequestOptions.HeaderParameters.Add("Accept", _accept);
            }

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            if (loadEffectIds != null)
            {
                localVarRequestOptions.QueryParameters.Add(PrideZa.ConnectionApi.Client.ClientUtils.ParameterToMultiMap("multi", "loadEffectIds", loadEffectIds));
            }

            localVarRequestOptions.Operation = "CalculationJobsApi.StartConnectionCalculation";
            localVarRequestOptions.OperationIndex = operationIndex;


            // make the HTTP request
            var localVarResponse = this.Client.Post<PrideZa.Api.Connection.Model.ConCalculationJob>("/api/5/projects/{projectId}/connections/{connectionId}/calculate-async", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("StartConnectionCalculation", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Start Async Calculation by Connection Id
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project.</param>
        /// <param name="connectionId">Id of connection.</param>
        /// <param name="loadEffectIds"> (optional)</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of PrideZa.Api.Connection.Model.ConCalculationJob</returns>
        public async System.Threading.Tasks.Task<PrideZa.Api.Connection.Model.ConCalculationJob> StartConnectionCalculationAsync(Guid projectId, int connectionId, List<int> loadEffectIds = default, int operationIndex = 0, CancellationToken cancellationToken = default)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConCalculationJob> localVarResponse = await StartConnectionCalculationWithHttpInfoAsync(projectId, connectionId, loadEffectIds, null, operationIndex, cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Start Async Calculation by Connection Id
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project.</param>
        /// <param name="connectionId">Id of connection.</param>
        /// <param name="loadEffectIds"> (optional)</param>
        /// <param name="requestedType">The type of the returned object.</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (PrideZa.Api.Connection.Model.ConCalculationJob)</returns>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConCalculationJob>> StartConnectionCalculationWithHttpInfoAsync(Guid projectId, int connectionId, List<int> loadEffectIds = default, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default)
        {

            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
            };

            string[] _accepts = new string[] {
                "application/json"
            };

            var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (localVarContentType != null)
            {
                localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);
            }

            // to determine the Accept header
            string _accept = requestedType;
            if (string.IsNullOrEmpty(_accept))
            {
                _accept = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            }
            if (_accept != null)
            {
                localVarRequestOptions.HeaderParameters.Add("Accept", _accept);
            }

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            if (loadEffectIds != null)
            {
                localVarRequestOptions.QueryParameters.Add(PrideZa.ConnectionApi.Client.ClientUtils.ParameterToMultiMap("multi", "loadEffectIds", loadEffectIds));
            }

            localVarRequestOptions.Operation = "CalculationJobsApi.StartConnectionCalculation";
            localVarRequestOptions.OperationIndex = operationIndex;


            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.PostAsync<PrideZa.Api.Connection.Model.ConCalculationJob>("/api/5/projects/{projectId}/connections/{connectionId}/calculate-async", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("StartConnectionCalculation", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

    }
}
