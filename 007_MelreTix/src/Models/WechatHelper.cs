/*
 * GetUserID takes the redirect URI reached after WeChat QR login. It exchanges the URI's code
 * parameter at the OAuth access-token endpoint, using the package's app id and key, and returns
 * the openid from the reply, or null. Transport failures are reported through PayManager.
 */
using RalreVo;
using Newtonsoft.Json.Linq;
using TorlaVexTools.Web;
using System;
using System.Collections.Specialized;
using System.Web;

namespace MelreTix.Models
{
	internal class WechatHelper
	{
        public const string LoginUrl = "https://open.weixin.qq.com/connect/qrconnect?appid={0}&redirect_uri={1}&response_type=code&scope=snsapi_login&state=STATE#wechat_redirect";
        public const string LoginAUTHUrl = "https://api.weixin.qq.com/sns/oauth2/access_token?grant_type=authorization_code&appid={0}&secret={1}&code={2}";
        public const string LoginRedirectUrl = "https://www.vendorapps.example";
        public const string LoginSuccessUrl = "https://www.vendorapps.example";

		public static string GetUserID(Uri uri)
		{
			NameValueCollection nameValues = HttpUtility.ParseQueryString(uri.Query);
			string authCode = nameValues.Get("code");
			// Without a code query parameter, no request is sent and the result is null.
			if (!string.IsNullOrWhiteSpace(authCode))
			{
				var url = string.Format(LoginAUTHUrl, CommonHelper.CurrentPackage.WechatAppID, CommonHelper.CurrentPackage.WechatAuthKey, authCode);

				using var webClient = new HttpWebClient();
				if (webClient.Get(url, out string result, out Exception ex))
				{
                    var jsonObj = JObject.Parse(result);
                    // A successful Get whose JSON has no openid, such as an error reply, also
                    // yields null, and no exception is raised for it.
                    if (jsonObj.ContainsKey("openid"))
                    {
                        return JObject.Parse(result)["openid"]?.ToString();
                    }
				}
				else
				{
                    PayManager.RaiseReportExcetionEvent(ex);
				}
			}
			return null;
		}
	}
}
