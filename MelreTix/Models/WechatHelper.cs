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
using System.Threading.Tasks;
using MelreTix.Models.Json;
using Newtonsoft.Json;
using System.Web;

namespace MelreTix.Models
{
	internal class WechatHelper
	{
        public const string LoginUrl = "https://open.weixin.qq.com/connect/qrconnect?appid={0}&redirect_uri={1}&response_type=code&scope=snsapi_login&state=STATE#wechat_redirect";
        public const string LoginAUTHUrl = "https://api.weixin.qq.com/sns/oauth2/access_token?grant_type=authorization_code&appid={0}&secret={1}&code={2}";
        public const string LoginRedirectUrl = "https://www.vendorapps.example";
        public const string LoginSuccessUrl = "https://www.vendorapps.example";
        public const string PayUrl = "https://pay.camoryapps.example/appPay/api/weixin/order/getQrCode";

        // 公众号登录接口
        public const string OfficialAccountTicketUrl = "https://pay.camoryapps.example/appPay/wx/officialAccount/ticket";
        
        // 轮询扫码状态返回openId
        public const string OfficialAccountScanStatusUrl = "https://pay.camoryapps.example/appPay/wx/officialAccount/scanStatus";

        // 根据ticket获取登录二维码
        public const string OfficialAccountLoginUrl = "https://mp.weixin.qq.com/cgi-bin/showqrcode?ticket={0}";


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
                        return jsonObj["openid"]?.ToString();
                    }
				}
				else
				{
                    PayManager.RaiseReportExcetionEvent(ex);
				}
			}
			return null;
		}

        public static Task<string> GetOfficialAccountTicket(OfficialAccountInfo ticketInfo)
        {
            return Task.Run(() =>
            {
                var jsonInfo = JsonConvert.SerializeObject(ticketInfo);
                using (var client = new HttpWebClient())
                {
                    if (client.Post(OfficialAccountTicketUrl, jsonInfo, out string result, out Exception ex))
                    {
                        // 判断 result 返回成功或失败
                        if (LantanexHelper.IsResultOK(result))
                        {
                            return JObject.Parse(result)["msg"].ToString();
                        }
                        else
                        {
                            ex = new Exception(string.Join(
                                Environment.NewLine, new string[] { "获取公众号扫码ticket", OfficialAccountTicketUrl, jsonInfo, result }));
                        }
                    }
                    PayManager.RaiseReportExcetionEvent(ex);
                }
                return null;
            });
        }

        public static Task<LoginStatus> GetOfficialAccountScanStatus(OfficialAccountInfo ticketInfo)
        {
            return Task.Run(() =>
            {
                var jsonInfo = JsonConvert.SerializeObject(ticketInfo);
                using (var client = new HttpWebClient())
                {
                    if (client.Post(OfficialAccountScanStatusUrl, jsonInfo, out string result, out Exception ex))
                    {
                        Console.WriteLine(DateTime.Now.ToString() + result);
                        // 判断 result 返回成功或失败
                        if (LantanexHelper.IsResultOK(result))
                        {
                            string openId = JObject.Parse(result)["data"]?["openid"]?.ToString();
                            if (!string.IsNullOrWhiteSpace(openId))
                            {
                                PayManager.CurrentUser.UserID = openId;
                                LantanexHelper.SaveLoginInfo();
                                return LoginStatus.Success;
                            }
                            else
                            {
                                return LoginStatus.Waiting;
                            }
                        }
                        else
                        {
                            Console.WriteLine("二维码已过期");
                            return LoginStatus.Fail;
                        }
                    }
                    PayManager.RaiseReportExcetionEvent(ex);
                    return LoginStatus.Fail;
                }
            });

        }
	}
}
