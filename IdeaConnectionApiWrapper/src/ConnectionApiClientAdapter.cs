/*
 * Adapts a connection API client to ApiClientBase; CreateAsync is forwarded straight to the
 * wrapped client, which the base disposes.
 */
using PrideZa.ConnectionApi;
using IdeaConnectionApiWrapper.Adapters;
using System.Threading.Tasks;

namespace IdeaConnectionApiWrapper
{
    public class ConnectionApiClientAdapter : ApiClientBase<IConnectionApiClient>
    {
        public ConnectionApiClientAdapter(IConnectionApiClient client) : base(client)
        {
        }

        public override async Task CreateAsync()
        {
            await Client.CreateAsync();
        }
    }
}
