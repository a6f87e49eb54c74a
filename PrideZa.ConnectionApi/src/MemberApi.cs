/*
 * Wraps the member routes of one connection in a project as typed calls, each offered four ways: a
 * blocking and an awaitable method that return only the deserialized body, and a WithHttpInfo pair
 * that builds, sends and checks the request and returns the whole ApiResponse. The short forms
 * only delegate to their WithHttpInfo partner, so request building lives in one place per
 * operation and mode. Blocking calls travel through Client and awaitable calls through
 * AsynchronousClient. Both read the shared Configuration and pass every response to
 * ExceptionFactory, which decides whether it becomes a thrown exception. A constructor must fill
 * all three before any call is made.
 */
namespace PrideZa.ConnectionApi.Api;

using System;
using System.Collections.Generic;
using PrideZa.ConnectionApi.Client;
using PrideZa.Api.Connection.Model;

/// <summary>
/// One instance serves both the blocking and the awaitable interfaces. Its whole state is the two
/// clients, the configuration and the exception factory, and all of them stay settable after
/// construction, so a change applies to every later call on the instance.
/// </summary>
public class MemberApi : IMemberApi, IMemberApiSync, PrideZa.ConnectionApi.Client.IApiAccessor, IMemberApiAsync
{
    /// <summary>
    /// Every constructor overwrites this with DefaultExceptionFactory, so this lambda, which never
    /// yields an exception, only holds until a constructor body runs.
    /// </summary>
    private PrideZa.ConnectionApi.Client.ExceptionFactory _exceptionFactory = (name, response) => null;
    /// <summary>
    /// Chains to the base-path constructor with a null path. The cast selects the string overload,
    /// because a bare null would match both the string and the Configuration overloads and the call
    /// would not compile.
    /// </summary>
    public MemberApi() : this((string) null) {
    }

    /// <summary>
    /// Merges the global configuration with a new one that carries only basePath. It then builds
    /// two separate ApiClient objects on the merged base path, one for blocking calls and one for
    /// awaitable calls.
    /// </summary>
    public MemberApi(string basePath)
    {
        // The merged result, not the raw basePath argument, feeds the clients below, so
        // GetBasePath and both clients start from the same value.
        this.Configuration = PrideZa.ConnectionApi.Client.Configuration.MergeConfigurations(
            PrideZa.ConnectionApi.Client.GlobalConfiguration.Instance,
            new PrideZa.ConnectionApi.Client.Configuration { BasePath = basePath }
        );
        // Two distinct instances are created, so blocking and awaitable traffic never share one
        // client object, even though both start from the same base path.
        this.Client = new PrideZa.ConnectionApi.Client.ApiClient(this.Configuration.BasePath);
        this.AsynchronousClient = new PrideZa.ConnectionApi.Client.ApiClient(this.Configuration.BasePath);
        // Replaces the field's do-nothing lambda, so from here on responses are checked by the
        // default factory unless the caller sets another.
        this.ExceptionFactory = PrideZa.ConnectionApi.Client.Configuration.DefaultExceptionFactory;
    }

    /// <summary>
    /// Works like the base-path constructor, but merges the caller's whole configuration with the
    /// global one. A null argument is rejected before MergeConfigurations could receive it.
    /// </summary>
    public MemberApi(PrideZa.ConnectionApi.Client.Configuration configuration)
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
    /// Takes ready-made clients and a configuration exactly as given, with no merge against
    /// GlobalConfiguration. Callers can supply their own ISynchronousClient and IAsynchronousClient
    /// implementations, and the instance's requests use only the settings in the supplied
    /// configuration.
    /// </summary>
    public MemberApi(PrideZa.ConnectionApi.Client.ISynchronousClient client, PrideZa.ConnectionApi.Client.IAsynchronousClient asyncClient, PrideZa.ConnectionApi.Client.IReadableConfiguration configuration)
    {
        // Each check throws with the parameter's name before anything is stored, so a constructed
        // instance never holds a null client or configuration from this path.
        if (client == null) throw new ArgumentNullException("client");
        if (asyncClient == null) throw new ArgumentNullException("asyncClient");
        if (configuration == null) throw new ArgumentNullException("configuration");

        this.Client = client;
        this.AsynchronousClient = asyncClient;
        this.Configuration = configuration;
        // Only the exception factory is taken from the defaults here; everything else comes from
        // the arguments.
        this.ExceptionFactory = PrideZa.ConnectionApi.Client.Configuration.DefaultExceptionFactory;
    }

