// Stand-in for the game engine's WWW requests (not the engine): each request is finished before
// the constructor returns. WWW_REDIRECT ("FROM=TO ...") rewrites URL prefixes, so that runs and
// tests reach the server stand-in on this machine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));
        public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString());
    }

    public class WWW
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(3) };
        public string error { get; }
        public byte[] bytes { get; } = new byte[0];
        public string text => Encoding.UTF8.GetString(bytes);
        /// <summary>
        /// Always true, since the request ended in the constructor; in Unity it starts false and
        /// turns true once the download ends.
        /// </summary>
        public bool isDone => true;
        public int bytesDownloaded => bytes.Length;

        public WWW(string url) : this(url, null)
        {
        }

        public WWW(string url, WWWForm form)
        {
            url = Redirect(url);
            try
            {
                if (!url.StartsWith("http://") && !url.StartsWith("https://"))
                {
                    bytes = File.ReadAllBytes(url.StartsWith("file://") ? new Uri(url).LocalPath : url);
                    return;
                }
                HttpResponseMessage response = form == null ? client.GetAsync(url).Result
                    : client.PostAsync(url, new FormUrlEncodedContent(form.fields)).Result;
                bytes = response.Content.ReadAsByteArrayAsync().Result;
                if (!response.IsSuccessStatusCode)
                    error = (int)response.StatusCode + " " + response.ReasonPhrase;
            }
            catch (Exception e)
            {
                error = (e.InnerException ?? e).Message;
            }
        }

        static string Redirect(string url)
        {
            string setting = Environment.GetEnvironmentVariable("WWW_REDIRECT") ?? "";
            foreach (string[] pair in setting.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('=', 2)))
                if (pair.Length == 2 && url.StartsWith(pair[0]))
                    return pair[1] + url.Substring(pair[0].Length);
            return url;
        }
    }
}
