// Stand-in for the engine's web requests (UnityWebRequest, WWW and WWWForm). The GET, or the POST of a
// form's fields, is made when the request is sent, to GAME_SERVER when it is set (path and query kept),
// or read from disk for file:// addresses; the request reports done from the next frame or editor update
// on. A refused connection is a network error, an answer with an error status an HTTP error.
using System;
using System.IO;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
    public class AsyncOperation
    {
        readonly int sentFrame = Engine.frameCount;
        public bool isDone { get { return Engine.frameCount > sentFrame; } }
    }

    public sealed class WWW : IDisposable
    {
        readonly Web.Answer answer;
        readonly AsyncOperation request = new AsyncOperation();

        /// <summary>
        /// The whole request runs inside this constructor and blocks for up to the client's
        /// ten-second timeout, unlike Unity, where WWW downloads in the background; only isDone
        /// waits for the next frame.
        /// </summary>
        public WWW(string url) { answer = Web.Request(url); }

        public bool isDone { get { return request.isDone; } }
        public string error { get { return answer.error; } }
        public byte[] bytes { get { return answer.data; } }
        public string text { get { return Encoding.UTF8.GetString(answer.data); } }

        public void Dispose() { }
    }

    public class WWWForm
    {
        readonly StringBuilder fields = new StringBuilder();

        public void AddField(string fieldName, string value)
        {
            if (fields.Length > 0) fields.Append('&');
            fields.Append(Uri.EscapeDataString(fieldName)).Append('=').Append(Uri.EscapeDataString(value));
        }

        public byte[] data { get { return Encoding.UTF8.GetBytes(fields.ToString()); } }
    }

    internal static class Web
    {
        internal sealed class Answer
        {
            public byte[] data = new byte[0];
            public string error;
            public bool networkError;
            public bool httpError;
        }

        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

        internal static string Route(string url)
        {
            string server = Environment.GetEnvironmentVariable("GAME_SERVER");
            bool web = url.StartsWith("http://") || url.StartsWith("https://");
            return web && !string.IsNullOrEmpty(server) ? server.TrimEnd('/') + new Uri(url).PathAndQuery : url;
        }

        internal static Answer Request(string url, WWWForm form = null)
        {
            var answer = new Answer();
            try
            {
                if (url.StartsWith("file://"))
                {
                    answer.data = File.ReadAllBytes(new Uri(url).LocalPath);
                    return answer;
                }
                var request = new HttpRequestMessage(form == null ? HttpMethod.Get : HttpMethod.Post, Route(url));
                if (form != null) request.Content = new ByteArrayContent(form.data) { Headers = { { "Content-Type", "application/x-www-form-urlencoded" } } };
                using (var response = client.Send(request))
                {
                    var body = new MemoryStream();
                    response.Content.ReadAsStream().CopyTo(body);
                    answer.data = body.ToArray();
                    answer.httpError = !response.IsSuccessStatusCode;
                    if (answer.httpError) answer.error = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                answer.networkError = true;
                answer.error = e.Message;
            }
            return answer;
        }
    }
}

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        internal byte[] bytes = new byte[0];
        public string text { get { return Encoding.UTF8.GetString(bytes); } }
    }

    public class UnityWebRequest : IDisposable
    {
        readonly string url;
        readonly WWWForm form;
        Web.Answer answer = new Web.Answer();

        UnityWebRequest(string url, WWWForm form) { this.url = url; this.form = form; }

        public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri, null); }
        public static UnityWebRequest Post(string uri, WWWForm formData) { return new UnityWebRequest(uri, formData); }

        public DownloadHandler downloadHandler { get; } = new DownloadHandler();
        public bool isNetworkError { get { return answer.networkError; } }
        public bool isHttpError { get { return answer.httpError; } }
        public string error { get { return answer.error; } }

        public AsyncOperation Send()
        {
            // Blocks until the answer arrives, unlike Unity's Send, which starts the request and
            // returns at once.
            answer = Web.Request(url, form);
            downloadHandler.bytes = answer.data;
            return new AsyncOperation();
        }

        /// <summary>
        /// Empty here, unlike Unity, which aborts the request and frees its resources.
        /// </summary>
        public void Dispose() { }
    }
}
