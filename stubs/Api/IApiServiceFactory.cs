// Stand-in for the vendor's common API library: what starts or finds a service and hands out its client.
using System.Threading.Tasks;

namespace PrideZa.Api.Common
{
	public interface IApiServiceFactory<T>
	{
		Task<T> CreateApiClient();
	}
}
