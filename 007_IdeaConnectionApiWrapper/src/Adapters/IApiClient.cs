using System;
using System.Threading.Tasks;

namespace IdeaConnectionApiWrapper.Adapters
{
    /// <summary>
    /// Shared shape for adapters kept by the registry and ClientProvider.
    /// </summary>
    public interface IApiClient : IDisposable
    {
        Task CreateAsync();
    }
}