    /// <summary>
    /// Read only by the awaitable WithHttpInfoAsync methods. Replacing it changes where later
    /// awaitable calls go, while blocking calls keep using Client.
    /// </summary>
    public PrideZa.ConnectionApi.Client.IAsynchronousClient AsynchronousClient { get; set; }

    /// <summary>
    /// Read only by the blocking WithHttpInfo methods, so swapping it leaves awaitable calls
    /// untouched.
    /// </summary>
    public PrideZa.ConnectionApi.Client.ISynchronousClient Client { get; set; }

    /// <summary>
    /// Reads the base path from the current Configuration on each call rather than caching it.
    /// </summary>
    public String GetBasePath()
    {
        return this.Configuration.BasePath;
    }

    /// <summary>
    /// Passed as-is to every Get, Post, Put and Delete call on either client, so all requests from
    /// one instance share this configuration.
    /// </summary>
    public PrideZa.ConnectionApi.Client.IReadableConfiguration Configuration { get; set; }

    /// <summary>
    /// Each WithHttpInfo method invokes this after its request, passing the bare operation name and
    /// the response. A non-null result is thrown; null lets the response through to the caller.
    /// </summary>
    public PrideZa.ConnectionApi.Client.ExceptionFactory ExceptionFactory
    {
        get
        {
            // Rejects a delegate combined from several handlers, because invoking such a delegate
            // yields only the last handler's result. The check runs on every read, and each
            // request reads the property twice: once for the null test and once to invoke it.
            if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
            {
                throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
            }
            return _exceptionFactory;
        }
        // The setter accepts any value. A multicast delegate fails only when it is next read, and
        // null turns the response check off in every method.
        set { _exceptionFactory = value; }
    }

    /// <summary>
    /// Returns only the deserialized body of the POST and drops the ApiResponse wrapper. conMember
    /// defaults to null, in which case no member object is attached to the request.
    /// </summary>
    public PrideZa.Api.Connection.Model.ConMember AddMember(Guid projectId, Int32 connectionId, PrideZa.Api.Connection.Model.ConMember? conMember = default, int operationIndex = 0)
    {
        // Delegates all request building and checking to the blocking WithHttpInfo form.
        PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConMember?> localVarResponse = this.AddMemberWithHttpInfo(projectId, connectionId, conMember);
        return localVarResponse.Data;
    }

    /// <summary>
    /// Builds a POST to the members collection of one connection with conMember as the JSON body.
    /// It sends the request through Client, hands the response to ExceptionFactory and returns the
    /// response whole if no exception comes back.
    /// </summary>
    public PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConMember?> AddMemberWithHttpInfo(Guid projectId, Int32 connectionId, PrideZa.Api.Connection.Model.ConMember? conMember = default, string? requestedType = default(string?), int operationIndex = 0)
    {
        PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

        // The body is JSON, so JSON is the only content type offered for selection.
        string[] _contentTypes = new string[] {
            "application/json"
        };

        // JSON is the only response format this operation accepts.
        string[] _accepts = new string[] {
            "application/json"
        };


        // The null check means a Content-Type header is added only when SelectHeaderContentType
        // actually picks a value from the list.
        var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
        if (localVarContentType != null)
        {
            localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);
        }

