/*
 * Static helpers for calling remote interfaces: Unix-second timestamps, lowercase hex MD5 digests
 * of UTF-8 text, and blocking UTF-8 string downloads.
 */
using System;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace Bussiness.Interface
{
    public class BaseInterface
    {
        public static Int64 ConvertDateTimeInt(DateTime time)
        {
            // An Unspecified or Local time is read as local time before conversion to UTC seconds.
            return new DateTimeOffset(time).ToUnixTimeSeconds();
        }

        public static string md5(string text)
        {
            byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(text));
            // Bytes AB 01 print as "AB-01", then become "ab01"; a digest is always 32 characters.
            return BitConverter.ToString(hash).Replace("-", "").ToLower();
        }

        public static string RequestContent(string url)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                // Blocks until the whole response is read; HTTP failures surface as WebException.
                return client.DownloadString(url);
            }
        }
    }
}
