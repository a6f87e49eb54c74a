/*
 * Registers the diagnostics services with Microsoft dependency injection and returns the same
 * collection so calls can be chained. Each service is added as a singleton, so one instance is
 * shared across all resolutions from a service provider.
 */
using PrideZa.Diagnostics.Internal;
using PrideZa.Diagnostics;
using PrideZa.FileLocking;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using Unity;

namespace PrideZa.Diagnostics
{
    /// <summary>
    /// Extension metods for container
    /// </summary>
    public static class ServiceCollectionExtensions
    {

        /// <summary>
        /// Add diagnostic services
        /// </summary>
        public static IServiceCollection AddDiagnosticsServices(this IServiceCollection serviceCollection)
        {
            serviceCollection.AddSingleton<IIdeaWindowsInformationGetter, IdeaWindowsInformationGetter>();
            serviceCollection.AddSingleton<IIdeaCurrentUserInformationGetter, IdeaCurrentUserInformationGetter>();
            serviceCollection.AddSingleton<IIdeaEnvironmentTypeProvider, IdeaEnvironmentTypeProvider>();
            // Because the session file store and session id provider are singletons, each service
            // provider keeps one store and one session id source for its lifetime.
            serviceCollection.AddSingleton<ISessionFileStore, SessionFileStore>();
            serviceCollection.AddSingleton<ISessionIdProvider, SessionIdProvider>();
            return serviceCollection;
        }
    }
}
