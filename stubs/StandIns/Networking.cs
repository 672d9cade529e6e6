// Stand-in for the engine's web requests (UnityWebRequest and WWW). The GET is made when the request is
// sent, to GAME_SERVER when it is set (path and query kept), or read from disk for file:// addresses; the
// request reports done from the next frame or editor update on. A refused connection is a network error.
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

    public sealed class WWW
    {
        readonly Web.Answer answer;
        readonly AsyncOperation request = new AsyncOperation();

        public WWW(string url) { answer = Web.Get(url); }

        public bool isDone { get { return request.isDone; } }
        public string error { get { return answer.error; } }
        public byte[] bytes { get { return answer.data; } }
        public string text { get { return Encoding.UTF8.GetString(answer.data); } }
    }

    internal static class Web
    {
        internal sealed class Answer
        {
            public byte[] data = new byte[0];
            public string error;
            public bool networkError;
        }

        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

        internal static string Route(string url)
        {
            string server = Environment.GetEnvironmentVariable("GAME_SERVER");
            bool web = url.StartsWith("http://") || url.StartsWith("https://");
            return web && !string.IsNullOrEmpty(server) ? server.TrimEnd('/') + new Uri(url).PathAndQuery : url;
        }

        internal static Answer Get(string url)
        {
            var answer = new Answer();
            try
            {
                if (url.StartsWith("file://"))
                {
                    answer.data = File.ReadAllBytes(new Uri(url).LocalPath);
                    return answer;
                }
                using (var response = client.Send(new HttpRequestMessage(HttpMethod.Get, Route(url))))
                {
                    var body = new MemoryStream();
                    response.Content.ReadAsStream().CopyTo(body);
                    answer.data = body.ToArray();
                    if (!response.IsSuccessStatusCode) answer.error = (int)response.StatusCode + " " + response.ReasonPhrase;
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
        public byte[] data { get { return bytes; } }
        public string text { get { return Encoding.UTF8.GetString(bytes); } }
    }

    public class UnityWebRequest
    {
        readonly string url;
        Web.Answer answer = new Web.Answer();

        UnityWebRequest(string url) { this.url = url; }

        public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri); }

        public DownloadHandler downloadHandler { get; } = new DownloadHandler();
        public bool isNetworkError { get { return answer.networkError; } }
        public string error { get { return answer.error; } }

        public AsyncOperation Send()
        {
            answer = Web.Get(url);
            downloadHandler.bytes = answer.data;
            return new AsyncOperation();
        }
    }
}
