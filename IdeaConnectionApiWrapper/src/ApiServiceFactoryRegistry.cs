/*
 * Maps a client type to an asynchronous factory that takes a path or URL, so callers create
 * clients by type alone. Registering again for the same type replaces the earlier factory.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using IdeaConnectionApiWrapper.Adapters;
using PrideZa.Api.Common;

namespace IdeaConnectionApiWrapper
{
    public static class ApiServiceFactoryRegistry
    {
        private static readonly ConcurrentDictionary<Type, Func<string, Task<IApiClient>>> Factories =
            new ConcurrentDictionary<Type, Func<string, Task<IApiClient>>>();

        public static void RegisterFactory<TClient>(Func<string, Task<TClient>> factory)
            where TClient : IApiClient
        {
            // Each factory is wrapped to return IApiClient, so factories for different client
            // types share one dictionary.
            Factories[typeof(TClient)] = async path => (IApiClient)await factory(path);
        }

        public static async Task<TClient> CreateClientAsync<TClient>(string pathOrUrl)
            where TClient : IApiClient
        {
            if (Factories.TryGetValue(typeof(TClient), out var factory))
            {
                // Lookup matches the exact requested type only.
                return (TClient)(object)await factory(pathOrUrl);
            }

            throw new InvalidOperationException($"No factory registered for {typeof(TClient).Name}");
        }
    }
}
