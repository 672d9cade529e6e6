// Stand-in for the game's web servers: login, registration and online scores, kept in memory, and any
// other path served as a file from a folder. `dotnet run --project stubs/GameServer -- PORT [FOLDER]`
// listens on 127.0.0.1:PORT until it is stopped, printing each request's method and address. A request's
// fields come from its query or, when posted, from its form body.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace GameServer
{
    public sealed class Server : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly string folder;
        readonly Dictionary<string, string> passwords = new Dictionary<string, string>();
        readonly Dictionary<string, int> bestScores = new Dictionary<string, int>();

        public Server(int port, string folder)
        {
            this.folder = Path.GetFullPath(folder);
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public static void Main(string[] args)
        {
            using (new Server(int.Parse(args[0]), args.Length > 1 ? args[1] : "."))
            {
                Console.WriteLine("listening on http://127.0.0.1:" + args[0] + "/");
                Thread.Sleep(Timeout.Infinite);
            }
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                var query = context.Request.QueryString;
                var form = HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd());
                Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery);
                byte[] body;
                lock (passwords) body = Answer(context.Request.Url.AbsolutePath, name => query[name] ?? form[name] ?? "", context.Response);
                context.Response.OutputStream.Write(body);
                context.Response.Close();
            }
        }

        byte[] Answer(string path, Func<string, string> arg, HttpListenerResponse response)
        {
            string user = arg("username");
            int score;
            switch (path)
            {
                case "/login_mobile.php":
                    return Text(passwords.ContainsKey(user) && passwords[user] == arg("password") ? "loggedin" : "failed");
                case "/acct_register_ios_email.php":
                    if (user.Length == 0 || passwords.ContainsKey(user)) return Text("taken");
                    passwords[user] = arg("password");
                    return Text("emailsuccess");
                case "/AddScoreNew.php":
                    if (!int.TryParse(arg("score"), out score)) return Text("failed");
                    bestScores[arg("name")] = Math.Max(score, bestScores.ContainsKey(arg("name")) ? bestScores[arg("name")] : score);
                    return Text("saved");
                case "/checkChallengerScore.php":
                    return Text(bestScores.ContainsKey(user) ? bestScores[user].ToString() : "0");
                case "/TopScoresUnity.php":
                    return Text(string.Join("_", bestScores.OrderByDescending(s => s.Value).ThenBy(s => s.Key).Take(10).Select(s => s.Key + "." + s.Value)));
            }
            string file = Path.Combine(folder, path.TrimStart('/'));
            if (File.Exists(file)) return File.ReadAllBytes(file);
            response.StatusCode = 404;
            return Text("not found");
        }

        static byte[] Text(string text) { return Encoding.UTF8.GetBytes(text); }

        public void Dispose() { listener.Close(); }
    }
}
