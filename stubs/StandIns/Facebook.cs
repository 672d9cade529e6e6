// Stand-in for the social SDK: Init answers at once; a login signs in as the first name in FB_USER with
// the asked permissions (unset or empty: the player cancelled); the graph API answers "me" with the
// asked fields as JSON and "me/picture" with a blank texture of the asked size. App events go nowhere.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isUnityShown);
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public enum HttpMethod { GET, POST, DELETE }

    public interface IResult
    {
        string Error { get; }
        string RawResult { get; }
        bool Cancelled { get; }
    }

    public interface ILoginResult : IResult
    {
        AccessToken AccessToken { get; }
    }

    public interface IGraphResult : IResult
    {
        Texture2D Texture { get; }
    }

    class Result : ILoginResult, IGraphResult
    {
        public string Error { get; set; }
        public string RawResult { get; set; } = "";
        public bool Cancelled { get; set; }
        public AccessToken AccessToken { get; set; }
        public Texture2D Texture { get; set; }
    }

    public class AccessToken
    {
        public static AccessToken CurrentAccessToken { get; private set; }
        public string UserId { get; private set; }
        public IEnumerable<string> Permissions { get; private set; }
        internal string FirstName { get; private set; }

        internal static void SignIn(string firstName, IEnumerable<string> permissions)
        {
            CurrentAccessToken = string.IsNullOrEmpty(firstName) ? null
                : new AccessToken { UserId = firstName.ToLowerInvariant(), FirstName = firstName, Permissions = permissions.ToList() };
        }
    }

    public static class FB
    {
        public static bool IsInitialized { get; private set; }
        public static bool IsLoggedIn { get { return AccessToken.CurrentAccessToken != null; } }

        /// <summary>
        /// Calls onInitComplete at once and never calls onHideUnity, unlike the SDK, whose
        /// initialization finishes later and which reports the game being hidden or shown through
        /// onHideUnity.
        /// </summary>
        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null)
        {
            IsInitialized = true;
            if (onInitComplete != null) onInitComplete();
        }

        /// <summary>
        /// Does nothing in this stub, unlike the SDK, which logs an app activation event.
        /// </summary>
        public static void ActivateApp() { }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            AccessToken.SignIn(Environment.GetEnvironmentVariable("FB_USER"), permissions);
            callback(new Result { Cancelled = !IsLoggedIn, AccessToken = AccessToken.CurrentAccessToken });
        }

        /// <summary>
        /// The method argument is ignored here, and every query is answered from the signed-in
        /// token, unlike the SDK, which sends the query to the graph API with that HTTP method.
        /// </summary>
        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback)
        {
            var result = new Result();
            var token = AccessToken.CurrentAccessToken;
            string[] parts = query.TrimStart('/').Split('?');
            var args = (parts.Length > 1 ? parts[1] : "").Split('&').Select(a => a.Split('=')).Where(a => a.Length == 2).ToDictionary(a => a[0], a => a[1]);
            var profile = token == null ? null : new Dictionary<string, string> { { "id", token.UserId }, { "first_name", token.FirstName } };
            string fields;
            if (token == null) result.Error = "not logged in";
            else if (parts[0] == "me" && args.TryGetValue("fields", out fields) && fields.Split(',').All(profile.ContainsKey))
                result.RawResult = JsonSerializer.Serialize(fields.Split(',').ToDictionary(f => f, f => profile[f]));
            else if (parts[0] == "me/picture")
                result.Texture = new Texture2D(Size(args, "width"), Size(args, "height"));
            else result.Error = "unsupported query " + query;
            callback(result);
        }

        static int Size(Dictionary<string, string> args, string name)
        {
            string value;
            return args.TryGetValue(name, out value) ? int.Parse(value) : 50;
        }
    }
}

namespace Facebook.MiniJSON
{
    public static class Json
    {
        public static object Deserialize(string json) { return JsonTree.Parse(json); }
    }
}
