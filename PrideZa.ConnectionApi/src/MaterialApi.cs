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
    /// Materials, cross-sections and bolt assemblies of a project.
    /// </summary>
    public class MaterialApi : PrideZa.ConnectionApi.Client.IApiAccessor
    {
        private PrideZa.ConnectionApi.Client.ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="MaterialApi"/> class
        /// using basePath endpoint
        /// </summary>
        /// <param name="basePath">The target service's base path in URL format.</param>
        public MaterialApi(string basePath)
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
        /// Get the materials of the project (steel, concrete, welding, bolt grade), each with its Open Model class
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<List<object>> GetAllMaterialsAsync(Guid projectId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<List<object>> localVarResponse = await GetAllMaterialsWithHttpInfoAsync(projectId, operationIndex: operationIndex, cancellationToken: cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Get the materials of the project (steel, concrete, welding, bolt grade), each with its Open Model class
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="requestedType">Request for the given type - application/json</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<List<object>>> GetAllMaterialsWithHttpInfoAsync(Guid projectId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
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

            localVarRequestOptions.Operation = "MaterialApi.GetAllMaterials";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<List<object>>("/api/5/projects/{projectId}/materials", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetAllMaterials", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Get the cross-sections of the project
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<List<object>> GetCrossSectionsAsync(Guid projectId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<List<object>> localVarResponse = await GetCrossSectionsWithHttpInfoAsync(projectId, operationIndex: operationIndex, cancellationToken: cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Get the cross-sections of the project
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="requestedType">Request for the given type - application/json</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<List<object>>> GetCrossSectionsWithHttpInfoAsync(Guid projectId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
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

            localVarRequestOptions.Operation = "MaterialApi.GetCrossSections";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<List<object>>("/api/5/projects/{projectId}/materials/cross-sections", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetCrossSections", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Get the bolt assemblies of the project
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<List<object>> GetBoltAssembliesAsync(Guid projectId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<List<object>> localVarResponse = await GetBoltAssembliesWithHttpInfoAsync(projectId, operationIndex: operationIndex, cancellationToken: cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Get the bolt assemblies of the project
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="requestedType">Request for the given type - application/json</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<List<object>>> GetBoltAssembliesWithHttpInfoAsync(Guid projectId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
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

            localVarRequestOptions.Operation = "MaterialApi.GetBoltAssemblies";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<List<object>>("/api/5/projects/{projectId}/materials/bolt-assemblies", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetBoltAssemblies", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Get the bolt grade materials of the project
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<List<object>> GetBoltGradeMaterialsAsync(Guid projectId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<List<object>> localVarResponse = await GetBoltGradeMaterialsWithHttpInfoAsync(projectId, operationIndex: operationIndex, cancellationToken: cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Get the bolt grade materials of the project
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="requestedType">Request for the given type - application/json</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<List<object>>> GetBoltGradeMaterialsWithHttpInfoAsync(Guid projectId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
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

            localVarRequestOptions.Operation = "MaterialApi.GetBoltGradeMaterials";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<List<object>>("/api/5/projects/{projectId}/materials/bolt-grade", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetBoltGradeMaterials", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Add a steel material from the library by its name
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="conMprlMprlElement"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<object> AddMaterialSteelAsync(Guid projectId, ConMprlElement conMprlMprlElement = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<object> localVarResponse = await AddMaterialSteelWithHttpInfoAsync(projectId, conMprlMprlElement, operationIndex: operationIndex, cancellationToken: cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Add a steel material from the library by its name
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="conMprlMprlElement"></param>
        /// <param name="requestedType">Request for the given type - application/json</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<object>> AddMaterialSteelWithHttpInfoAsync(Guid projectId, ConMprlElement conMprlMprlElement = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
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
            localVarRequestOptions.Data = conMprlMprlElement;

            localVarRequestOptions.Operation = "MaterialApi.AddMaterialSteel";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.PostAsync<object>("/api/5/projects/{projectId}/materials/steel", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("AddMaterialSteel", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Add a concrete material from the library by its name
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="conMprlMprlElement"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<object> AddMaterialConcreteAsync(Guid projectId, ConMprlElement conMprlMprlElement = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<object> localVarResponse = await AddMaterialConcreteWithHttpInfoAsync(projectId, conMprlMprlElement, operationIndex: operationIndex, cancellationToken: cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Add a concrete material from the library by its name
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="conMprlMprlElement"></param>
        /// <param name="requestedType">Request for the given type - application/json</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<object>> AddMaterialConcreteWithHttpInfoAsync(Guid projectId, ConMprlElement conMprlMprlElement = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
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
            localVarRequestOptions.Data = conMprlMprlElement;

            localVarRequestOptions.Operation = "MaterialApi.AddMaterialConcrete";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.PostAsync<object>("/api/5/projects/{projectId}/materials/concrete", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("AddMaterialConcrete", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Add a welding material from the library by its name
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="conMprlMprlElement"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<object> AddMaterialWeldAsync(Guid projectId, ConMprlElement conMprlMprlElement = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<object> localVarResponse = await AddMaterialWeldWithHttpInfoAsync(projectId, conMprlMprlElement, operationIndex: operationIndex, cancellationToken: cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Add a welding material from the library by its name
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="conMprlMprlElement"></param>
        /// <param name="requestedType">Request for the given type - application/json</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<object>> AddMaterialWeldWithHttpInfoAsync(Guid projectId, ConMprlElement conMprlMprlElement = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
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
            localVarRequestOptions.Data = conMprlMprlElement;

            localVarRequestOptions.Operation = "MaterialApi.AddMaterialWeld";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.PostAsync<object>("/api/5/projects/{projectId}/materials/welding", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("AddMaterialWeld", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Add a bolt grade material from the library by its name
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="conMprlMprlElement"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<object> AddMaterialBoltGradeAsync(Guid projectId, ConMprlElement conMprlMprlElement = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<object> localVarResponse = await AddMaterialBoltGradeWithHttpInfoAsync(projectId, conMprlMprlElement, operationIndex: operationIndex, cancellationToken: cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Add a bolt grade material from the library by its name
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="conMprlMprlElement"></param>
        /// <param name="requestedType">Request for the given type - application/json</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<object>> AddMaterialBoltGradeWithHttpInfoAsync(Guid projectId, ConMprlElement conMprlMprlElement = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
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
            localVarRequestOptions.Data = conMprlMprlElement;

            localVarRequestOptions.Operation = "MaterialApi.AddMaterialBoltGrade";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.PostAsync<object>("/api/5/projects/{projectId}/materials/bolt-grade", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("AddMaterialBoltGrade", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Add a bolt assembly from the library by its name
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="conMprlMprlElement"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<object> AddBoltAssemblyAsync(Guid projectId, ConMprlElement conMprlMprlElement = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<object> localVarResponse = await AddBoltAssemblyWithHttpInfoAsync(projectId, conMprlMprlElement, operationIndex: operationIndex, cancellationToken: cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Add a bolt assembly from the library by its name
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="conMprlMprlElement"></param>
        /// <param name="requestedType">Request for the given type - application/json</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<object>> AddBoltAssemblyWithHttpInfoAsync(Guid projectId, ConMprlElement conMprlMprlElement = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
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
            localVarRequestOptions.Data = conMprlMprlElement;

            localVarRequestOptions.Operation = "MaterialApi.AddBoltAssembly";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.PostAsync<object>("/api/5/projects/{projectId}/materials/bolt-assemblies", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("AddBoltAssembly", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Add a cross-section from the library by its name, of a material of the project
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="conMprlMprlCrossSection"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<object> AddCrossSectionAsync(Guid projectId, ConMprlCrossSection conMprlMprlCrossSection = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<object> localVarResponse = await AddCrossSectionWithHttpInfoAsync(projectId, conMprlMprlCrossSection, operationIndex: operationIndex, cancellationToken: cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Add a cross-section from the library by its name, of a material of the project
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="conMprlMprlCrossSection"></param>
        /// <param name="requestedType">Request for the given type - application/json</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<object>> AddCrossSectionWithHttpInfoAsync(Guid projectId, ConMprlCrossSection conMprlMprlCrossSection = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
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
            localVarRequestOptions.Data = conMprlMprlCrossSection;

            localVarRequestOptions.Operation = "MaterialApi.AddCrossSection";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.PostAsync<object>("/api/5/projects/{projectId}/materials/cross-sections", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("AddCrossSection", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }
    }
}
