// Stand-in for the Facebook SDK for Unity 7.x (namespace Facebook.Unity): FB, FB.Canvas, the delegates,
// the result types, AccessToken, Utilities, HttpMethod and OGActionType. Nothing goes over the network:
// login succeeds locally with the permissions asked, shares and app requests answer success, Graph calls
// answer empty lists (making an object answers its new id), and FB.Canvas.Pay (billing) answers unpaid.
// Dialogs are reported to the host.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isUnityShown);
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public enum HttpMethod { GET, POST, DELETE }
    public enum OGActionType { SEND, ASKFOR, TURN }

    public interface IResult
    {
        string Error { get; }
        string RawResult { get; }
        bool Cancelled { get; }
    }
    public interface ILoginResult : IResult { AccessToken AccessToken { get; } }
    public interface IGraphResult : IResult { }
    public interface IShareResult : IResult { }
    public interface IAppRequestResult : IResult { }
    public interface IPayResult : IResult { }

    class Result : ILoginResult, IGraphResult, IShareResult, IAppRequestResult, IPayResult
    {
        public string Error { get; set; }
        public string RawResult { get; set; }
        public bool Cancelled { get; set; }
        public AccessToken AccessToken { get; set; }
    }

    public class AccessToken
    {
        public static AccessToken CurrentAccessToken { get; internal set; }
        public string UserId { get; internal set; }
        public IEnumerable<string> Permissions { get; internal set; }
    }

    public static class Utilities
    {
        public static string ToCommaSeparateList(this IEnumerable<string> list)
        {
            return list == null ? string.Empty : string.Join(",", list);
        }
    }

    public static class FB
    {
        // The local player's id; no real account is involved.
        const string LocalUserId = "10000000000001";

        public static bool IsLoggedIn { get { return AccessToken.CurrentAccessToken != null; } }

        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null)
        {
            if (onInitComplete != null) onInitComplete();
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
        {
            LogIn(permissions, callback);
        }

        public static void LogInWithPublishPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
        {
            LogIn(permissions, callback);
        }

        static void LogIn(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            // Permissions granted earlier are kept; the ones asked now are added.
            List<string> granted = new List<string>();
            if (AccessToken.CurrentAccessToken != null) granted.AddRange(AccessToken.CurrentAccessToken.Permissions);
            if (permissions != null)
                foreach (string p in permissions) if (!granted.Contains(p)) granted.Add(p);
            AccessToken.CurrentAccessToken = new AccessToken { UserId = LocalUserId, Permissions = granted };
            Report("fb: login " + granted.ToCommaSeparateList());
            if (callback != null)
                callback(new Result { RawResult = "{\"user_id\":\"" + LocalUserId + "\"}", AccessToken = AccessToken.CurrentAccessToken });
        }

        public static void LogOut()
        {
            AccessToken.CurrentAccessToken = null;
            Report("fb: logout");
        }

        public static void FeedShare(string toId = "", Uri link = null, string linkName = "", string linkCaption = "",
            string linkDescription = "", Uri picture = null, string mediaSource = "", FacebookDelegate<IShareResult> callback = null)
        {
            Report("fb: share " + link);
            if (callback != null) callback(new Result { RawResult = "{\"id\":\"" + LocalUserId + "_1\"}" });
        }

        public static void AppRequest(string message, IEnumerable<string> to = null, IEnumerable<object> filters = null,
            IEnumerable<string> excludeIds = null, int? maxRecipients = null, string data = "", string title = "",
            FacebookDelegate<IAppRequestResult> callback = null)
        {
            SendRequest(message, callback);
        }

        public static void AppRequest(string message, OGActionType actionType, string objectId, IEnumerable<object> filters = null,
            IEnumerable<string> excludeIds = null, int? maxRecipients = null, string data = "", string title = "",
            FacebookDelegate<IAppRequestResult> callback = null)
        {
            SendRequest(message, callback);
        }

        public static void AppRequest(string message, OGActionType actionType, string objectId, IEnumerable<string> to,
            string data = "", string title = "", FacebookDelegate<IAppRequestResult> callback = null)
        {
            SendRequest(message, callback);
        }

        static void SendRequest(string message, FacebookDelegate<IAppRequestResult> callback)
        {
            Report("fb: app request " + message);
            if (callback != null) callback(new Result { RawResult = "{\"request\":\"1\",\"to\":[]}" });
        }

        // Ids of the Open Graph objects made here; 16 digits, as the service's.
        static long lastObjectId = 1000000000000000;

        // Only the IDictionary overload: MyFB passes null as formData, which would be ambiguous otherwise.
        // Posting to /me/objects/ makes an object and answers its new id; other calls answer empty lists.
        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null,
            IDictionary<string, string> formData = null)
        {
            string answer = "{\"data\":[]}";
            if (method == HttpMethod.POST && query.StartsWith("/me/objects/"))
            {
                answer = "{\"id\":\"" + (++lastObjectId) + "\"}";
                Report("fb: object made " + lastObjectId);
            }
            if (callback != null) callback(new Result { RawResult = answer });
        }

        public static class Canvas
        {
            // Billing: there is no payment here, so every order comes back unpaid.
            public static void Pay(string product, string action = "purchaseitem", int quantity = 1, int? quantityMin = null,
                int? quantityMax = null, string requestId = null, string pricepointId = null, string testCurrency = null,
                FacebookDelegate<IPayResult> callback = null)
            {
                Report("fb: pay refused " + product);
                if (callback != null)
                    callback(new Result { Error = "Payment not completed", Cancelled = true,
                        RawResult = "{\"error_code\":1383010,\"error_message\":\"Payment not completed\"}" });
            }
        }

        static void Report(string line)
        {
            if (EngineHost.Report != null) EngineHost.Report(line);
        }
    }
}
