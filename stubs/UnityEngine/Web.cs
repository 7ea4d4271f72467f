// Stand-in for the Unity engine: WWW and WWWForm make real HTTP requests in the background.
// The setting WWW_HOST (e.g. http://127.0.0.1:5080) replaces the scheme and host of every URL;
// without it no request leaves this machine and each one fails, as it does offline.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));
        public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString());
    }

    public class WWW
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        volatile bool done;
        byte[] data;
        string err;
        readonly Task task;

        public WWW(string url) : this(url, null) { }
        // GET without a form, POST (x-www-form-urlencoded) with one.
        public WWW(string url, WWWForm form)
        {
            string target = Rewrite(url);
            task = Task.Run(async () =>
            {
                try
                {
                    if (target == null) throw new HttpRequestException("Cannot resolve destination host");
                    using HttpResponseMessage r = form == null
                        ? await client.GetAsync(target)
                        : await client.PostAsync(target, new FormUrlEncodedContent(form.fields));
                    data = await r.Content.ReadAsByteArrayAsync();
                    if (!r.IsSuccessStatusCode) err = (int)r.StatusCode + " " + r.ReasonPhrase;
                }
                catch (Exception e) { err = e.Message; data = new byte[0]; }
                done = true;
            });
        }
        static string Rewrite(string url)
        {
            string host = Environment.GetEnvironmentVariable("WWW_HOST");
            if (string.IsNullOrEmpty(host)) return null;
            Uri u = new Uri(url);
            return host.TrimEnd('/') + u.PathAndQuery;
        }

        // The stand-in's own: a coroutine yielding on this request waits for it (at most 15 s),
        // so frames stay deterministic although the request takes real time.
        internal void Wait() => task.Wait(TimeSpan.FromSeconds(15));

        public bool isDone => done;
        public string error => done ? err : null;
        public byte[] bytes => done ? data : new byte[0];
        public string text => done ? Encoding.UTF8.GetString(data) : "";
    }
}
