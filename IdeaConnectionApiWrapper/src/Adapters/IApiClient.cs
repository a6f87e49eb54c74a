/*
 * Contract for the adapters: a disposable client with an asynchronous CreateAsync step.
 */
using System;
using System.Threading.Tasks;

namespace PrideZa.Api.Common
{
    public interface IApiClient : IDisposable
    {
        Task CreateAsync();
    }
}