        // When requestedType is null or empty, the Accept value is chosen from _accepts.
        var localVarAccept = String.IsNullOrEmpty(requestedType) ? PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts) : null;
        if (localVarAccept != null)
        {
            localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);
        }

        // Each key matches a brace placeholder in the route passed to the client below, so
        // renaming one means renaming the other. ParameterToString turns the Guid and the Int32
        // into their string forms.
        localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
        localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
        // The member object, or null when the caller passed none, becomes the request body.
        localVarRequestOptions.Data = conMember;


        // Operation takes the Class.Method form and OperationIndex the given index; both ride
        // along in the request options handed to the client.
        localVarRequestOptions.Operation = "MemberApi.AddMember";
        localVarRequestOptions.OperationIndex = operationIndex;

        // make the HTTP request
        var localVarResponse = this.Client.Post<PrideZa.Api.Connection.Model.ConMember?>(
                "/api/5/projects/{projectId}/connections/{connectionId}/members",
                localVarRequestOptions,
                this.Configuration);

        // When ExceptionFactory is null this block is skipped, and the response is returned
        // without any inspection in this method.
        if (ExceptionFactory != null)
        {
            // The factory receives the bare method name, not the Class.Method string stored in
            // Operation.
            Exception exception = ExceptionFactory("AddMember", localVarResponse);
            if (exception != null)
            {
                throw exception;
            }
        }

        return localVarResponse;
    }

    /// <summary>
    /// Add an member
    /// </summary>
    /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="projectId"></param>
    /// <param name="connectionId"></param>
    /// <param name="conMember"> (optional)</param>
    /// <param name="operationIndex">Index associated with the operation.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of PrideZa.Api.Connection.Model.ConMember?</returns>
    public async System.Threading.Tasks.Task<PrideZa.Api.Connection.Model.ConMember> AddMemberAsync(Guid projectId, Int32 connectionId, PrideZa.Api.Connection.Model.ConMember? conMember = default, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
    {
        // Awaits the WithHttpInfoAsync partner with requestedType set to null, so the Accept
        // header is chosen from _accepts. operationIndex and cancellationToken are passed straight
        // through.
        PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConMember?> localVarResponse = await this.AddMemberWithHttpInfoAsync(projectId, connectionId, conMember, null, operationIndex, cancellationToken).ConfigureAwait(false);
        return localVarResponse.Data;

    }

    /// <summary>
    /// Add an member
    /// </summary>
    /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="projectId"></param>
    /// <param name="connectionId"></param>
    /// <param name="conMember"> (optional)</param>
    /// <param name="operationIndex">Index associated with the operation.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ApiResponse (PrideZa.Api.Connection.Model.ConMember?)</returns>
    public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConMember?>> AddMemberWithHttpInfoAsync(Guid projectId, Int32 connectionId, PrideZa.Api.Connection.Model.ConMember? conMember = default, string? requestedType = default(string?), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
    {
        // Builds the same POST as AddMemberWithHttpInfo, but sends it through AsynchronousClient
        // along with the cancellation token.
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

        // A non-empty requestedType is sent as the Accept value in place of the choice from
        // _accepts; otherwise the choice from _accepts is used.
        var localVarAccept = String.IsNullOrEmpty(requestedType) ? PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts) : requestedType;
        if (localVarAccept != null)
        {
            localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);
        }

        localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
        localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
        // As in the blocking form, the member object, or null, is the body.
        localVarRequestOptions.Data = conMember;

        localVarRequestOptions.Operation = "MemberApi.AddMember";
        localVarRequestOptions.OperationIndex = operationIndex;

        // make the HTTP request
        PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConMember?> localVarResponse = await this.AsynchronousClient.PostAsync<PrideZa.Api.Connection.Model.ConMember?>("/api/5/projects/{projectId}/connections/{connectionId}/members", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

        // Because the await used ConfigureAwait(false), this check and any throw may run on a
        // thread-pool thread rather than the caller's context.
        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("AddMember", localVarResponse);
            if (exception != null)
            {
                throw exception;
            }
        }

        return localVarResponse;
    }

    /// <summary>
    /// Returns the Int32 that the DELETE response body deserializes to, without the wrapper.
    /// </summary>
    public int DeleteMember(Guid projectId, Int32 connectionId, Int32 memberId, int operationIndex = 0)
    {
        PrideZa.ConnectionApi.Client.ApiResponse<int> localVarResponse = this.DeleteMemberWithHttpInfo(projectId, connectionId, memberId);
        return localVarResponse.Data;
    }

    /// <summary>
    /// Sends a DELETE to one member's route through Client. The request has no body, and the
    /// response is deserialized as an int.
    /// </summary>
    public PrideZa.ConnectionApi.Client.ApiResponse<int> DeleteMemberWithHttpInfo(Guid projectId, Int32 connectionId, Int32 memberId, string? requestedType = default(string?), int operationIndex = 0)
    {
        PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

        // The list is empty because the DELETE carries no body. With nothing to choose from, a
        // Content-Type header appears only if SelectHeaderContentType still returns a value.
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

        // With no requestedType, JSON is requested through the Accept header.
        var localVarAccept = String.IsNullOrEmpty(requestedType) ? PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts) : null;
        if (localVarAccept != null)
        {
            localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);
        }

        // Three path parameters fill the three placeholders of the single-member route; a missing
        // one would leave its placeholder without a value.
        localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
        localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
        localVarRequestOptions.PathParameters.Add("memberId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(memberId)); // path parameter

        // This label is what distinguishes the request from GetMember, which targets the same
        // route.
        localVarRequestOptions.Operation = "MemberApi.DeleteMember";
        localVarRequestOptions.OperationIndex = operationIndex;

        // make the HTTP request
        var localVarResponse = this.Client.Delete<int>(
                "/api/5/projects/{projectId}/connections/{connectionId}/members/{memberId}",
                localVarRequestOptions,
                this.Configuration);

        // An exception from the factory propagates after the DELETE has already been sent.
        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("DeleteMember", localVarResponse);
            if (exception != null)
            {
                throw exception;
            }
        }

        return localVarResponse;
    }

    /// <summary>
    /// Remove an member
    /// </summary>
    /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="projectId"></param>
    /// <param name="connectionId"></param>
    /// <param name="memberId"></param>
    /// <param name="operationIndex">Index associated with the operation.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of int</returns>
    public async System.Threading.Tasks.Task<int> DeleteMemberAsync(Guid projectId, Int32 connectionId, Int32 memberId, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
    {
        // Forwards operationIndex and cancellationToken and fixes requestedType to null before
        // unwrapping Data.
        PrideZa.ConnectionApi.Client.ApiResponse<int> localVarResponse = await this.DeleteMemberWithHttpInfoAsync(projectId, connectionId, memberId, null, operationIndex, cancellationToken).ConfigureAwait(false);
        return localVarResponse.Data;

    }

    /// <summary>
    /// Remove an member
    /// </summary>
    /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="projectId"></param>
    /// <param name="connectionId"></param>
    /// <param name="memberId"></param>
    /// <param name="operationIndex">Index associated with the operation.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ApiResponse (int)</returns>
    public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<int>> DeleteMemberWithHttpInfoAsync(Guid projectId, Int32 connectionId, Int32 memberId, string? requestedType = default(string?), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
    {
        // Awaitable counterpart of DeleteMemberWithHttpInfo; cancellationToken reaches
        // DeleteAsync, so cancelling it affects the request itself.
        PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

        string[] _contentTypes = new string[] {
        };

        string[] _accepts = new string[] {
            "application/json"
        };

        // Same empty content-type list as the blocking DELETE, since no body is sent.
        var localVarContentType = PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderContentType(_contentTypes);
        if (localVarContentType != null)
        {
            localVarRequestOptions.HeaderParameters.Add("Content-Type", localVarContentType);
        }

        // A non-empty requestedType replaces the JSON Accept value chosen from _accepts.
        var localVarAccept = String.IsNullOrEmpty(requestedType) ? PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts) : requestedType;
        if (localVarAccept != null)
        {
            localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);
        }

        // The keys must stay in step with the braces in the DeleteAsync route below.
        localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
        localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
        localVarRequestOptions.PathParameters.Add("memberId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(memberId)); // path parameter

        localVarRequestOptions.Operation = "MemberApi.DeleteMember";
        localVarRequestOptions.OperationIndex = operationIndex;

        // make the HTTP request
        PrideZa.ConnectionApi.Client.ApiResponse<int> localVarResponse = await this.AsynchronousClient.DeleteAsync<int>("/api/5/projects/{projectId}/connections/{connectionId}/members/{memberId}", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

        // Runs the factory on the awaited response and throws whatever it returns, unless it
        // returns null.
        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("DeleteMember", localVarResponse);
            if (exception != null)
            {
                throw exception;
            }
        }

        return localVarResponse;
    }

    /// <summary>
    /// Returns the member deserialized from the GET body. Its type is nullable, so callers must
    /// handle null.
    /// </summary>
    public PrideZa.Api.Connection.Model.ConMember? GetMember(Guid projectId, Int32 connectionId, Int32 memberId, int operationIndex = 0)
    {
        PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConMember?> localVarResponse = this.GetMemberWithHttpInfo(projectId, connectionId, memberId);
        return localVarResponse.Data;
    }

    /// <summary>
    /// Sends a GET for one member, identified by project, connection and member id. It carries no
    /// body and expects JSON back.
    /// </summary>
    public PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConMember?> GetMemberWithHttpInfo(Guid projectId, Int32 connectionId, Int32 memberId, string? requestedType = default(string?), int operationIndex = 0)
    {
        PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

        // Empty because a GET here sends no body.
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

        // With an empty requestedType, the Accept value is picked from the JSON-only list.
        var localVarAccept = String.IsNullOrEmpty(requestedType) ? PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts) : null;
        if (localVarAccept != null)
        {
            localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);
        }

        // projectId is a Guid while connectionId and memberId are Int32. All three are turned into
        // strings by the same helper before substitution.
        localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
        localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
        localVarRequestOptions.PathParameters.Add("memberId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(memberId)); // path parameter

        // Shares its route with DeleteMember; only the HTTP verb and this label tell the two
        // requests apart.
        localVarRequestOptions.Operation = "MemberApi.GetMember";
        localVarRequestOptions.OperationIndex = operationIndex;

        // make the HTTP request
        var localVarResponse = this.Client.Get<PrideZa.Api.Connection.Model.ConMember?>(
                "/api/5/projects/{projectId}/connections/{connectionId}/members/{memberId}",
                localVarRequestOptions,
                this.Configuration);

        // Failed lookups surface here only if the factory returns an exception for them; otherwise
        // the caller receives the response as it came back.
        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("GetMember", localVarResponse);
            if (exception != null)
            {
                throw exception;
            }
        }

        return localVarResponse;
    }

    /// <summary>
    /// Get a member
    /// </summary>
    /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="projectId"></param>
    /// <param name="connectionId"></param>
    /// <param name="memberId"></param>
    /// <param name="operationIndex">Index associated with the operation.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of PrideZa.Api.Connection.Model.ConMember?</returns>
    public async System.Threading.Tasks.Task<PrideZa.Api.Connection.Model.ConMember?> GetMemberAsync(Guid projectId, Int32 connectionId, Int32 memberId, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
    {
        // requestedType is fixed to null, so JSON is requested; operationIndex and
        // cancellationToken pass through.
        PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConMember?> localVarResponse = await this.GetMemberWithHttpInfoAsync(projectId, connectionId, memberId, null, operationIndex, cancellationToken).ConfigureAwait(false);
        return localVarResponse.Data;

    }

    /// <summary>
    /// Get a member
    /// </summary>
    /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="projectId"></param>
    /// <param name="connectionId"></param>
    /// <param name="memberId"></param>
    /// <param name="operationIndex">Index associated with the operation.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ApiResponse (PrideZa.Api.Connection.Model.ConMember?)</returns>
    public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConMember?>> GetMemberWithHttpInfoAsync(Guid projectId, Int32 connectionId, Int32 memberId, string? requestedType = default(string?), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
    {
        // Builds the single-member GET and awaits it on AsynchronousClient with the cancellation
        // token.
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

        // A caller-supplied requestedType becomes the Accept header value.
        var localVarAccept = String.IsNullOrEmpty(requestedType) ? PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts) : requestedType;
        if (localVarAccept != null)
        {
            localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);
        }

        localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
        localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
        // The member id completes the route; without it the request would not reach a single
        // member.
        localVarRequestOptions.PathParameters.Add("memberId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(memberId)); // path parameter

        localVarRequestOptions.Operation = "MemberApi.GetMember";
        localVarRequestOptions.OperationIndex = operationIndex;

        // make the HTTP request
        PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConMember?> localVarResponse = await this.AsynchronousClient.GetAsync<PrideZa.Api.Connection.Model.ConMember?>("/api/5/projects/{projectId}/connections/{connectionId}/members/{memberId}", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

        // The factory sees exactly the response that GetAsync produced, before it is returned to
        // the caller.
        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("GetMember", localVarResponse);
            if (exception != null)
            {
                throw exception;
            }
        }

        return localVarResponse;
    }

    /// <summary>
    /// Returns the list of members, or null when the body deserializes to null.
    /// </summary>
    public List<PrideZa.Api.Connection.Model.ConMember>? GetMembers(Guid projectId, Int32 connectionId, int operationIndex = 0)
    {
        PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.ConMember>?> localVarResponse = this.GetMembersWithHttpInfo(projectId, connectionId);
        return localVarResponse.Data;
    }

    /// <summary>
    /// Sends a GET to the collection route, the same path that AddMember posts to and UpdateMember
    /// puts to; the HTTP verb selects the operation.
    /// </summary>
    public PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.ConMember>?> GetMembersWithHttpInfo(Guid projectId, Int32 connectionId, string? requestedType = default(string?), int operationIndex = 0)
    {
        PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

        // No body is sent with this GET, so no content type is offered.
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

        // The JSON Accept value is used when requestedType is empty.
        var localVarAccept = String.IsNullOrEmpty(requestedType) ? PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts) : null;
        if (localVarAccept != null)
        {
            localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);
        }

        // Only two path parameters, because the collection route has no member placeholder.
        localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
        localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter

        // This label keeps the request distinct from AddMember and UpdateMember, which use the
        // same path.
        localVarRequestOptions.Operation = "MemberApi.GetMembers";
        localVarRequestOptions.OperationIndex = operationIndex;

        // make the HTTP request
        var localVarResponse = this.Client.Get<List<PrideZa.Api.Connection.Model.ConMember>?>(
                "/api/5/projects/{projectId}/connections/{connectionId}/members",
                localVarRequestOptions,
                this.Configuration);

        // The factory gets the response, including the deserialized list, before the caller does.
        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("GetMembers", localVarResponse);
            if (exception != null)
            {
                throw exception;
            }
        }

        return localVarResponse;
    }

    /// <summary>
    /// Get all Members
    /// </summary>
    /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="projectId"></param>
    /// <param name="connectionId"></param>
    /// <param name="operationIndex">Index associated with the operation.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of List<PrideZa.Api.Connection.Model.ConMember></returns>
    public async System.Threading.Tasks.Task<List<PrideZa.Api.Connection.Model.ConMember>?> GetMembersAsync(Guid projectId, Int32 connectionId, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
    {
        // Forwards to the awaitable WithHttpInfo form with requestedType null, then keeps only the
        // list.
        PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.ConMember>?> localVarResponse = await this.GetMembersWithHttpInfoAsync(projectId, connectionId, null, operationIndex, cancellationToken).ConfigureAwait(false);
        return localVarResponse.Data;

    }

    /// <summary>
    /// Get all Members
    /// </summary>
    /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="projectId"></param>
    /// <param name="connectionId"></param>
    /// <param name="operationIndex">Index associated with the operation.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ApiResponse (List<PrideZa.Api.Connection.Model.ConMember>)</returns>
    public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.ConMember>?>> GetMembersWithHttpInfoAsync(Guid projectId, Int32 connectionId, string? requestedType = default(string?), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
    {
        // Awaitable form of the collection GET; cancellationToken is passed to GetAsync.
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

        // Either the caller's requestedType or the JSON default from _accepts becomes the Accept
        // header.
        var localVarAccept = String.IsNullOrEmpty(requestedType) ? PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts) : requestedType;
        if (localVarAccept != null)
        {
            localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);
        }

        localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
        // No memberId here, matching the collection route used below.
        localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter

        localVarRequestOptions.Operation = "MemberApi.GetMembers";
        localVarRequestOptions.OperationIndex = operationIndex;

        // make the HTTP request
        PrideZa.ConnectionApi.Client.ApiResponse<List<PrideZa.Api.Connection.Model.ConMember>?> localVarResponse = await this.AsynchronousClient.GetAsync<List<PrideZa.Api.Connection.Model.ConMember>?>("/api/5/projects/{projectId}/connections/{connectionId}/members", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

        // A non-null exception from the factory is thrown after the awaited request completes.
        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("GetMembers", localVarResponse);
            if (exception != null)
            {
                throw exception;
            }
        }

        return localVarResponse;
    }

    /// <summary>
    /// Returns the member object from the PUT response body.
    /// </summary>
    public PrideZa.Api.Connection.Model.ConMember SetBearingMember(Guid projectId, Int32 connectionId, Int32 memberId, int operationIndex = 0)
    {
        PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConMember?> localVarResponse = this.SetBearingMemberWithHttpInfo(projectId, connectionId, memberId);
        return localVarResponse.Data;
    }

    /// <summary>
    /// Sends a PUT with no body to the set-bearing-member route under one member. The member is
    /// chosen only by memberId in the path, and the response body deserializes to a ConMember.
    /// </summary>
    public PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConMember?> SetBearingMemberWithHttpInfo(Guid projectId, Int32 connectionId, Int32 memberId, string? requestedType = default(string?), int operationIndex = 0)
    {
        PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

        // The list is empty: this PUT changes state but sends no body.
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

        // With no requestedType, JSON is requested for the returned member.
        var localVarAccept = String.IsNullOrEmpty(requestedType) ? PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts) : null;
        if (localVarAccept != null)
        {
            localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);
        }

        // All three ids fill the member route that the set-bearing-member suffix is appended to.
        localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
        localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
        localVarRequestOptions.PathParameters.Add("memberId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(memberId)); // path parameter

        // The label matches the method name, and the same string is reused by the awaitable form.
        localVarRequestOptions.Operation = "MemberApi.SetBearingMember";
        localVarRequestOptions.OperationIndex = operationIndex;

        // make the HTTP request
        var localVarResponse = this.Client.Put<PrideZa.Api.Connection.Model.ConMember?>(
                "/api/5/projects/{projectId}/connections/{connectionId}/members/{memberId}/set-bearing-member",
                localVarRequestOptions,
                this.Configuration);

        // The factory decides whether the PUT's response is thrown or returned.
        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("SetBearingMember", localVarResponse);
            if (exception != null)
            {
                throw exception;
            }
        }

        return localVarResponse;
    }

    /// <summary>
    /// Set a member as a bearing member.
    /// </summary>
    /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="projectId"></param>
    /// <param name="connectionId"></param>
    /// <param name="memberId"></param>
    /// <param name="operationIndex">Index associated with the operation.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of PrideZa.Api.Connection.Model.ConMember?</returns>
    public async System.Threading.Tasks.Task<PrideZa.Api.Connection.Model.ConMember> SetBearingMemberAsync(Guid projectId, Int32 connectionId, Int32 memberId, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
    {
        // requestedType null and the pass-through arguments mirror the other awaitable wrappers;
        // only Data is returned.
        PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConMember?> localVarResponse = await this.SetBearingMemberWithHttpInfoAsync(projectId, connectionId, memberId, null, operationIndex, cancellationToken).ConfigureAwait(false);
        return localVarResponse.Data;

    }

    /// <summary>
    /// Set a member as a bearing member.
    /// </summary>
    /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="projectId"></param>
    /// <param name="connectionId"></param>
    /// <param name="memberId"></param>
    /// <param name="operationIndex">Index associated with the operation.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ApiResponse (PrideZa.Api.Connection.Model.ConMember)</returns>
    public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConMember?>> SetBearingMemberWithHttpInfoAsync(Guid projectId, Int32 connectionId, Int32 memberId, string? requestedType = default(string?), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
    {
        // Builds the same bodiless PUT and awaits it on AsynchronousClient with the cancellation
        // token.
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

        // A non-empty requestedType replaces the JSON Accept choice.
        var localVarAccept = String.IsNullOrEmpty(requestedType) ? PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts) : requestedType;
        if (localVarAccept != null)
        {
            localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);
        }

        localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
        localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
        // memberId selects which member is marked; nothing else in the request names it.
        localVarRequestOptions.PathParameters.Add("memberId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(memberId)); // path parameter

        localVarRequestOptions.Operation = "MemberApi.SetBearingMember";
        localVarRequestOptions.OperationIndex = operationIndex;

        // make the HTTP request
        PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConMember?> localVarResponse = await this.AsynchronousClient.PutAsync<PrideZa.Api.Connection.Model.ConMember?>("/api/5/projects/{projectId}/connections/{connectionId}/members/{memberId}/set-bearing-member", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

        // The response is checked after the awaited PUT returns, on whatever thread resumes the
        // method.
        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("SetBearingMember", localVarResponse);
            if (exception != null)
            {
                throw exception;
            }
        }

        return localVarResponse;
    }

    /// <summary>
    /// Returns the member from the PUT response body and drops the ApiResponse wrapper.
    /// </summary>
    public PrideZa.Api.Connection.Model.ConMember UpdateMember(Guid projectId, Int32 connectionId, PrideZa.Api.Connection.Model.ConMember? conMember = default, int operationIndex = 0)
    {
        PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConMember?> localVarResponse = this.UpdateMemberWithHttpInfo(projectId, connectionId, conMember);
        return localVarResponse.Data;
    }

    /// <summary>
    /// Sends a PUT to the collection route, which carries no member id. The member being updated
    /// can only be identified through the conMember body.
    /// </summary>
    public PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConMember?> UpdateMemberWithHttpInfo(Guid projectId, Int32 connectionId, PrideZa.Api.Connection.Model.ConMember? conMember = default, string? requestedType = default(string?), int operationIndex = 0)
    {
        PrideZa.ConnectionApi.Client.RequestOptions localVarRequestOptions = new PrideZa.ConnectionApi.Client.RequestOptions();

        // A JSON body is sent, so JSON is offered as the content type.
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

        // JSON is requested through the Accept header when requestedType is empty.
        var localVarAccept = String.IsNullOrEmpty(requestedType) ? PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts) : null;
        if (localVarAccept != null)
        {
            localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);
        }

        // Only project and connection go into the path, matching the collection route.
        localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
        localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
        // This body is the only part of the request that can say which member to update; a null
        // conMember leaves the body empty.
        localVarRequestOptions.Data = conMember;


        // The label separates this PUT from AddMember's POST and GetMembers' GET on the same path.
        localVarRequestOptions.Operation = "MemberApi.UpdateMember";
        localVarRequestOptions.OperationIndex = operationIndex;

        // make the HTTP request
        var localVarResponse = this.Client.Put<PrideZa.Api.Connection.Model.ConMember?>(
                "/api/5/projects/{projectId}/connections/{connectionId}/members",
                localVarRequestOptions,
                this.Configuration);

        // When the factory returns null, the response goes back to the caller unchanged.
        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("UpdateMember", localVarResponse);
            if (exception != null)
            {
                throw exception;
            }
        }

        return localVarResponse;
    }

    /// <summary>
    /// Updates the member in the connection
    /// </summary>
    /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="projectId"></param>
    /// <param name="connectionId"></param>
    /// <param name="conMember"> (optional)</param>
    /// <param name="operationIndex">Index associated with the operation.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of PrideZa.Api.Connection.Model.ConMember?</returns>
    public async System.Threading.Tasks.Task<PrideZa.Api.Connection.Model.ConMember> UpdateMemberAsync(Guid projectId, Int32 connectionId, PrideZa.Api.Connection.Model.ConMember? conMember = default, int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
    {
        // Passes conMember, operationIndex and cancellationToken through with requestedType null,
        // then unwraps Data.
        PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConMember?> localVarResponse = await this.UpdateMemberWithHttpInfoAsync(projectId, connectionId, conMember, null, operationIndex, cancellationToken).ConfigureAwait(false);
        return localVarResponse.Data;

    }

    /// <summary>
    /// Updates the member in the connection
    /// </summary>
    /// <exception cref="PrideZa.ConnectionApi.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="projectId"></param>
    /// <param name="connectionId"></param>
    /// <param name="conMember"> (optional)</param>
    /// <param name="operationIndex">Index associated with the operation.</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ApiResponse (PrideZa.Api.Connection.Model.ConMember?)</returns>
    public async System.Threading.Tasks.Task<PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConMember?>> UpdateMemberWithHttpInfoAsync(Guid projectId, Int32 connectionId, PrideZa.Api.Connection.Model.ConMember? conMember = default, string? requestedType = default(string?), int operationIndex = 0, System.Threading.CancellationToken cancellationToken = default)
    {
        // Builds the same collection PUT with a JSON body and awaits it on AsynchronousClient.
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

        // A caller-supplied requestedType is used as the Accept header; otherwise JSON is chosen
        // from _accepts.
        var localVarAccept = String.IsNullOrEmpty(requestedType) ? PrideZa.ConnectionApi.Client.ClientUtils.SelectHeaderAccept(_accepts) : requestedType;
        if (localVarAccept != null)
        {
            localVarRequestOptions.HeaderParameters.Add("Accept", localVarAccept);
        }

        localVarRequestOptions.PathParameters.Add("projectId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(projectId)); // path parameter
        localVarRequestOptions.PathParameters.Add("connectionId", PrideZa.ConnectionApi.Client.ClientUtils.ParameterToString(connectionId)); // path parameter
        // The member object, or null, becomes the request body, exactly as in the blocking form.
        localVarRequestOptions.Data = conMember;

        localVarRequestOptions.Operation = "MemberApi.UpdateMember";
        localVarRequestOptions.OperationIndex = operationIndex;

        // make the HTTP request
        PrideZa.ConnectionApi.Client.ApiResponse<PrideZa.Api.Connection.Model.ConMember?> localVarResponse = await this.AsynchronousClient.PutAsync<PrideZa.Api.Connection.Model.ConMember?>("/api/5/projects/{projectId}/connections/{connectionId}/members", localVarRequestOptions, this.Configuration, cancellationToken).ConfigureAwait(false);

        // An exception produced by the factory is thrown after the awaited PUT returns.
        if (ExceptionFactory != null)
        {
            Exception exception = ExceptionFactory("UpdateMember", localVarResponse);
            if (exception != null)
            {
                throw exception;
            }
        }

        // Returned whole, so callers of the WithHttpInfo form get more than the deserialized Data.
        return localVarResponse;
    }
}
