// Part of the stand-in for the Unity engine: WWW and WWWForm, real HTTP requests made with HttpClient.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value)
		{
			fields.Add(new KeyValuePair<string, string>(fieldName, value));
		}
	}

	// The request starts at once on a background task; a coroutine yielding it resumes once it is done.
	// The environment variable WWW_BASE_URL, when set, replaces scheme, host and port of the URL.
	public class WWW
	{
		static readonly HttpClient client = new HttpClient();

		readonly Task sending;
		volatile bool done;
		string responseText = string.Empty;
		string errorText;
		Dictionary<string, string> headers = new Dictionary<string, string>();

		// a POST of the form
		public WWW(string url, WWWForm form)
		{
			HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, Rebase(url));
			request.Content = new FormUrlEncodedContent(form.fields);
			sending = Task.Run(() => Send(request));
		}

		static string Rebase(string url)
		{
			string baseUrl = Environment.GetEnvironmentVariable("WWW_BASE_URL");
			if (string.IsNullOrEmpty(baseUrl))
				return url;
			Uri original = new Uri(url);
			Uri target = new Uri(baseUrl);
			return target.GetLeftPart(UriPartial.Authority) + original.PathAndQuery;
		}

		async Task Send(HttpRequestMessage request)
		{
			try
			{
				using (HttpResponseMessage response = await client.SendAsync(request))
				{
					Dictionary<string, string> h = new Dictionary<string, string>();
					string status = "HTTP/" + response.Version + " " + (int)response.StatusCode + " " + response.ReasonPhrase;
					h["STATUS"] = status;
					foreach (KeyValuePair<string, IEnumerable<string>> pair in response.Headers)
						h[pair.Key.ToUpperInvariant()] = string.Join(", ", pair.Value);
					foreach (KeyValuePair<string, IEnumerable<string>> pair in response.Content.Headers)
						h[pair.Key.ToUpperInvariant()] = string.Join(", ", pair.Value);
					responseText = await response.Content.ReadAsStringAsync();
					headers = h;
					if (!response.IsSuccessStatusCode)
						errorText = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				errorText = e.Message;
			}
			done = true;
		}

		public string text { get { return done ? responseText : string.Empty; } }
		public string error { get { return done ? errorText : null; } }
		public Dictionary<string, string> responseHeaders { get { return done ? headers : new Dictionary<string, string>(); } }

		// A frame takes its time in real time too: the request gets that long to finish.
		internal bool WaitDone(float seconds)
		{
			return sending.Wait(TimeSpan.FromSeconds(seconds));
		}
	}
}
