// Stand-in for the connection calculation service: answers the REST client's endpoints on 127.0.0.1 from the
// projects it was given (kept in memory). Usage: the executable, then the port (default 5000).
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace PrideZa.ConnectionRestApi
{
	public static class Program
	{
		/// <summary>Library items go out as objects that name their Open Model class ("$type").</summary>
		internal static readonly JsonSerializerSettings Json = new JsonSerializerSettings
		{
			TypeNameHandling = TypeNameHandling.Auto,
			ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
		};

		public static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : 5000;
			WebApplicationBuilder builder = WebApplication.CreateSlimBuilder();
			builder.Logging.ClearProviders();
			builder.WebHost.UseUrls("http://127.0.0.1:" + port.ToString(CultureInfo.InvariantCulture));
			WebApplication app = builder.Build();
			app.Use(Errors);
			Routes.Map(app, new Projects());
			app.Run();
		}

		internal static string Version => typeof(Program).Assembly.GetName().Version.ToString();

		/// <summary>An unknown project or item answers 404, a request the state can't take 400, both with the reason as text.</summary>
		private static async Task Errors(HttpContext context, Func<Task> next)
		{
			try
			{
				await next();
			}
			catch (Exception e) when (e is ServiceException || e is JsonException || e is InvalidOperationException || e is ArgumentException || e is FormatException)
			{
				context.Response.StatusCode = e is ServiceException se ? se.StatusCode : StatusCodes.Status400BadRequest;
				await context.Response.WriteAsync(e.Message);
			}
		}
	}

	internal sealed class ServiceException : Exception
	{
		public ServiceException(int statusCode, string message) : base(message)
		{
			StatusCode = statusCode;
		}

		public int StatusCode { get; }

		public static ServiceException NotFound(string what) => new ServiceException(StatusCodes.Status404NotFound, what + " not found.");
	}
}
