// Stand-in for the Unity engine (not Unity): WWW makes a real HTTP GET through the machine's proxy setting.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW
	{
		static readonly List<Task> requests = new List<Task>();
		readonly Task<string> request;

		public WWW(string url)
		{
			request = Get(url);
			lock (requests)
				requests.Add(request);
		}

		public bool isDone { get { return request.IsCompleted; } }

		// The body, or empty when the request failed or is not done.
		public string text { get { return isDone ? request.Result : ""; } }

		static async Task<string> Get(string url)
		{
			try
			{
				using (HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) })
					return await client.GetStringAsync(url);
			}
			catch (Exception)
			{
				return "";
			}
		}

		// For the host: waits for the requests under way, so that frames step the same way each run.
		public static void WaitForRequests()
		{
			Task[] pending;
			lock (requests)
			{
				pending = requests.ToArray();
				requests.Clear();
			}
			Task.WaitAll(pending);
		}
	}
}
