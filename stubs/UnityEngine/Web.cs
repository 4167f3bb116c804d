// Stand-in for the Unity engine: WWW and WWWForm, real HTTP requests made on a background task.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> m_list = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { m_list.Add(new KeyValuePair<string, string>(fieldName, value)); }
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
	}

	public class WWW : IDisposable
	{
		static readonly HttpClient s_http = new HttpClient();
		readonly CancellationTokenSource m_cts = new CancellationTokenSource();
		volatile bool m_bDone;
		public string text { get; private set; } = "";
		public string error { get; private set; }
		public bool isDone { get { return m_bDone; } }

		public WWW(string url, WWWForm form)
		{
			Interlocked.Increment(ref Engine.s_iWeb);
			Task.Run(async () =>
			{
				try
				{
					using (HttpResponseMessage r = await s_http.PostAsync(url, new FormUrlEncodedContent(form.m_list), m_cts.Token))
					{
						text = Encoding.UTF8.GetString(await r.Content.ReadAsByteArrayAsync(m_cts.Token));
						if (!r.IsSuccessStatusCode) error = (int)r.StatusCode + " " + r.ReasonPhrase;
					}
				}
				catch (Exception e) { error = e.Message; }
				m_bDone = true;
				Interlocked.Decrement(ref Engine.s_iWeb);
			});
		}
		// Aborts a transfer still under way.
		public void Dispose() { m_cts.Cancel(); }
	}
}
