// Stand-in for the file-conversion server at Constants.ServiceUrl.ApiBaseUrl, which can't be had here.
// It listens on 127.0.0.1 only and the app reaches it through a proxy setting (see README): each
// connection opens with the proxy's CONNECT, then carries HTTPS. Its certificate, for the server's
// name, is made at start and trusted by this user's .NET programs until the stand-in stops.
using System;
using System.Buffers;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;

namespace ConvertApi
{
	public static class Server
	{
		const string HostName = "www.convert-api.example";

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
			var certificate = Certificate();
			var builder = WebApplication.CreateBuilder();
			builder.WebHost.ConfigureKestrel(kestrel => kestrel.Listen(IPAddress.Loopback, port, listen =>
			{
				listen.Use(next => async connection =>
				{
					// The proxy's part: take the CONNECT request up to its blank line and agree to it.
					var input = connection.Transport.Input;
					while (true)
					{
						var result = await input.ReadAsync();
						var reader = new SequenceReader<byte>(result.Buffer);
						if (reader.TryReadTo(out ReadOnlySequence<byte> _, "\r\n\r\n"u8))
						{
							input.AdvanceTo(reader.Position);
							break;
						}
						input.AdvanceTo(result.Buffer.Start, result.Buffer.End);
						if (result.IsCompleted)
							return;
					}
					await connection.Transport.Output.WriteAsync("HTTP/1.1 200 Connection established\r\n\r\n"u8.ToArray());
					await next(connection);
				});
				listen.UseHttps(certificate);
			}));
			var app = builder.Build();

			var trusted = X509CertificateLoader.LoadCertificate(certificate.RawData);
			using (var store = new X509Store(StoreName.Root, StoreLocation.CurrentUser, OpenFlags.ReadWrite))
				store.Add(trusted);
			app.Lifetime.ApplicationStopping.Register(() =>
			{
				using (var store = new X509Store(StoreName.Root, StoreLocation.CurrentUser, OpenFlags.ReadWrite))
					store.Remove(trusted);
			});

			// The converted file's name: fileName with outputType as its extension.
			app.MapGet("/Micro/ConvertFile", (string fileName, string outputType) =>
				string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(outputType)
					? Results.BadRequest("fileName and outputType are required.")
					: Results.Text(Path.ChangeExtension(fileName, outputType)));
			return app;
		}

		// A self-signed certificate for HostName, valid for a day.
		static X509Certificate2 Certificate()
		{
			var request = new CertificateRequest("CN=" + HostName, RSA.Create(2048), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
			var names = new SubjectAlternativeNameBuilder();
			names.AddDnsName(HostName);
			request.CertificateExtensions.Add(names.Build());
			return request.CreateSelfSigned(DateTimeOffset.Now.AddMinutes(-5), DateTimeOffset.Now.AddDays(1));
		}
	}
}
