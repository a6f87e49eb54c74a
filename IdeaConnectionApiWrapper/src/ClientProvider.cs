using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using IdeaConnectionApiWrapper.Adapters;
using PrideZa.Api.Common;
using PrideZa.ConnectionApi;
using PrideZa.RcsApi;

namespace IdeaConnectionApiWrapper
{
    /// <summary>
    /// One provider per client type, created on first access to Instance.
    /// </summary>
    public sealed class ClientProvider<TClient> : IDisposable where TClient : IApiClient
    {
        private static readonly Lazy<ClientProvider<TClient>> _instance =
            new Lazy<ClientProvider<TClient>>(() => new ClientProvider<TClient>());
        private TClient _client;
        private string _pathOrUrl;
        private ClientProvider() { }

        public static ClientProvider<TClient> Instance => _instance.Value;

        private bool _isInitialized;
        private readonly object _lock = new object();

        public bool IsInitialized => _isInitialized;

        public async Task<TClient> InitializeAsync(string pathOrUrl)
        {
            // The client of the same path or URL is kept; one of another is disposed and replaced. The checks
            // are read before the factory is awaited, so two concurrent calls can both create a client; the
            // last one assigned is kept.
            if (_client != null && _pathOrUrl == pathOrUrl)
                return _client;

            lock (_lock)
            {
                if (_isInitialized && _pathOrUrl == pathOrUrl)
                    return _client;
            }

            Dispose();
            // The lock cannot be held across await, so client creation runs outside it.
            _client = await ApiServiceFactoryRegistry.CreateClientAsync<TClient>(pathOrUrl);

            lock (_lock)
            {
                _pathOrUrl = pathOrUrl;
                _isInitialized = true;
            }

            return _client;
        }


        /// <summary>
        /// Returns synchronously despite its name and throws until InitializeAsync has finished.
        /// </summary>
        public TClient GetClientAsync()
        {
            if (_client == null)
            {
                throw new InvalidOperationException("Client is not initialized. Call InitializeAsync first.");
            }
            return _client;
        }

        /// <summary>
        /// After disposal the same instance can be initialized again.
        /// </summary>
        public void Dispose()
        {
            lock (_lock)
            {
                _client?.Dispose();
                _client = default;
                _isInitialized = false;
            }
        }
    }
}
