using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.Api.Connection.Model;
using PrideZa.Api.Connection.Model.Operations;
using PrideZa.ConnectionApi.Model;

namespace PrideZa.ConnectionApi.Api
{
    /// <summary>
    /// The operations list, their common properties and deletion, and the calls that the other parts declare or call and don't hold.
    /// </summary>
    public partial class OperationApi
    {
        /// <summary>
        /// Add a negative member operation to the connection
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="conNegativeMemberOperation"></param>
        /// <param name="requestedType">Request for the given type - application/json</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        public PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult> AddNegativeMemberOperationWithHttpInfo(Guid projectId, int connectionId, PrideZa.Api.Connection.Model.Operations.ConNegativeMemberOperation conNegativeMemberOperation = default(PrideZa.Api.Connection.Model.Operations.ConNegativeMemberOperation), string requestedType = null, int operationIndex = 0)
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
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.Data = conNegativeMemberOperation;

            localVarRequestOptions.Operation = "OperationApi.AddNegativeMemberOperation";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Post<PrideZa.Api.Connection.Model.Operations.ConAddOperationResult>("/api/5/projects/{projectId}/connections/{connectionId}/operations/negative-member", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("AddNegativeMemberOperation", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Gets a list of negative plate operations for given connection.
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="requestedType">Request for the given type - application/json</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<List<ConNegativePlateOperation>>> GetNegativePlateOperationsWithHttpInfoAsync(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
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
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter

            localVarRequestOptions.Operation = "OperationApi.GetNegativePlateOperations";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<List<ConNegativePlateOperation>>("/api/5/projects/{projectId}/connections/{connectionId}/operations/negative-plate", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetNegativePlateOperations", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Get all operations of the connection
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<List<ConOperation>> GetOperationsAsync(Guid projectId, int connectionId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<List<ConOperation>> localVarResponse = await GetOperationsWithHttpInfoAsync(projectId, connectionId, operationIndex: operationIndex, cancellationToken: cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Get all operations of the connection
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="requestedType">Request for the given type - application/json</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<List<ConOperation>>> GetOperationsWithHttpInfoAsync(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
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
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter

            localVarRequestOptions.Operation = "OperationApi.GetOperations";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<List<ConOperation>>("/api/5/projects/{projectId}/connections/{connectionId}/operations", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetOperations", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Get the materials and bolt assembly that the operations of the connection share
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<ConOperationCommonProperties> GetCommonOperationPropertiesAsync(Guid projectId, int connectionId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<ConOperationCommonProperties> localVarResponse = await GetCommonOperationPropertiesWithHttpInfoAsync(projectId, connectionId, operationIndex: operationIndex, cancellationToken: cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Get the materials and bolt assembly that the operations of the connection share
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="requestedType">Request for the given type - application/json</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<ConOperationCommonProperties>> GetCommonOperationPropertiesWithHttpInfoAsync(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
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
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter

            localVarRequestOptions.Operation = "OperationApi.GetCommonOperationProperties";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<ConOperationCommonProperties>("/api/5/projects/{projectId}/connections/{connectionId}/operations/common-properties", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetCommonOperationProperties", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Set the materials and bolt assembly that the operations of the connection share
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="conOperationCommonProperties"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task UpdateCommonOperationPropertiesAsync(Guid projectId, int connectionId, ConOperationCommonProperties conOperationCommonProperties = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            await UpdateCommonOperationPropertiesWithHttpInfoAsync(projectId, connectionId, conOperationCommonProperties, operationIndex: operationIndex, cancellationToken: cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Set the materials and bolt assembly that the operations of the connection share
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="conOperationCommonProperties"></param>
        /// <param name="requestedType">Request for the given type - application/json</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<Object>> UpdateCommonOperationPropertiesWithHttpInfoAsync(Guid projectId, int connectionId, ConOperationCommonProperties conOperationCommonProperties = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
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
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.Data = conOperationCommonProperties;

            localVarRequestOptions.Operation = "OperationApi.UpdateCommonOperationProperties";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.PutAsync<Object>("/api/5/projects/{projectId}/connections/{connectionId}/operations/common-properties", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("UpdateCommonOperationProperties", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Delete all operations of the connection
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task DeleteOperationsAsync(Guid projectId, int connectionId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            await DeleteOperationsWithHttpInfoAsync(projectId, connectionId, operationIndex: operationIndex, cancellationToken: cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Delete all operations of the connection
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="requestedType">Request for the given type - application/json</param>
        /// <param name="operationIndex">Index associated with the operation.</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<Object>> DeleteOperationsWithHttpInfoAsync(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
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
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter

            localVarRequestOptions.Operation = "OperationApi.DeleteOperations";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.DeleteAsync<Object>("/api/5/projects/{projectId}/connections/{connectionId}/operations", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("DeleteOperations", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }
    }
}
