using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using RestSharp;
using PrideZa.ConnectionApi.Client;
using PrideZa.ConnectionApi.Model;
using PrideZa.Api.Connection.Model.Operations;

namespace PrideZa.ConnectionApi.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial class OperationApi : IOperationApi
    {

        /// <summary>
        /// Gets a list of contact route operations for given connection.
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project in which to process</param>
        /// <param name="connectionId">Id of connection to be calculated</param>
        /// <param name="requestedType">The MIME content type to use for the response serialization (optional)</param>
        /// <param name="operationIndex"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;ConContactOperation&gt;)</returns>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<List<ConContactOperation>>> GetContactOperationsWithHttpInfoAsync(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {

            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                };
            string _contentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            // to determine the Accept header
            string[] _accepts = new string[] {
                    "application/json"
                };
            string _accept = requestedType;
            if (string.IsNullOrEmpty(_accept))
            {
                _accept = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            }
            if (_accept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.Operation = "OperationApi.GetContactOperations";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<List<ConContactOperation>>("/api/" + "5" + "/projects/{projectId}/connections/{connectionId}/operations/contact", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetContactOperations", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Gets a cut operations
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project in which to process</param>
        /// <param name="connectionId">Id of connection to be calculated</param>
        /// <param name="operationId">Id of operation</param>
        /// <param name="operationIndex"></param>
        /// <returns>ConCutOperation</returns>
        public ConCutOperation GetCutOperation(Guid projectId, int connectionId, int operationId, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<ConCutOperation> localVarResponse = GetCutOperationWithHttpInfo(projectId, connectionId, operationId);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Gets a cut operations
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project in which to process</param>
        /// <param name="connectionId">Id of connection to be calculated</param>
        /// <param name="operationId">Id of operation</param>
        /// <param name="requestedType">The MIME content type to use for the response serialization (optional)</param>
        /// <param name="operationIndex"></param>
        /// <returns>ApiResponse of ConCutOperation</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<ConCutOperation> GetCutOperationWithHttpInfo(Guid projectId, int connectionId, int operationId, string requestedType = null, int operationIndex = 0)
        {

            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                };
            string _contentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            // to determine the Accept header
            string[] _accepts = new string[] {
                    "application/json"
                };
            string _accept = requestedType;
            if (string.IsNullOrEmpty(_accept))
            {
                _accept = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            }
            if (_accept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.PathParameters.Add("operationId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(operationId)); // path parameter
            localVarRequestOptions.Operation = "OperationApi.GetCutOperation";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Get<ConCutOperation>("/api/" + "5" + "/projects/{projectId}/connections/{connectionId}/operations/cut/{operationId}", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetCutOperation", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Gets a cut operations
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project in which to process</param>
        /// <param name="connectionId">Id of connection to be calculated</param>
        /// <param name="operationId">Id of operation</param>
        /// <param name="operationIndex"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConCutOperation</returns>
        public async System.Threading.Tasks.Task<ConCutOperation> GetCutOperationAsync(Guid projectId, int connectionId, int operationId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<ConCutOperation> localVarResponse = await GetCutOperationWithHttpInfoAsync(projectId, connectionId, operationId, operationIndex: operationIndex, cancellationToken: cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Gets a cut operations
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project in which to process</param>
        /// <param name="connectionId">Id of connection to be calculated</param>
        /// <param name="operationId">Id of operation</param>
        /// <param name="requestedType">The MIME content type to use for the response serialization (optional)</param>
        /// <param name="operationIndex"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConCutOperation)</returns>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<ConCutOperation>> GetCutOperationWithHttpInfoAsync(Guid projectId, int connectionId, int operationId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {

            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                };
            string _contentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            // to determine the Accept header
            string[] _accepts = new string[] {
                    "application/json"
                };
            string _accept = requestedType;
            if (string.IsNullOrEmpty(_accept))
            {
                _accept = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            }
            if (_accept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.PathParameters.Add("operationId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(operationId)); // path parameter
            localVarRequestOptions.Operation = "OperationApi.GetCutOperation";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<ConCutOperation>("/api/" + "5" + "/projects/{projectId}/connections/{connectionId}/operations/cut/{operationId}", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetCutOperation", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Gets a list of cut operations for given connection.
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project in which to process</param>
        /// <param name="connectionId">Id of connection to be calculated</param>
        /// <param name="operationIndex"></param>
        /// <returns>List&lt;ConCutOperation&gt;</returns>
        public List<ConCutOperation> GetCutOperations(Guid projectId, int connectionId, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<List<ConCutOperation>> localVarResponse = GetCutOperationsWithHttpInfo(projectId, connectionId);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Gets a list of cut operations for given connection.
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project in which to process</param>
        /// <param name="connectionId">Id of connection to be calculated</param>
        /// <param name="requestedType">The MIME content type to use for the response serialization (optional)</param>
        /// <param name="operationIndex"></param>
        /// <returns>ApiResponse of List&lt;ConCutOperation&gt;</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<List<ConCutOperation>> GetCutOperationsWithHttpInfo(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0)
        {

            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                };
            string _contentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            // to determine the Accept header
            string[] _accepts = new string[] {
                    "application/json"
                };
            string _accept = requestedType;
            if (string.IsNullOrEmpty(_accept))
            {
                _accept = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            }
            if (_accept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.Operation = "OperationApi.GetCutOperations";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Get<List<ConCutOperation>>("/api/" + "5" + "/projects/{projectId}/connections/{connectionId}/operations/cut", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetCutOperations", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Gets a list of cut operations for given connection.
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project in which to process</param>
        /// <param name="connectionId">Id of connection to be calculated</param>
        /// <param name="operationIndex"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;ConCutOperation&gt;</returns>
        public async System.Threading.Tasks.Task<List<ConCutOperation>> GetCutOperationsAsync(Guid projectId, int connectionId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<List<ConCutOperation>> localVarResponse = await GetCutOperationsWithHttpInfoAsync(projectId, connectionId, operationIndex: operationIndex, cancellationToken: cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Gets a list of cut operations for given connection.
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project in which to process</param>
        /// <param name="connectionId">Id of connection to be calculated</param>
        /// <param name="requestedType">The MIME content type to use for the response serialization (optional)</param>
        /// <param name="operationIndex"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;ConCutOperation&gt;)</returns>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<List<ConCutOperation>>> GetCutOperationsWithHttpInfoAsync(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {

            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                };
            string _contentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            // to determine the Accept header
            string[] _accepts = new string[] {
                    "application/json"
                };
            string _accept = requestedType;
            if (string.IsNullOrEmpty(_accept))
            {
                _accept = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            }
            if (_accept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.Operation = "OperationApi.GetCutOperations";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<List<ConCutOperation>>("/api/" + "5" + "/projects/{projectId}/connections/{connectionId}/operations/cut", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetCutOperations", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Gets a negative member operations
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project in which to process</param>
        /// <param name="connectionId">Id of connection to be calculated</param>
        /// <param name="operationId">Id of operation</param>
        /// <param name="operationIndex"></param>
        /// <returns>ConNegativeMemberOperation</returns>
        public ConNegativeMemberOperation GetNegativeMemberOperation(Guid projectId, int connectionId, int operationId, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<ConNegativeMemberOperation> localVarResponse = GetNegativeMemberOperationWithHttpInfo(projectId, connectionId, operationId);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Gets a negative member operations
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project in which to process</param>
        /// <param name="connectionId">Id of connection to be calculated</param>
        /// <param name="operationId">Id of operation</param>
        /// <param name="requestedType">The MIME content type to use for the response serialization (optional)</param>
        /// <param name="operationIndex"></param>
        /// <returns>ApiResponse of ConNegativeMemberOperation</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<ConNegativeMemberOperation> GetNegativeMemberOperationWithHttpInfo(Guid projectId, int connectionId, int operationId, string requestedType = null, int operationIndex = 0)
        {

            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                };
            string _contentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            // to determine the Accept header
            string[] _accepts = new string[] {
                    "application/json"
                };
            string _accept = requestedType;
            if (string.IsNullOrEmpty(_accept))
            {
                _accept = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            }
            if (_accept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.PathParameters.Add("operationId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(operationId)); // path parameter
            localVarRequestOptions.Operation = "OperationApi.GetNegativeMemberOperation";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Get<ConNegativeMemberOperation>("/api/" + "5" + "/projects/{projectId}/connections/{connectionId}/operations/negative-member/{operationId}", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetNegativeMemberOperation", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Gets a negative member operations
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project in which to process</param>
        /// <param name="connectionId">Id of connection to be calculated</param>
        /// <param name="operationId">Id of operation</param>
        /// <param name="operationIndex"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConNegativeMemberOperation</returns>
        public async System.Threading.Tasks.Task<ConNegativeMemberOperation> GetNegativeMemberOperationAsync(Guid projectId, int connectionId, int operationId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<ConNegativeMemberOperation> localVarResponse = await GetNegativeMemberOperationWithHttpInfoAsync(projectId, connectionId, operationId, operationIndex: operationIndex, cancellationToken: cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Gets a negative member operations
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project in which to process</param>
        /// <param name="connectionId">Id of connection to be calculated</param>
        /// <param name="operationId">Id of operation</param>
        /// <param name="requestedType">The MIME content type to use for the response serialization (optional)</param>
        /// <param name="operationIndex"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConNegativeMemberOperation)</returns>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<ConNegativeMemberOperation>> GetNegativeMemberOperationWithHttpInfoAsync(Guid projectId, int connectionId, int operationId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {

            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                };
            string _contentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            // to determine the Accept header
            string[] _accepts = new string[] {
                    "application/json"
                };
            string _accept = requestedType;
            if (string.IsNullOrEmpty(_accept))
            {
                _accept = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            }
            if (_accept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.PathParameters.Add("operationId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(operationId)); // path parameter
            localVarRequestOptions.Operation = "OperationApi.GetNegativeMemberOperation";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<ConNegativeMemberOperation>("/api/" + "5" + "/projects/{projectId}/connections/{connectionId}/operations/negative-member/{operationId}", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetNegativeMemberOperation", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Gets a list of negative member operations for given connection.
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project in which to process</param>
        /// <param name="connectionId">Id of connection to be calculated</param>
        /// <param name="operationIndex"></param>
        /// <returns>List&lt;ConNegativeMemberOperation&gt;</returns>
        public List<ConNegativeMemberOperation> GetNegativeMemberOperations(Guid projectId, int connectionId, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<List<ConNegativeMemberOperation>> localVarResponse = GetNegativeMemberOperationsWithHttpInfo(projectId, connectionId);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Gets a list of negative member operations for given connection.
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project in which to process</param>
        /// <param name="connectionId">Id of connection to be calculated</param>
        /// <param name="requestedType">The MIME content type to use for the response serialization (optional)</param>
        /// <param name="operationIndex"></param>
        /// <returns>ApiResponse of List&lt;ConNegativeMemberOperation&gt;</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<List<ConNegativeMemberOperation>> GetNegativeMemberOperationsWithHttpInfo(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0)
        {

            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                };
            string _contentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            // to determine the Accept header
            string[] _accepts = new string[] {
                    "application/json"
                };
            string _accept = requestedType;
            if (string.IsNullOrEmpty(_accept))
            {
                _accept = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            }
            if (_accept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.Operation = "OperationApi.GetNegativeMemberOperations";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Get<List<ConNegativeMemberOperation>>("/api/" + "5" + "/projects/{projectId}/connections/{connectionId}/operations/negative-member", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetNegativeMemberOperations", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Gets a list of negative member operations for given connection.
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project in which to process</param>
        /// <param name="connectionId">Id of connection to be calculated</param>
        /// <param name="operationIndex"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;ConNegativeMemberOperation&gt;</returns>
        public async System.Threading.Tasks.Task<List<ConNegativeMemberOperation>> GetNegativeMemberOperationsAsync(Guid projectId, int connectionId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<List<ConNegativeMemberOperation>> localVarResponse = await GetNegativeMemberOperationsWithHttpInfoAsync(projectId, connectionId, operationIndex: operationIndex, cancellationToken: cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Gets a list of negative member operations for given connection.
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project in which to process</param>
        /// <param name="connectionId">Id of connection to be calculated</param>
        /// <param name="requestedType">The MIME content type to use for the response serialization (optional)</param>
        /// <param name="operationIndex"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;ConNegativeMemberOperation&gt;)</returns>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<List<ConNegativeMemberOperation>>> GetNegativeMemberOperationsWithHttpInfoAsync(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {

            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                };
            string _contentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            // to determine the Accept header
            string[] _accepts = new string[] {
                    "application/json"
                };
            string _accept = requestedType;
            if (string.IsNullOrEmpty(_accept))
            {
                _accept = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            }
            if (_accept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.Operation = "OperationApi.GetNegativeMemberOperations";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<List<ConNegativeMemberOperation>>("/api/" + "5" + "/projects/{projectId}/connections/{connectionId}/operations/negative-member", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetNegativeMemberOperations", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Gets a negative plate operations
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project in which to process</param>
        /// <param name="connectionId">Id of connection to be calculated</param>
        /// <param name="operationId">Id of operation</param>
        /// <param name="operationIndex"></param>
        /// <returns>ConNegativePlateOperation</returns>
        public ConNegativePlateOperation GetNegativePlateOperation(Guid projectId, int connectionId, int operationId, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<ConNegativePlateOperation> localVarResponse = GetNegativePlateOperationWithHttpInfo(projectId, connectionId, operationId);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Gets a negative plate operations
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project in which to process</param>
        /// <param name="connectionId">Id of connection to be calculated</param>
        /// <param name="operationId">Id of operation</param>
        /// <param name="requestedType">The MIME content type to use for the response serialization (optional)</param>
        /// <param name="operationIndex"></param>
        /// <returns>ApiResponse of ConNegativePlateOperation</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<ConNegativePlateOperation> GetNegativePlateOperationWithHttpInfo(Guid projectId, int connectionId, int operationId, string requestedType = null, int operationIndex = 0)
        {

            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                };
            string _contentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            // to determine the Accept header
            string[] _accepts = new string[] {
                    "application/json"
                };
            string _accept = requestedType;
            if (string.IsNullOrEmpty(_accept))
            {
                _accept = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            }
            if (_accept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.PathParameters.Add("operationId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(operationId)); // path parameter
            localVarRequestOptions.Operation = "OperationApi.GetNegativePlateOperation";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Get<ConNegativePlateOperation>("/api/" + "5" + "/projects/{projectId}/connections/{connectionId}/operations/negative-plate/{operationId}", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetNegativePlateOperation", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Gets a negative plate operations
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project in which to process</param>
        /// <param name="connectionId">Id of connection to be calculated</param>
        /// <param name="operationId">Id of operation</param>
        /// <param name="operationIndex"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConNegativePlateOperation</returns>
        public async System.Threading.Tasks.Task<ConNegativePlateOperation> GetNegativePlateOperationAsync(Guid projectId, int connectionId, int operationId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<ConNegativePlateOperation> localVarResponse = await GetNegativePlateOperationWithHttpInfoAsync(projectId, connectionId, operationId, operationIndex: operationIndex, cancellationToken: cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }

        /// <summary>
        /// Gets a negative plate operations
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project in which to process</param>
        /// <param name="connectionId">Id of connection to be calculated</param>
        /// <param name="operationId">Id of operation</param>
        /// <param name="requestedType">The MIME content type to use for the response serialization (optional)</param>
        /// <param name="operationIndex"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConNegativePlateOperation)</returns>
        public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<ConNegativePlateOperation>> GetNegativePlateOperationWithHttpInfoAsync(Guid projectId, int connectionId, int operationId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {

            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                };
            string _contentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            // to determine the Accept header
            string[] _accepts = new string[] {
                    "application/json"
                };
            string _accept = requestedType;
            if (string.IsNullOrEmpty(_accept))
            {
                _accept = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            }
            if (_accept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.PathParameters.Add("operationId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(operationId)); // path parameter
            localVarRequestOptions.Operation = "OperationApi.GetNegativePlateOperation";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = await this.AsynchronousClient.GetAsync<ConNegativePlateOperation>("/api/" + "5" + "/projects/{projectId}/connections/{connectionId}/operations/negative-plate/{operationId}", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetNegativePlateOperation", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Gets a list of negative plate operations for given connection.
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project in which to process</param>
        /// <param name="connectionId">Id of connection to be calculated</param>
        /// <param name="operationIndex"></param>
        /// <returns>List&lt;ConNegativePlateOperation&gt;</returns>
        public List<ConNegativePlateOperation> GetNegativePlateOperations(Guid projectId, int connectionId, int operationIndex = 0)
        {
            PrideZa.ConnectionApi.Client.ApiResponse<List<ConNegativePlateOperation>> localVarResponse = GetNegativePlateOperationsWithHttpInfo(projectId, connectionId);
            return localVarResponse.Data;
        }

        /// <summary>
        /// Gets a list of negative plate operations for given connection.
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project in which to process</param>
        /// <param name="connectionId">Id of connection to be calculated</param>
        /// <param name="requestedType">The MIME content type to use for the response serialization (optional)</param>
        /// <param name="operationIndex"></param>
        /// <returns>ApiResponse of List&lt;ConNegativePlateOperation&gt;</returns>
        public PrideZa.ConnectionApi.Client.ApiResponse<List<ConNegativePlateOperation>> GetNegativePlateOperationsWithHttpInfo(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0)
        {

            PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

            string[] _contentTypes = new string[] {
                };
            string _contentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
            if (_contentType != null)
                localVarRequestOptions.HeaderParameters.Add("Content-Type", _contentType);

            // to determine the Accept header
            string[] _accepts = new string[] {
                    "application/json"
                };
            string _accept = requestedType;
            if (string.IsNullOrEmpty(_accept))
            {
                _accept = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts);
            }
            if (_accept != null)
                localVarRequestOptions.HeaderParameters.Add("Accept", _accept);

            localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
            localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
            localVarRequestOptions.Operation = "OperationApi.GetNegativePlateOperations";
            localVarRequestOptions.OperationIndex = operationIndex;

            // make the HTTP request
            var localVarResponse = this.Client.Get<List<ConNegativePlateOperation>>("/api/" + "5" + "/projects/{projectId}/connections/{connectionId}/operations/negative-plate", localVarRequestOptions, this.Configuration);
            if (ExceptionFactory != null)
            {
                Exception _exception = ExceptionFactory("GetNegativePlateOperations", localVarResponse);
                if (_exception != null) throw _exception;
            }

            return localVarResponse;
        }

        /// <summary>
        /// Gets a list of negative plate operations for given connection.
        /// </summary>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">Id of project in which to process</param>
        /// <param name="connectionId">Id of connection to be calculated</param>
        /// <param name="operationIndex"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;ConNegativePlateOperation&gt;</returns>
        public async System.Threading.Tasks.Task<List<ConNegativePlateOperation>> GetNegativePlateOperationsAsync(Guid projectId, int connectionId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken))
        {
            PrideZa.ConnectionApi.Client.ApiResponse<List<ConNegativePlateOperation>> localVarResponse = await GetNegativePlateOperationsWithHttpInfoAsync(projectId, connectionId, operationIndex: operationIndex, cancellationToken: cancellationToken).ConfigureAwait(false);
            return localVarResponse.Data;

        }
    }
}
