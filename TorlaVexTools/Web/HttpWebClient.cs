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
            try
            {
                Headers[HttpRequestHeader.ContentType] = "application/json";
                result = UploadString(url, "POST", body);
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

        /// <summary>
        /// True when a response body arrived, else false with the error in ex.
        /// </summary>
        public bool Get(string url, out string result, out Exception ex)
        {
            try
            {
                result = DownloadString(url);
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
