/*
 * Same adaptation for an RCS API client: CreateAsync awaits the wrapped client's call, and
 * ApiClientBase handles disposal.
 */
using IdeaConnectionApiWrapper.Adapters;
using PrideZa.RcsApi;
using System.Threading.Tasks;

namespace IdeaConnectionApiWrapper
{
    public class RcsApiClientAdapter : ApiClientBase<IRcsApiClient>
    {
        public RcsApiClientAdapter(IRcsApiClient client) : base(client)
        {
        }

        public override async Task CreateAsync()
        {
            await Client.CreateAsync();
        }
    }
}
