/*
 * Keeps one process-wide connection API client, built from a factory that the first successful
 * Initialize call picks. An absolute URL makes a factory that attaches to a service at that
 * address, and an existing directory makes one that runs the service from there; any other input
 * throws. GetClientAsync creates its client from the stored factory, so it needs an earlier
 * Initialize. Dispose clears the client, factory and flag under the same lock, so a later
 * Initialize starts over.
 */
using PrideZa.Api.Common;
using PrideZa.ConnectionApi;
using System;
using System.Threading;
using System.Threading.Tasks;
namespace IdeaConnectionApiWrapper
{
    public sealed class ConnectionClientProvider : IDisposable
    {
        /// <summary>
        /// Lazy builds the single instance on first access to Instance, and the private constructor
        /// keeps other code from making more.
        /// </summary>
        private static readonly Lazy<ConnectionClientProvider> _instance = new Lazy<ConnectionClientProvider>(() => new ConnectionClientProvider());
        private static readonly object _lock = new object();
        private bool _isInitialized = false;
        private IApiServiceFactory<IConnectionApiClient> _factory;
        private IConnectionApiClient _client;

        private ConnectionClientProvider()
        {
        }

        public static ConnectionClientProvider Instance => _instance.Value;

        public bool IsInitialized => _isInitialized;

        public async Task<IConnectionApiClient> Initialize(string pathOrUrl)
        {
            if (_client is not null)
            {
                return _client;
            }

            // The lock guards only the choice of factory; the client is created outside it, so
            // concurrent callers can each create one.
            lock (_lock)
            {
                if (_factory is null)
                {
                    if (Uri.IsWellFormedUriString(pathOrUrl, UriKind.Absolute))
                    {
                        _factory = new ConnectionApiServiceAttacher(pathOrUrl);
                        _isInitialized = true;
                    }
                    else if (System.IO.Directory.Exists(pathOrUrl))
                    {
                        _factory = new ConnectionApiServiceRunner(pathOrUrl);
                        _isInitialized = true;
                    }
                    else
                    {
                        throw new ArgumentException("Invalid path or URL provided.");
                    }
                }
            }

            var created = await _factory.CreateApiClient();
            // Only the first client created is stored; a caller that loses the race disposes its
            // own and returns the stored one.
            var existing = Interlocked.CompareExchange(ref _client, created, null);
            if (existing is not null)
            {
                created.Dispose();
                return existing;
            }

            // The check is by process name only, so any running service process on the machine
            // passes it; it applies only when the service was started on this machine.
            if (_factory is ConnectionApiServiceRunner && !IsProcessRunning())
            {
                // Resetting every field lets a later call retry with other input.
                _client.Dispose();
                _client = null;
                _factory = null;
                _isInitialized = false;
                throw new ArgumentException("Service is not running. Check input params please.");
            }

            return _client;
        }

        /// <summary>
        /// Reuses the stored client, else creates one from the factory set by Initialize.
        /// </summary>
        public async Task<IConnectionApiClient> GetClientAsync()
        {
            if (_client is null)
            {
                _client = await _factory.CreateApiClient();
            }

            return _client;
        }

        private bool IsProcessRunning()
        {
            return System.Diagnostics.Process.GetProcessesByName("IdeaStatiCa.ConnectionRestApi").Length > 0;
        }

        public void Dispose()
        {
            lock(_lock)
            {
                _client?.Dispose();
                _client = null;
                _isInitialized = false;
                _factory = null;
            }
        }
    }

}
