using PrideZa.ConnectionApi.Client;

namespace PrideZa.ConnectionApi.Api
{
    // The API classes' interfaces that the files name and don't hold. Callers reach the operations through
    // the classes themselves (IConnectionApiClient's properties), so these carry no operations of their own.

    public interface ICalculationJobsApiSync : IApiAccessor { }

    public interface ICalculationJobsApiAsync : IApiAccessor { }

    public interface ICalculationJobsApi : ICalculationJobsApiSync, ICalculationJobsApiAsync { }

    public interface IConnectionApiSync : IApiAccessor { }

    public interface IConnectionApiAsync : IApiAccessor { }

    public interface IConnectionApi : IConnectionApiSync, IConnectionApiAsync { }

    public interface ILoadEffectApi : IApiAccessor { }

    public interface IMemberApiAsync : IApiAccessor { }

    public interface IMemberApi : IMemberApiSync, IMemberApiAsync { }

    public interface IOperationApiSync : IApiAccessor { }

    public interface IOperationApi : IOperationApiSync { }

    public interface IParameterApi : IApiAccessor { }

    public interface ISettingsApi : IApiAccessor { }
}
