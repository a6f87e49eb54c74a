// Stand-in for the connection calculation service: its endpoints, as the REST client (008) calls them.
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;

namespace PrideZa.ConnectionRestApi
{
	internal static class Routes
	{
		public static void Map(WebApplication app, Projects projects)
		{
			app.MapGet("/api/5/version", () => Results.Text(Program.Version));
		}

		private static async Task<T> Read<T>(HttpContext context)
		{
			using (var reader = new System.IO.StreamReader(context.Request.Body))
			{
				return JsonConvert.DeserializeObject<T>(await reader.ReadToEndAsync(), Program.Json);
			}
		}

		private static IResult Json(object value) => Results.Text(JsonConvert.SerializeObject(value, Program.Json), "application/json");
	}
}
