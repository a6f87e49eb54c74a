using PrideZa.Api.Connection.Model;
using PrideZa.Api.Connection.Model.Connection;
using PrideZa.Api.Connection.Model.Operations;
using PrideZa.ConnectionApi.Client;
using PrideZa.ConnectionApi.Model;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.ConnectionApi.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IOperationApiAsync : IApiAccessor
    {
        /// <summary>
        /// add anchor grid operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAddOperationResult</returns>
        System.Threading.Tasks.Task<ConAddOperationResult> AddAnchorGridOperationAsync(Guid projectId, int connectionId, ConAnchorGridOperation conAnchorGridOperation = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// add anchor grid operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAddOperationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConAddOperationResult>> AddAnchorGridOperationWithHttpInfoAsync(Guid projectId, int connectionId, ConAnchorGridOperation conAnchorGridOperation = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// add bolt grid operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAddOperationResult</returns>
        System.Threading.Tasks.Task<ConAddOperationResult> AddBoltGridOperationAsync(Guid projectId, int connectionId, ConBoltGridOperation conBoltGridOperation = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// add bolt grid operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAddOperationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConAddOperationResult>> AddBoltGridOperationWithHttpInfoAsync(Guid projectId, int connectionId, ConBoltGridOperation conBoltGridOperation = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// add contact grid operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAddOperationResult</returns>
        System.Threading.Tasks.Task<ConAddOperationResult> AddContactGridOperationAsync(Guid projectId, int connectionId, ConContactGridOperation conContactGridOperation = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// add contact grid operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAddOperationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConAddOperationResult>> AddContactGridOperationWithHttpInfoAsync(Guid projectId, int connectionId, ConContactGridOperation conContactGridOperation = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// add contact operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAddOperationResult</returns>
        System.Threading.Tasks.Task<ConAddOperationResult> AddContactOperationAsync(Guid projectId, int connectionId, ConContactOperation conContactOperation = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// add contact operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAddOperationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConAddOperationResult>> AddContactOperationWithHttpInfoAsync(Guid projectId, int connectionId, ConContactOperation conContactOperation = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// add cut operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAddOperationResult</returns>
        System.Threading.Tasks.Task<ConAddOperationResult> AddCutOperationAsync(Guid projectId, int connectionId, ConCutOperation conCutOperation = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// add cut operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAddOperationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConAddOperationResult>> AddCutOperationWithHttpInfoAsync(Guid projectId, int connectionId, ConCutOperation conCutOperation = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// add negative member operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAddOperationResult</returns>
        System.Threading.Tasks.Task<ConAddOperationResult> AddNegativeMemberOperationAsync(Guid projectId, int connectionId, ConNegativeMemberOperation conNegativeMemberOperation = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// add negative member operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAddOperationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConAddOperationResult>> AddNegativeMemberOperationWithHttpInfoAsync(Guid projectId, int connectionId, ConNegativeMemberOperation conNegativeMemberOperation = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// add negative plate operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAddOperationResult</returns>
        System.Threading.Tasks.Task<ConAddOperationResult> AddNegativePlateOperationAsync(Guid projectId, int connectionId, ConNegativePlateOperation conNegativePlateOperation = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// add negative plate operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAddOperationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConAddOperationResult>> AddNegativePlateOperationWithHttpInfoAsync(Guid projectId, int connectionId, ConNegativePlateOperation conNegativePlateOperation = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// add pin grid operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAddOperationResult</returns>
        System.Threading.Tasks.Task<ConAddOperationResult> AddPinGridOperationAsync(Guid projectId, int connectionId, ConPinGridOperation conPinGridOperation = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// add pin grid operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAddOperationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConAddOperationResult>> AddPinGridOperationWithHttpInfoAsync(Guid projectId, int connectionId, ConPinGridOperation conPinGridOperation = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// add plate cut operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAddOperationResult</returns>
        System.Threading.Tasks.Task<ConAddOperationResult> AddPlateCutOperationAsync(Guid projectId, int connectionId, ConPlateCutOperation conPlateCutOperation = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// add plate cut operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAddOperationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConAddOperationResult>> AddPlateCutOperationWithHttpInfoAsync(Guid projectId, int connectionId, ConPlateCutOperation conPlateCutOperation = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// add stiffening member operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAddOperationResult</returns>
        System.Threading.Tasks.Task<ConAddOperationResult> AddStiffeningMemberAsync(Guid projectId, int connectionId, ConStiffeningMemberOperation conStiffeningMemberOperation = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// add stiffening member operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAddOperationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConAddOperationResult>> AddStiffeningMemberWithHttpInfoAsync(Guid projectId, int connectionId, ConStiffeningMemberOperation conStiffeningMemberOperation = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// add stiffening plate operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAddOperationResult</returns>
        System.Threading.Tasks.Task<ConAddOperationResult> AddStiffeningPlateAsync(Guid projectId, int connectionId, ConStiffeningPlateOperation conStiffeningPlateOperation = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// add stiffening plate operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAddOperationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConAddOperationResult>> AddStiffeningPlateWithHttpInfoAsync(Guid projectId, int connectionId, ConStiffeningPlateOperation conStiffeningPlateOperation = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// add weld operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAddOperationResult</returns>
        System.Threading.Tasks.Task<ConAddOperationResult> AddWeldOperationAsync(Guid projectId, int connectionId, ConWeldOperation conWeldOperation = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// add weld operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAddOperationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConAddOperationResult>> AddWeldOperationWithHttpInfoAsync(Guid projectId, int connectionId, ConWeldOperation conWeldOperation = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// add work plane operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAddOperationResult</returns>
        System.Threading.Tasks.Task<ConAddOperationResult> AddWorkPlaneOperationAsync(Guid projectId, int connectionId, ConWorkPlaneOperation conWorkPlaneOperation = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// add work plane operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAddOperationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConAddOperationResult>> AddWorkPlaneOperationWithHttpInfoAsync(Guid projectId, int connectionId, ConWorkPlaneOperation conWorkPlaneOperation = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// delete operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task DeleteOperationsAsync(Guid projectId, int connectionId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// delete operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> DeleteOperationsWithHttpInfoAsync(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get anchor grid operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAnchorGridOperation</returns>
        System.Threading.Tasks.Task<ConAnchorGridOperation> GetAnchorGridOperationAsync(Guid projectId, int connectionId, int operationId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get anchor grid operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAnchorGridOperation)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConAnchorGridOperation>> GetAnchorGridOperationWithHttpInfoAsync(Guid projectId, int connectionId, int operationId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get anchor grid operations
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;ConAnchorGridOperation&gt;</returns>
        System.Threading.Tasks.Task<List<ConAnchorGridOperation>> GetAnchorGridOperationsAsync(Guid projectId, int connectionId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get anchor grid operations
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;ConAnchorGridOperation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<ConAnchorGridOperation>>> GetAnchorGridOperationsWithHttpInfoAsync(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get bolt grid operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConBoltGridOperation</returns>
        System.Threading.Tasks.Task<ConBoltGridOperation> GetBoltGridOperationAsync(Guid projectId, int connectionId, int operationId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get bolt grid operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConBoltGridOperation)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConBoltGridOperation>> GetBoltGridOperationWithHttpInfoAsync(Guid projectId, int connectionId, int operationId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get bolt grid operations
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;ConBoltGridOperation&gt;</returns>
        System.Threading.Tasks.Task<List<ConBoltGridOperation>> GetBoltGridOperationsAsync(Guid projectId, int connectionId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get bolt grid operations
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;ConBoltGridOperation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<ConBoltGridOperation>>> GetBoltGridOperationsWithHttpInfoAsync(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get common operation properties
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConOperationCommonProperties</returns>
        System.Threading.Tasks.Task<ConOperationCommonProperties> GetCommonOperationPropertiesAsync(Guid projectId, int connectionId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get common operation properties
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConOperationCommonProperties)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConOperationCommonProperties>> GetCommonOperationPropertiesWithHttpInfoAsync(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get contact grid operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConContactGridOperation</returns>
        System.Threading.Tasks.Task<ConContactGridOperation> GetContactGridOperationAsync(Guid projectId, int connectionId, int operationId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get contact grid operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConContactGridOperation)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConContactGridOperation>> GetContactGridOperationWithHttpInfoAsync(Guid projectId, int connectionId, int operationId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get contact grid operations
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;ConContactGridOperation&gt;</returns>
        System.Threading.Tasks.Task<List<ConContactGridOperation>> GetContactGridOperationsAsync(Guid projectId, int connectionId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get contact grid operations
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;ConContactGridOperation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<ConContactGridOperation>>> GetContactGridOperationsWithHttpInfoAsync(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get contact operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConContactOperation</returns>
        System.Threading.Tasks.Task<ConContactOperation> GetContactOperationAsync(Guid projectId, int connectionId, int operationId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get contact operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConContactOperation)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConContactOperation>> GetContactOperationWithHttpInfoAsync(Guid projectId, int connectionId, int operationId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get contact operations
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;ConContactOperation&gt;</returns>
        System.Threading.Tasks.Task<List<ConContactOperation>> GetContactOperationsAsync(Guid projectId, int connectionId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get contact operations
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;ConContactOperation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<ConContactOperation>>> GetContactOperationsWithHttpInfoAsync(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get cut operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConCutOperation</returns>
        System.Threading.Tasks.Task<ConCutOperation> GetCutOperationAsync(Guid projectId, int connectionId, int operationId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get cut operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConCutOperation)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConCutOperation>> GetCutOperationWithHttpInfoAsync(Guid projectId, int connectionId, int operationId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get cut operations
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;ConCutOperation&gt;</returns>
        System.Threading.Tasks.Task<List<ConCutOperation>> GetCutOperationsAsync(Guid projectId, int connectionId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get cut operations
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;ConCutOperation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<ConCutOperation>>> GetCutOperationsWithHttpInfoAsync(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get negative member operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConNegativeMemberOperation</returns>
        System.Threading.Tasks.Task<ConNegativeMemberOperation> GetNegativeMemberOperationAsync(Guid projectId, int connectionId, int operationId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get negative member operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConNegativeMemberOperation)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConNegativeMemberOperation>> GetNegativeMemberOperationWithHttpInfoAsync(Guid projectId, int connectionId, int operationId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get negative member operations
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;ConNegativeMemberOperation&gt;</returns>
        System.Threading.Tasks.Task<List<ConNegativeMemberOperation>> GetNegativeMemberOperationsAsync(Guid projectId, int connectionId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get negative member operations
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;ConNegativeMemberOperation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<ConNegativeMemberOperation>>> GetNegativeMemberOperationsWithHttpInfoAsync(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get negative plate operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConNegativePlateOperation</returns>
        System.Threading.Tasks.Task<ConNegativePlateOperation> GetNegativePlateOperationAsync(Guid projectId, int connectionId, int operationId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get negative plate operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConNegativePlateOperation)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConNegativePlateOperation>> GetNegativePlateOperationWithHttpInfoAsync(Guid projectId, int connectionId, int operationId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get negative plate operations
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;ConNegativePlateOperation&gt;</returns>
        System.Threading.Tasks.Task<List<ConNegativePlateOperation>> GetNegativePlateOperationsAsync(Guid projectId, int connectionId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get negative plate operations
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;ConNegativePlateOperation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<ConNegativePlateOperation>>> GetNegativePlateOperationsWithHttpInfoAsync(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get operations
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;ConOperation&gt;</returns>
        System.Threading.Tasks.Task<List<ConOperation>> GetOperationsAsync(Guid projectId, int connectionId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get operations
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;ConOperation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<ConOperation>>> GetOperationsWithHttpInfoAsync(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get pin grid operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConPinGridOperation</returns>
        System.Threading.Tasks.Task<ConPinGridOperation> GetPinGridOperationAsync(Guid projectId, int connectionId, int operationId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get pin grid operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConPinGridOperation)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConPinGridOperation>> GetPinGridOperationWithHttpInfoAsync(Guid projectId, int connectionId, int operationId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get pin grid operations
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;ConPinGridOperation&gt;</returns>
        System.Threading.Tasks.Task<List<ConPinGridOperation>> GetPinGridOperationsAsync(Guid projectId, int connectionId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get pin grid operations
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;ConPinGridOperation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<ConPinGridOperation>>> GetPinGridOperationsWithHttpInfoAsync(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get plate cut operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConPlateCutOperation</returns>
        System.Threading.Tasks.Task<ConPlateCutOperation> GetPlateCutOperationAsync(Guid projectId, int connectionId, int operationId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get plate cut operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConPlateCutOperation)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConPlateCutOperation>> GetPlateCutOperationWithHttpInfoAsync(Guid projectId, int connectionId, int operationId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get plate cut operations
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;ConPlateCutOperation&gt;</returns>
        System.Threading.Tasks.Task<List<ConPlateCutOperation>> GetPlateCutOperationsAsync(Guid projectId, int connectionId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get plate cut operations
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;ConPlateCutOperation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<ConPlateCutOperation>>> GetPlateCutOperationsWithHttpInfoAsync(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get stiffening member operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConStiffeningMemberOperation</returns>
        System.Threading.Tasks.Task<ConStiffeningMemberOperation> GetStiffeningMemberOperationAsync(Guid projectId, int connectionId, int operationId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get stiffening member operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConStiffeningMemberOperation)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConStiffeningMemberOperation>> GetStiffeningMemberOperationWithHttpInfoAsync(Guid projectId, int connectionId, int operationId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get stiffening member operations
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;ConStiffeningMemberOperation&gt;</returns>
        System.Threading.Tasks.Task<List<ConStiffeningMemberOperation>> GetStiffeningMemberOperationsAsync(Guid projectId, int connectionId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get stiffening member operations
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;ConStiffeningMemberOperation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<ConStiffeningMemberOperation>>> GetStiffeningMemberOperationsWithHttpInfoAsync(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get stiffening plate operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConStiffeningPlateOperation</returns>
        System.Threading.Tasks.Task<ConStiffeningPlateOperation> GetStiffeningPlateOperationAsync(Guid projectId, int connectionId, int operationId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get stiffening plate operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConStiffeningPlateOperation)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConStiffeningPlateOperation>> GetStiffeningPlateOperationWithHttpInfoAsync(Guid projectId, int connectionId, int operationId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get stiffening plate operations
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;ConStiffeningPlateOperation&gt;</returns>
        System.Threading.Tasks.Task<List<ConStiffeningPlateOperation>> GetStiffeningPlateOperationsAsync(Guid projectId, int connectionId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get stiffening plate operations
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;ConStiffeningPlateOperation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<ConStiffeningPlateOperation>>> GetStiffeningPlateOperationsWithHttpInfoAsync(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get weld operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConWeldOperation</returns>
        System.Threading.Tasks.Task<ConWeldOperation> GetWeldOperationAsync(Guid projectId, int connectionId, int operationId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get weld operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConWeldOperation)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConWeldOperation>> GetWeldOperationWithHttpInfoAsync(Guid projectId, int connectionId, int operationId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get weld operations
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;ConWeldOperation&gt;</returns>
        System.Threading.Tasks.Task<List<ConWeldOperation>> GetWeldOperationsAsync(Guid projectId, int connectionId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get weld operations
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;ConWeldOperation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<ConWeldOperation>>> GetWeldOperationsWithHttpInfoAsync(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get work plane operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConWorkPlaneOperation</returns>
        System.Threading.Tasks.Task<ConWorkPlaneOperation> GetWorkPlaneOperationAsync(Guid projectId, int connectionId, int operationId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get work plane operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConWorkPlaneOperation)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConWorkPlaneOperation>> GetWorkPlaneOperationWithHttpInfoAsync(Guid projectId, int connectionId, int operationId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get work plane operations
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of List&lt;ConWorkPlaneOperation&gt;</returns>
        System.Threading.Tasks.Task<List<ConWorkPlaneOperation>> GetWorkPlaneOperationsAsync(Guid projectId, int connectionId, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// get work plane operations
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (List&lt;ConWorkPlaneOperation&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<ConWorkPlaneOperation>>> GetWorkPlaneOperationsWithHttpInfoAsync(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// pre design welds
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="designType">Preferred weld design type (optional)</param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of string</returns>
        System.Threading.Tasks.Task<string> PreDesignWeldsAsync(Guid projectId, int connectionId, ConWeldSizingMethodEnum? designType = default(ConWeldSizingMethodEnum?), int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// pre design welds
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="designType">Preferred weld design type (optional)</param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (string)</returns>
        System.Threading.Tasks.Task<ApiResponse<string>> PreDesignWeldsWithHttpInfoAsync(Guid projectId, int connectionId, ConWeldSizingMethodEnum? designType = default(ConWeldSizingMethodEnum?), string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// update anchor grid operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAddOperationResult</returns>
        System.Threading.Tasks.Task<ConAddOperationResult> UpdateAnchorGridOperationAsync(Guid projectId, int connectionId, ConAnchorGridOperation conAnchorGridOperation = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// update anchor grid operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAddOperationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConAddOperationResult>> UpdateAnchorGridOperationWithHttpInfoAsync(Guid projectId, int connectionId, ConAnchorGridOperation conAnchorGridOperation = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// update bolt grid operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAddOperationResult</returns>
        System.Threading.Tasks.Task<ConAddOperationResult> UpdateBoltGridOperationAsync(Guid projectId, int connectionId, ConBoltGridOperation conBoltGridOperation = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// update bolt grid operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAddOperationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConAddOperationResult>> UpdateBoltGridOperationWithHttpInfoAsync(Guid projectId, int connectionId, ConBoltGridOperation conBoltGridOperation = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// update common operation properties
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task UpdateCommonOperationPropertiesAsync(Guid projectId, int connectionId, ConOperationCommonProperties conOperationCommonProperties = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// update common operation properties
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> UpdateCommonOperationPropertiesWithHttpInfoAsync(Guid projectId, int connectionId, ConOperationCommonProperties conOperationCommonProperties = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// update contact grid operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAddOperationResult</returns>
        System.Threading.Tasks.Task<ConAddOperationResult> UpdateContactGridOperationAsync(Guid projectId, int connectionId, ConContactGridOperation conContactGridOperation = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// update contact grid operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAddOperationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConAddOperationResult>> UpdateContactGridOperationWithHttpInfoAsync(Guid projectId, int connectionId, ConContactGridOperation conContactGridOperation = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// update contact operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAddOperationResult</returns>
        System.Threading.Tasks.Task<ConAddOperationResult> UpdateContactOperationAsync(Guid projectId, int connectionId, ConContactOperation conContactOperation = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// update contact operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAddOperationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConAddOperationResult>> UpdateContactOperationWithHttpInfoAsync(Guid projectId, int connectionId, ConContactOperation conContactOperation = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// update cut operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAddOperationResult</returns>
        System.Threading.Tasks.Task<ConAddOperationResult> UpdateCutOperationAsync(Guid projectId, int connectionId, ConCutOperation conCutOperation = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// update cut operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAddOperationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConAddOperationResult>> UpdateCutOperationWithHttpInfoAsync(Guid projectId, int connectionId, ConCutOperation conCutOperation = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// update negative member operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAddOperationResult</returns>
        System.Threading.Tasks.Task<ConAddOperationResult> UpdateNegativeMemberOperationAsync(Guid projectId, int connectionId, ConNegativeMemberOperation conNegativeMemberOperation = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// update negative member operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAddOperationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConAddOperationResult>> UpdateNegativeMemberOperationWithHttpInfoAsync(Guid projectId, int connectionId, ConNegativeMemberOperation conNegativeMemberOperation = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// update negative plate operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAddOperationResult</returns>
        System.Threading.Tasks.Task<ConAddOperationResult> UpdateNegativePlateOperationAsync(Guid projectId, int connectionId, ConNegativePlateOperation conNegativePlateOperation = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// update negative plate operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAddOperationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConAddOperationResult>> UpdateNegativePlateOperationWithHttpInfoAsync(Guid projectId, int connectionId, ConNegativePlateOperation conNegativePlateOperation = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// update pin grid operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAddOperationResult</returns>
        System.Threading.Tasks.Task<ConAddOperationResult> UpdatePinGridOperationAsync(Guid projectId, int connectionId, ConPinGridOperation conPinGridOperation = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// update pin grid operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAddOperationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConAddOperationResult>> UpdatePinGridOperationWithHttpInfoAsync(Guid projectId, int connectionId, ConPinGridOperation conPinGridOperation = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// update plate cut operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAddOperationResult</returns>
        System.Threading.Tasks.Task<ConAddOperationResult> UpdatePlateCutOperationAsync(Guid projectId, int connectionId, ConPlateCutOperation conPlateCutOperation = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// update plate cut operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAddOperationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConAddOperationResult>> UpdatePlateCutOperationWithHttpInfoAsync(Guid projectId, int connectionId, ConPlateCutOperation conPlateCutOperation = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// update stiffening member operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAddOperationResult</returns>
        System.Threading.Tasks.Task<ConAddOperationResult> UpdateStiffeningMemberOperationAsync(Guid projectId, int connectionId, ConStiffeningMemberOperation conStiffeningMemberOperation = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// update stiffening member operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAddOperationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConAddOperationResult>> UpdateStiffeningMemberOperationWithHttpInfoAsync(Guid projectId, int connectionId, ConStiffeningMemberOperation conStiffeningMemberOperation = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// update stiffening plate operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAddOperationResult</returns>
        System.Threading.Tasks.Task<ConAddOperationResult> UpdateStiffeningPlateOperationAsync(Guid projectId, int connectionId, ConStiffeningPlateOperation conStiffeningPlateOperation = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// update stiffening plate operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAddOperationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConAddOperationResult>> UpdateStiffeningPlateOperationWithHttpInfoAsync(Guid projectId, int connectionId, ConStiffeningPlateOperation conStiffeningPlateOperation = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// update weld operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAddOperationResult</returns>
        System.Threading.Tasks.Task<ConAddOperationResult> UpdateWeldOperationAsync(Guid projectId, int connectionId, ConWeldOperation conWeldOperation = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// update weld operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAddOperationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConAddOperationResult>> UpdateWeldOperationWithHttpInfoAsync(Guid projectId, int connectionId, ConWeldOperation conWeldOperation = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// update work plane operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ConAddOperationResult</returns>
        System.Threading.Tasks.Task<ConAddOperationResult> UpdateWorkPlaneOperationAsync(Guid projectId, int connectionId, ConWorkPlaneOperation conWorkPlaneOperation = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// update work plane operation
        /// </summary>
        /// <exception cref="ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId"></param>
        /// <param name="connectionId"></param>
        /// <param name="operationIndex">Index of custom operation. If operationIndex &gt; 0, the operation belongs to the custom operation specified by the index. If operationIndex &lt;&#x3D; 0, the operation belongs to selected custom operation. If there are no custom operations, the operation belongs to default custom operation ignoring the parameter value. (optional, default to 0)</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ApiResponse (ConAddOperationResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<ConAddOperationResult>> UpdateWorkPlaneOperationWithHttpInfoAsync(Guid projectId, int connectionId, ConWorkPlaneOperation conWorkPlaneOperation = null, string requestedType = null, int operationIndex = 0, CancellationToken cancellationToken = default(CancellationToken));
    }
}
