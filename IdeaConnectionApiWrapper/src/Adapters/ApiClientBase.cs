/*
 * Wraps a disposable client object behind IApiClient. Subclasses supply CreateAsync, and Dispose
 * forwards to the wrapped client.
 */
using System;
using PrideZa.Api.Common;

namespace IdeaConnectionApiWrapper.Adapters
{
    public abstract class ApiClientBase<TApiClient> : IApiClient where TApiClient : IDisposable
    {
        public readonly TApiClient Client;
        public abstract System.Threading.Tasks.Task CreateAsync();

        protected ApiClientBase(TApiClient client)
        {
            // A null client throws here, so the readonly Client is never null afterwards.
            Client = client ?? throw new ArgumentNullException(nameof(client));
        }

        public void Dispose()
        {
            Client?.Dispose();
        }
    }
}
