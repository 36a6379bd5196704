// The game server stand-in (a plain stand-in, not the real server): the HTTP side, target of the client's http_proxy.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;

namespace GameServerStandIn
{
    /// <summary>
    /// A tiny HTTP/1.1 handler on a TcpListener (requests come in proxy form, "POST http://host/path HTTP/1.1",
    /// and are answered on the path whatever the host). One request per connection.
    ///   .../json/gamedefined/getBatchParamValue.do   the remote config (data/config.json + this server's addresses)
    ///   .../json/announcement/getAllAnnouncement.do  the announcements (data/announcements.json)
    ///   /bundles/&lt;name&gt;                              an asset bundle file (data/bundles/&lt;name&gt;)
    ///   anything else                                404
    /// </summary>
    internal sealed class HttpFront
    {
        public const string ConfigPath = "/json/gamedefined/getBatchParamValue.do";
        public const string AnnouncementPath = "/json/announcement/getAllAnnouncement.do";
        public const string BundlePrefix = "/bundles/";

        private readonly string dataDir;
        private readonly Func<int> tcpPort;
        private TcpListener listener;
        private int port;
        private volatile bool stopping;

        public HttpFront(string dataDir, Func<int> tcpPort) { this.dataDir = dataDir; this.tcpPort = tcpPort; }

        public int Start(int wanted)
        {
            listener = new TcpListener(IPAddress.Loopback, wanted);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(AcceptLoop) { IsBackground = true, Name = "GameServer http" }.Start();
            return port;
        }

        public void Stop()
        {
            stopping = true;
            try { listener?.Stop(); } catch (Exception) { }
        }

        void AcceptLoop()
        {
            while (!stopping)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Serve(client));
            }
        }

        void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    var stream = client.GetStream();
                    string requestLine = ReadLine(stream);
                    if (string.IsNullOrEmpty(requestLine)) return;
                    var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    for (string h = ReadLine(stream); !string.IsNullOrEmpty(h); h = ReadLine(stream))
                    {
                        int colon = h.IndexOf(':');
                        if (colon > 0) headers[h.Substring(0, colon).Trim()] = h.Substring(colon + 1).Trim();
                    }
                    if (headers.TryGetValue("Expect", out var expect) && expect.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
                        Write(stream, Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"));
                    ReadBody(stream, headers);

                    var parts = requestLine.Split(' ');
                    string target = parts.Length > 1 ? parts[1] : "/";
                    string path = Uri.TryCreate(target, UriKind.Absolute, out var abs) && abs.Scheme.StartsWith("http") ? abs.AbsolutePath : target.Split('?')[0];
                    path = Uri.UnescapeDataString(path);
                    var (status, type, body) = Route(path);
                    GameServer.Log("http " + parts[0] + " " + target + " -> " + status);
                    var head = "HTTP/1.1 " + status + (status == 200 ? " OK" : " Not Found") + "\r\nContent-Type: " + type
                        + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
                    Write(stream, Encoding.ASCII.GetBytes(head));
                    if (parts[0] != "HEAD") Write(stream, body);
                }
                catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException)
                {
                    GameServer.Log("http connection: " + e.Message);
                }
            }
        }

        (int, string, byte[]) Route(string path)
        {
            const string json = "application/json; charset=utf-8";
            if (path.EndsWith(ConfigPath)) return (200, json, Encoding.UTF8.GetBytes(RemoteConfig()));
            if (path.EndsWith(AnnouncementPath)) return (200, json, File.ReadAllBytes(Path.Combine(dataDir, "announcements.json")));
            if (path.StartsWith(BundlePrefix))
            {
                string root = Path.GetFullPath(Path.Combine(dataDir, "bundles")) + Path.DirectorySeparatorChar;
                string file = Path.GetFullPath(Path.Combine(root, path.Substring(BundlePrefix.Length)));
                if (file.StartsWith(root) && File.Exists(file)) return (200, "application/octet-stream", File.ReadAllBytes(file));
            }
            return (404, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes("404 not found: " + path + "\n"));
        }

        /// <summary>GetBatchGameDefinedResp as NetworkConfig reads it: data/config.json's paramKVs with
        /// apk_version_ctrl_url (a JSON string of UrlInfo) naming this server's bundles and TCP port.</summary>
        string RemoteConfig()
        {
            var root = JsonNode.Parse(File.ReadAllText(Path.Combine(dataDir, "config.json")), null, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip });
            root.AsObject().Remove("_about");
            var urls = new JsonObject
            {
                ["gameResUrl"] = "http://127.0.0.1:" + port + "/bundles",
                ["gamePlayUrl"] = "127.0.0.1:" + tcpPort(),
            };
            root["paramKVs"]["apk_version_ctrl_url"] = urls.ToJsonString();
            return root.ToJsonString(new JsonSerializerOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping });
        }

        static string ReadLine(Stream s)
        {
            var bytes = new List<byte>();
            for (int b = s.ReadByte(); b >= 0 && b != '\n'; b = s.ReadByte())
                if (b != '\r') bytes.Add((byte)b);
            return Encoding.UTF8.GetString(bytes.ToArray());
        }

        /// <summary>Reads (and drops) the request body: Content-Length or chunked.</summary>
        static void ReadBody(Stream s, Dictionary<string, string> headers)
        {
            if (headers.TryGetValue("Content-Length", out var len) && int.TryParse(len, out int n))
            {
                var buffer = new byte[4096];
                while (n > 0)
                {
                    int got = s.Read(buffer, 0, Math.Min(n, buffer.Length));
                    if (got <= 0) break;
                    n -= got;
                }
            }
            else if (headers.TryGetValue("Transfer-Encoding", out var te) && te.Contains("chunked"))
            {
                for (int size; (size = Convert.ToInt32(ReadLine(s).Split(';')[0].Trim(), 16)) > 0; ReadLine(s))
                    for (int i = 0; i < size; i++) s.ReadByte();
                for (string t = ReadLine(s); !string.IsNullOrEmpty(t); t = ReadLine(s)) { }
            }
        }

        static void Write(Stream s, byte[] data) { s.Write(data, 0, data.Length); s.Flush(); }
    }
}
