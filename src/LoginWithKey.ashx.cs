/*
 * Handles a key-checked login request: when the supplied key matches the configured api_key, it
 * hashes the username, a fresh GUID, the current time and loginkey, sends these to the remote
 * login page at loginurl, and writes back the GUID if that page answers "0", otherwise the page's
 * own reply.
 */
using System.Web;
using Bussiness.Interface;
using System;
using System.Configuration;

namespace LoginNew
{
    public class LoginWithKey : IHttpHandler
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            #region Action
            string username = HttpUtility.UrlDecode(context.Request["username"]);
            string guid_user = Guid.NewGuid().ToString();
            string key = HttpUtility.UrlDecode(context.Request["key"]);
            string loginKey = HttpUtility.UrlDecode(context.Request["loginkey"]);
            string loginurl = HttpUtility.UrlDecode(context.Request["loginurl"]);
            if (KeysEqual(key, ConfigurationManager.AppSettings["api_key"]))
            {
                Int64 Date_Time_Int = BaseInterface.ConvertDateTimeInt(DateTime.Now);
                // loginKey enters the MD5 but is not sent in the content below.
                string md5 = BaseInterface.md5(username + guid_user + Date_Time_Int.ToString() + loginKey);
                string result = BaseInterface.RequestContent(loginurl + "/DangNhapSolrira.aspx?content=" + HttpUtility.UrlEncode(username + "|" + guid_user + "|" + Date_Time_Int.ToString() + "|" + md5));
                if (result == "0") context.Response.Write(guid_user);
                else context.Response.Write(result);
            }
            else
                context.Response.Write("Failed By Permission, ReCheck Your Config Apikey");
            #endregion
        }

        private static bool KeysEqual(string a, string b)
        {
            // Two nulls count as equal; a single null never matches.
            if (a == null || b == null) return a == b;
            // Every character XOR is OR-ed into diff without stopping early; "abc" vs "abd" gives
            // diff 7, so false.
            int diff = a.Length ^ b.Length;
            for (int i = 0; i < a.Length && i < b.Length; i++)
                diff |= a[i] ^ b[i];
            return diff == 0;
        }

        public bool IsReusable
        {
            get
            {
                // ASP.NET therefore creates a new handler for each request.
                return false;
            }
        }
    }
}
