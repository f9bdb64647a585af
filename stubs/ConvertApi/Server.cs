// Stand-in for the file-conversion server at Constants.ServiceUrl.ApiBaseUrl, which can't be had here.
// It listens on 127.0.0.1 only; the app reaches it through a proxy setting (see README).
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ConvertApi
{
	public static class Server
	{
		/// <summary>
		/// Usage: ConvertApi [port], 5080 by default.
		/// </summary>
		public static void Main(string[] args)
		{
			Create(args.Length > 0 ? int.Parse(args[0]) : 5080).Run();
		}

		/// <summary>
		/// Port 0 takes a free port; once started, Urls gives it.
		/// </summary>
		public static WebApplication Create(int port)
		{
			var app = WebApplication.Create();
			app.Urls.Add($"http://127.0.0.1:{port}");
			// The converted file's name: fileName with outputType as its extension.
			app.MapGet("/Micro/ConvertFile", (string fileName, string outputType) =>
				string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(outputType)
					? Results.BadRequest("fileName and outputType are required.")
					: Results.Text(Path.ChangeExtension(fileName, outputType)));
			return app;
		}
	}
}
