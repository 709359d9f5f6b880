using System;
using System.Net;
using System.Text;

namespace TorlaVexTools.Web
{
    /// <summary>
    /// A WebClient whose Post and Get report, instead of throwing, whether a response body arrived.
    /// </summary>
    public class HttpWebClient : WebClient
    {
        public HttpWebClient()
        {
            Encoding = Encoding.UTF8;
        }

        /// <summary>
        /// Posts a JSON body. True when a response body arrived, else false with the error in ex.
        /// </summary>
        public bool Post(string url, string body, out string result, out Exception ex)
        {
            Headers[HttpRequestHeader.ContentType] = "application/json";
            return Request(() => UploadString(url, "POST", body), out result, out ex);
        }

        /// <summary>
        /// True when a response body arrived, else false with the error in ex.
        /// </summary>
        public bool Get(string url, out string result, out Exception ex)
        {
            return Request(() => DownloadString(url), out result, out ex);
        }

        private static bool Request(Func<string> request, out string result, out Exception ex)
        {
            try
            {
                result = request();
                ex = null;
                return true;
            }
            catch (Exception e)
            {
                result = null;
                ex = e;
                return false;
            }
        }
    }
}
