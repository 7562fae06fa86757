// Stand-in for Unity's WWW: a real GET, done in the background while the coroutine waits. With the
// player's --web DIR setting (WWW.WebRoot), a URL scheme://host/path is read from the file
// DIR/host/path (index.html for a folder) instead of the network; a missing file is an error, as an
// unreachable host would be.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        /// <summary>The folder that answers web requests (the player's --web setting); null: the network.</summary>
        public static string WebRoot { get; set; }

        readonly Task<byte[]> request;

        public string url { get; }
        public WWW(string url)
        {
            this.url = url;
            request = WebRoot != null ? Task.FromResult(ReadFile(url)) : http.GetByteArrayAsync(url);
        }

        static byte[] ReadFile(string url)
        {
            var uri = new Uri(url);
            var path = Path.Combine(WebRoot, uri.Host, Uri.UnescapeDataString(uri.AbsolutePath).TrimStart('/'));
            if (Directory.Exists(path)) path = Path.Combine(path, "index.html");
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        public bool isDone => request.IsCompleted;
        public override bool keepWaiting => !isDone;
        public float progress => isDone ? 1f : 0f;

        public string error
        {
            get
            {
                if (!isDone) return null;
                if (request.IsFaulted) return request.Exception.GetBaseException().Message;
                if (request.IsCanceled) return "Request timeout";
                return request.Result == null ? "Cannot resolve destination host" : null;
            }
        }

        public byte[] bytes => isDone && error == null ? request.Result : new byte[0];
        public string text => System.Text.Encoding.UTF8.GetString(bytes);
        public Texture2D texture
        {
            get
            {
                var t = new Texture2D(2, 2);
                t.LoadImage(bytes);
                return t;
            }
        }

        public void LoadImageIntoTexture(Texture2D tex) => tex.LoadImage(bytes);
        public void Dispose() { }
    }
}
