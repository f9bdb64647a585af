using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Micro.Mu.Data
{
	/// <summary>
	/// Calls the conversion server at Constants.ServiceUrl.ApiBaseUrl.
	/// </summary>
	public class MicroService : IMicroService
	{
		static readonly HttpClient client = new HttpClient();

		/// <summary>
		/// Returns the server's answer; an error status throws HttpRequestException.
		/// </summary>
		public async Task<string> ConvertFile(string fileName, string outputType)
		{
			var url = string.Format(Constants.ServiceUrl.ConvertFileUrl, Uri.EscapeDataString(fileName), Uri.EscapeDataString(outputType));
			var response = await client.GetAsync(url);
			response.EnsureSuccessStatusCode();
			return await response.Content.ReadAsStringAsync();
		}
	}
}
