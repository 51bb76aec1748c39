// Stand-in for the Unity engine: WWW runs a real HTTP request (HttpClient), or reads a file:// address,
// in the background; a coroutine that yields it resumes once it is done.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        // Cookies travel only in the headers the caller sets, as the game keeps them itself.
        static readonly HttpClient s_Client = new HttpClient(new HttpClientHandler { UseCookies = false });

        readonly string m_Url;
        volatile bool m_IsDone;
        string m_Error;
        byte[] m_Bytes = new byte[0];
        Dictionary<string, string> m_ResponseHeaders = new Dictionary<string, string>();
        AssetBundle m_AssetBundle;
        readonly System.Threading.CancellationTokenSource m_Cancel = new System.Threading.CancellationTokenSource();
        volatile float m_Progress;
        volatile int m_Received;

        public WWW(string url) : this(url, null, null, null) { }
        public WWW(string url, WWWForm form) : this(url, form.data, form.headers, null) { }
        public WWW(string url, byte[] postData) : this(url, postData, null, null) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers) : this(url, postData, headers, null) { }

        // A download kept in the cache folder by url (without its query) and version (see Caching); a crc other
        // than 0 must be the CRC-32 of the downloaded file, else the request fails.
        public static WWW LoadFromCacheOrDownload(string url, int version) => LoadFromCacheOrDownload(url, version, 0u);

        public static WWW LoadFromCacheOrDownload(string url, int version, uint crc) =>
            new WWW(url, null, null, new CacheEntry(url, version, crc));

        internal sealed class CacheEntry
        {
            public readonly string path;
            public readonly uint crc;

            public CacheEntry(string url, int version, uint crc)
            {
                string key = url.Split('?')[0];
                path = Path.Combine(Caching.Folder, Crc32.Of(Encoding.UTF8.GetBytes(key)).ToString("x8") + "_" + version);
                this.crc = crc;
            }
        }

        WWW(string url, byte[] postData, Dictionary<string, string> headers, CacheEntry cache)
        {
            m_Url = url;
            Task.Run(() => Run(url, postData, headers, cache));
        }

        async Task Run(string url, byte[] postData, Dictionary<string, string> headers, CacheEntry cache)
        {
            try
            {
                if (cache != null && File.Exists(cache.path))
                    m_Bytes = File.ReadAllBytes(cache.path);
                else if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                    m_Bytes = File.ReadAllBytes(new Uri(url).LocalPath);
                else
                    await Http(url, postData, headers);
                if (m_Error == null && cache != null)
                {
                    if (cache.crc != 0 && Crc32.Of(m_Bytes) != cache.crc)
                        m_Error = "CRC Mismatch. Provided " + cache.crc + ", calculated " + Crc32.Of(m_Bytes) + " from data.";
                    else if (!File.Exists(cache.path))
                        File.WriteAllBytes(cache.path, m_Bytes);
                }
            }
            catch (Exception e)
            {
                m_Error = e is FileNotFoundException || e is DirectoryNotFoundException ? "Couldn't open file " + url : e.Message;
            }
            finally
            {
                m_IsDone = true;
            }
        }

        async Task Http(string url, byte[] postData, Dictionary<string, string> headers)
        {
            var request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
            if (postData != null)
            {
                request.Content = new ByteArrayContent(postData);
                request.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
            }
            if (headers != null)
                foreach (var h in headers)
                    if (!request.Headers.TryAddWithoutValidation(h.Key, h.Value) && request.Content != null)
                    {
                        request.Content.Headers.Remove(h.Key);
                        request.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                    }
            using (HttpResponseMessage response = await s_Client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, m_Cancel.Token))
            {
                var received = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                received["STATUS"] = "HTTP/" + response.Version + " " + (int)response.StatusCode + " " + response.ReasonPhrase;
                foreach (var h in response.Headers.Concat(response.Content.Headers))
                    received[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
                m_ResponseHeaders = received;
                long? length = response.Content.Headers.ContentLength;
                var body = new MemoryStream();
                using (Stream stream = await response.Content.ReadAsStreamAsync(m_Cancel.Token))
                {
                    var buffer = new byte[81920];
                    int read;
                    while ((read = await stream.ReadAsync(buffer, 0, buffer.Length, m_Cancel.Token)) > 0)
                    {
                        body.Write(buffer, 0, read);
                        m_Received = (int)body.Length;
                        if (length > 0) m_Progress = Math.Min(0.99f, (float)body.Length / length.Value);
                    }
                }
                m_Bytes = body.ToArray();
                if (!response.IsSuccessStatusCode)
                    m_Error = (int)response.StatusCode + " " + response.ReasonPhrase;
            }
        }

        public string url => m_Url;
        public bool isDone => m_IsDone;
        public float progress => m_IsDone ? 1f : m_Progress;
        /// <summary>
        /// Jumps from 0 to 1 once any response byte has arrived or the request has ended; Unity's
        /// uploadProgress tracks the sent body instead.
        /// </summary>
        public float uploadProgress => m_IsDone || m_Received > 0 ? 1f : 0f;
        public int bytesDownloaded => m_IsDone ? m_Bytes.Length : m_Received;
        public override bool keepWaiting => !m_IsDone;

        // Null while running or when the request went well.
        public string error => m_IsDone ? m_Error : null;
        public byte[] bytes => m_IsDone ? m_Bytes : new byte[0];
        public string text => m_IsDone ? Decode(m_Bytes) : "";
        public Dictionary<string, string> responseHeaders => m_IsDone ? m_ResponseHeaders : new Dictionary<string, string>();

        internal static string Decode(byte[] data)
        {
            string s = Encoding.UTF8.GetString(data);
            return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
        }

        public AssetBundle assetBundle
        {
            get
            {
                if (!m_IsDone || m_Error != null) return null;
                return m_AssetBundle ?? (m_AssetBundle = AssetBundle.LoadFromMemory(m_Bytes));
            }
        }

        // Aborts a request still running.
        public void Dispose()
        {
            if (!m_IsDone) m_Cancel.Cancel();
        }

        public static string EscapeURL(string s) => Uri.EscapeDataString(s).Replace("%20", "+");
        public static string UnEscapeURL(string s) => Uri.UnescapeDataString(s.Replace("+", " "));
    }

    public sealed class WWWForm
    {
        readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();
        readonly List<(string name, byte[] data, string fileName, string mimeType)> m_Files = new List<(string, byte[], string, string)>();
        readonly string m_Boundary = "----StandInFormBoundary" + Guid.NewGuid().ToString("N");
        byte[] m_Data;

        public void AddField(string fieldName, string value) { m_Fields.Add(new KeyValuePair<string, string>(fieldName, value)); m_Data = null; }
        public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString());
        public void AddBinaryData(string fieldName, byte[] contents) => AddBinaryData(fieldName, contents, "file.dat", "application/octet-stream");
        public void AddBinaryData(string fieldName, byte[] contents, string fileName) => AddBinaryData(fieldName, contents, fileName, "application/octet-stream");
        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
        {
            m_Files.Add((fieldName, contents, fileName, mimeType));
            m_Data = null;
        }

        // A form with files goes as multipart/form-data, any other as url-encoded fields.
        public Dictionary<string, string> headers => new Dictionary<string, string>
        {
            ["Content-Type"] = m_Files.Count > 0 ? "multipart/form-data; boundary=\"" + m_Boundary + "\"" : "application/x-www-form-urlencoded"
        };

        public byte[] data => m_Data ?? (m_Data = Build());

        byte[] Build()
        {
            if (m_Files.Count == 0)
                return Encoding.UTF8.GetBytes(string.Join("&", m_Fields.Select(f => WWW.EscapeURL(f.Key) + "=" + WWW.EscapeURL(f.Value))));
            var ms = new MemoryStream();
            void Write(string s) { byte[] b = Encoding.UTF8.GetBytes(s); ms.Write(b, 0, b.Length); }
            foreach (var f in m_Fields)
                Write("--" + m_Boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"\r\n\r\n" + f.Value + "\r\n");
            foreach (var f in m_Files)
            {
                Write("--" + m_Boundary + "\r\nContent-Disposition: form-data; name=\"" + f.name + "\"; filename=\"" + f.fileName + "\"\r\nContent-Type: " + f.mimeType + "\r\n\r\n");
                ms.Write(f.data, 0, f.data.Length);
                Write("\r\n");
            }
            Write("--" + m_Boundary + "--\r\n");
            return ms.ToArray();
        }
    }

    internal static class Crc32
    {
        static readonly uint[] s_Table = Enumerable.Range(0, 256).Select(n =>
        {
            uint c = (uint)n;
            for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
            return c;
        }).ToArray();

        internal static uint Of(byte[] data)
        {
            uint crc = 0xFFFFFFFFu;
            foreach (byte b in data) crc = s_Table[(crc ^ b) & 0xFF] ^ (crc >> 8);
            return crc ^ 0xFFFFFFFFu;
        }
    }
}
