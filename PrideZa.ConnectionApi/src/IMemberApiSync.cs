using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using PrideZa.ConnectionApi.Client;
using PrideZa.Api.Connection.Model;

namespace PrideZa.ConnectionApi.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IMemberApiSync : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Add catalog member
        /// </summary>
        /// <remarks>
        /// Add connection bearing member based on member from catalog. Catalog should be supplied in IOM file with member dataid=\&quot;1\&quot;. Only profile, material, member position and alignement are relevant. Member is added to the connection asstructural user defined member. As newly added member will be set on position 0 all dependent requests on operation 0 will be automatically affected. Therefore operation is not needed to be set explicitly in any other request.
        /// </remarks>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">ProjectId</param>
        /// <param name="connectionId">Connection id in project, starting from 1</param>
        /// <param name="conMember">Connection member (optional)</param>
        /// <param name="operationIndex">Operation index, starting from 0, default value = 0 (optional)</param>
        /// <returns>ConMember</returns>
        ConMember AddMember(Guid projectId, int connectionId, ConMember conMember = default(ConMember), int operationIndex = 0);

        /// <summary>
        /// Add catalog member
        /// </summary>
        /// <remarks>
        /// Add connection bearing member based on member from catalog. Catalog should be supplied in IOM file with member dataid=\&quot;1\&quot;. Only profile, material, member position and alignement are relevant. Member is added to the connection asstructural user defined member. As newly added member will be set on position 0 all dependent requests on operation 0 will be automatically affected. Therefore operation is not needed to be set explicitly in any other request.
        /// </remarks>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">ProjectId</param>
        /// <param name="connectionId">Connection id in project, starting from 1</param>
        /// <param name="conMember">Connection member (optional)</param>
        /// <param name="requestedType">Defines responsed data format, default is JSON. (optional, default to application/json)</param>
        /// <param name="operationIndex">Operation index, starting from 0, default value = 0 (optional)</param>
        /// <returns>ApiResponse of ConMember</returns>
        ApiResponse<ConMember> AddMemberWithHttpInfo(Guid projectId, int connectionId, ConMember conMember = default(ConMember), string requestedType = null, int operationIndex = 0);
        /// <summary>
        /// Delete connection bearing member
        /// </summary>
        /// <remarks>
        /// Deletes specific structural user defined member. Connection model parts using member (e.g. detailing components for weld preparation ... connection components) will be deleted, too.
        /// </remarks>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">ProjectId</param>
        /// <param name="connectionId">Connection id in project, starting from 1</param>
        /// <param name="memberId">Connection member id, starting from 1</param>
        /// <param name="operationIndex">Operation index, starting from 0, default value = 0 (optional)</param>
        /// <returns>int</returns>
        int DeleteMember(Guid projectId, int connectionId, int memberId, int operationIndex = 0);

        /// <summary>
        /// Delete connection bearing member
        /// </summary>
        /// <remarks>
        /// Deletes specific structural user defined member. Connection model parts using member (e.g. detailing components for weld preparation ... connection components) will be deleted, too.
        /// </remarks>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">ProjectId</param>
        /// <param name="connectionId">Connection id in project, starting from 1</param>
        /// <param name="memberId">Connection member id, starting from 1</param>
        /// <param name="requestedType">Defines responsed data format, default is JSON. (optional, default to application/json)</param>
        /// <param name="operationIndex">Operation index, starting from 0, default value = 0 (optional)</param>
        /// <returns>ApiResponse of int</returns>
        ApiResponse<int> DeleteMemberWithHttpInfo(Guid projectId, int connectionId, int memberId, string requestedType = null, int operationIndex = 0);
        /// <summary>
        /// Get member by id
        /// </summary>
        /// <remarks>
        /// Returns connection member by id.
        /// </remarks>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">ProjectId</param>
        /// <param name="connectionId">Connection id in project, starting from 1</param>
        /// <param name="memberId">Connection member id, starting from 1</param>
        /// <param name="operationIndex">Operation index, starting from 0, default value = 0 (optional)</param>
        /// <returns>ConMember</returns>
        ConMember GetMember(Guid projectId, int connectionId, int memberId, int operationIndex = 0);

        /// <summary>
        /// Get member by id
        /// </summary>
        /// <remarks>
        /// Returns connection member by id.
        /// </remarks>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">ProjectId</param>
        /// <param name="connectionId">Connection id in project, starting from 1</param>
        /// <param name="memberId">Connection member id, starting from 1</param>
        /// <param name="requestedType">Defines responsed data format, default is JSON. (optional, default to application/json)</param>
        /// <param name="operationIndex">Operation index, starting from 0, default value = 0 (optional)</param>
        /// <returns>ApiResponse of ConMember</returns>
        ApiResponse<ConMember> GetMemberWithHttpInfo(Guid projectId, int connectionId, int memberId, string requestedType = null, int operationIndex = 0);
        /// <summary>
        /// Get all connection members
        /// </summary>
        /// <remarks>
        /// Returns all connection members.
        /// </remarks>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">ProjectId</param>
        /// <param name="connectionId">Connection id in project, starting from 1</param>
        /// <param name="operationIndex">Operation index, starting from 0, default value = 0 (optional)</param>
        /// <returns>List&lt;ConMember&gt;</returns>
        List<ConMember> GetMembers(Guid projectId, int connectionId, int operationIndex = 0);

        /// <summary>
        /// Get all connection members
        /// </summary>
        /// <remarks>
        /// Returns all connection members.
        /// </remarks>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">ProjectId</param>
        /// <param name="connectionId">Connection id in project, starting from 1</param>
        /// <param name="requestedType">Defines responsed data format, default is JSON. (optional, default to application/json)</param>
        /// <param name="operationIndex">Operation index, starting from 0, default value = 0 (optional)</param>
        /// <returns>ApiResponse of List&lt;ConMember&gt;</returns>
        ApiResponse<List<ConMember>> GetMembersWithHttpInfo(Guid projectId, int connectionId, string requestedType = null, int operationIndex = 0);
        /// <summary>
        /// Set as bearing member
        /// </summary>
        /// <remarks>
        /// Set as bearing member.
        /// </remarks>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">ProjectId</param>
        /// <param name="connectionId">Connection id in project, starting from 1</param>
        /// <param name="memberId">Connection member id, starting from 1</param>
        /// <param name="operationIndex">Operation index, starting from 0, default value = 0 (optional)</param>
        /// <returns>ConMember</returns>
        ConMember SetBearingMember(Guid projectId, int connectionId, int memberId, int operationIndex = 0);

        /// <summary>
        /// Set as bearing member
        /// </summary>
        /// <remarks>
        /// Set as bearing member.
        /// </remarks>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">ProjectId</param>
        /// <param name="connectionId">Connection id in project, starting from 1</param>
        /// <param name="memberId">Connection member id, starting from 1</param>
        /// <param name="requestedType">Defines responsed data format, default is JSON. (optional, default to application/json)</param>
        /// <param name="operationIndex">Operation index, starting from 0, default value = 0 (optional)</param>
        /// <returns>ApiResponse of ConMember</returns>
        ApiResponse<ConMember> SetBearingMemberWithHttpInfo(Guid projectId, int connectionId, int memberId, string requestedType = null, int operationIndex = 0);
        /// <summary>
        /// Update connection bearing member
        /// </summary>
        /// <remarks>
        /// Updates a specific structural user defined member.
        /// </remarks>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">ProjectId</param>
        /// <param name="connectionId">Connection id in project, starting from 1</param>
        /// <param name="conMember">Structural user defined member (optional)</param>
        /// <param name="operationIndex">Operation index, starting from 0, default value = 0 (optional)</param>
        /// <returns>ConMember</returns>
        ConMember UpdateMember(Guid projectId, int connectionId, ConMember conMember = default(ConMember), int operationIndex = 0);

        /// <summary>
        /// Update connection bearing member
        /// </summary>
        /// <remarks>
        /// Updates a specific structural user defined member.
        /// </remarks>
        /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="projectId">ProjectId</param>
        /// <param name="connectionId">Connection id in project, starting from 1</param>
        /// <param name="conMember">Structural user defined member (optional)</param>
        /// <param name="requestedType">Defines responsed data format, default is JSON. (optional, default to application/json)</param>
        /// <param name="operationIndex">Operation index, starting from 0, default value = 0 (optional)</param>
        /// <returns>ApiResponse of ConMember</returns>
        ApiResponse<ConMember> UpdateMemberWithHttpInfo(Guid projectId, int connectionId, ConMember conMember = default(ConMember), string requestedType = null, int operationIndex = 0);
        #endregion Synchronous Operations
    }
}
