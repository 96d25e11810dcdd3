// Stand-in for the Unity engine's WWW: a real HTTP GET through System.Net.Http, begun in the
// constructor. The standard http_proxy setting points it at another server.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW
	{
		static readonly HttpClient client = new HttpClient();
		readonly Task<string> request;

		public WWW(string url) => request = Get(url);

		/// <summary>Null on success; what failed otherwise, a non-success status too.</summary>
		public string error { get; private set; }

		public bool isDone => request.IsCompleted;

		public string text => request.IsCompleted ? request.Result : "";

		async Task<string> Get(string url)
		{
			try
			{
				using HttpResponseMessage response = await client.GetAsync(url).ConfigureAwait(false);
				if (!response.IsSuccessStatusCode)
				{
					error = (int)response.StatusCode + " " + response.ReasonPhrase;
					return "";
				}
				return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
			}
			catch (Exception e)
			{
				error = e.Message;
				return "";
			}
		}
	}
}
