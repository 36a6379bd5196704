// The engine stand-in: a plain stand-in for Unity's WWW, WWWForm and JsonUtility, not Unity.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// Requests run on a background task through one shared HttpClient with a 30-second timeout,
    /// and results stay hidden until the done flag is set; JsonUtility maps JSON through
    /// System.Text.Json.
    /// </summary>
    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
        public byte[] data { get { return new FormUrlEncodedContent(fields).ReadAsByteArrayAsync().Result; } }
    }

    /// <summary>Real HTTP through HttpClient (it honours http_proxy). Yield it from a coroutine to wait for it.</summary>
    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        volatile bool done;
        byte[] body;
        string err;
        AssetBundle bundle;

        public string url { get; private set; }
        public WWW(string url) { this.url = url; Start(new HttpRequestMessage(HttpMethod.Get, url)); }
        public WWW(string url, WWWForm form)
        {
            this.url = url;
            var req = new HttpRequestMessage(form == null ? HttpMethod.Get : HttpMethod.Post, url);
            if (form != null) req.Content = new FormUrlEncodedContent(form.fields);
            Start(req);
        }
        public WWW(string url, byte[] postData)
        {
            this.url = url;
            var req = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
            if (postData != null) req.Content = new ByteArrayContent(postData);
            Start(req);
        }

        void Start(HttpRequestMessage req)
        {
            Task.Run(async () =>
            {
                try
                {
                    using (var resp = await client.SendAsync(req))
                    {
                        body = await resp.Content.ReadAsByteArrayAsync();
                        if (!resp.IsSuccessStatusCode) err = (int)resp.StatusCode + " " + resp.ReasonPhrase;
                    }
                }
                catch (Exception e) { err = e.InnerException?.Message ?? e.Message; body = body ?? new byte[0]; }
                finally { done = true; }
            });
        }

        public bool isDone { get { return done; } }
        /// <summary>
        /// Only 0 or 1 here, unlike Unity, whose progress rises by fractions during a download.
        /// </summary>
        public float progress { get { return done ? 1f : 0f; } }
        public string error { get { return done ? err : null; } }
        public byte[] bytes { get { return done ? body ?? new byte[0] : new byte[0]; } }
        public string text { get { return Encoding.UTF8.GetString(bytes); } }
        /// <summary>The downloaded text read as an asset bundle (one asset a line: name and script types).</summary>
        public AssetBundle assetBundle { get { return done && err == null ? bundle ??= AssetBundle.LoadFromMemory(bytes) : null; } }
        public override bool keepWaiting { get { return !done; } }
        /// <summary>
        /// Does nothing in this stub, unlike Unity, where Dispose aborts a running request.
        /// </summary>
        public void Dispose() { }
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
        public static string ToJson(object obj) { return obj == null ? "" : JsonSerializer.Serialize(obj, obj.GetType(), options); }
        public static string ToJson(object obj, bool prettyPrint)
        {
            return obj == null ? "" : JsonSerializer.Serialize(obj, obj.GetType(), new JsonSerializerOptions(options) { WriteIndented = prettyPrint });
        }
        public static T FromJson<T>(string json) { return (T)FromJson(json, typeof(T)); }
        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json)) return type.IsValueType ? Activator.CreateInstance(type) : null;
            return JsonSerializer.Deserialize(json, type, options);
        }
    }
}
