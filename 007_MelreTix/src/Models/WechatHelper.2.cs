using RalreVo;
using MelreTix.Models.Json;
using TorlaVexTools.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;
using System.Web;

namespace MelreTix.Models
{
    internal static class WechatHelper
    {
        //正式环境
        public const string LoginUrl = "https://open.weixin.qq.com/connect/qrconnect?" +
            "appid={0}&redirect_uri={1}&response_type=code&scope=snsapi_login&state=STATE#wechat_redirect";
        public const string LoginAUTHUrl = "https://api.weixin.qq.com/sns/oauth2/access_token?" +
            "grant_type=authorization_code&appid={0}&secret={1}&code={2}";
        public const string LoginRedirectUrl = "https://www.camoryapps.example";
        public const string LoginSuccessUrl = "https://www.camoryapps.example";
        public const string PayUrl = "https://pay.camoryapps.example/appPay/api/weixin/order/getQrCode";

        // 公众号登录接口
        public const string OfficialAccountTicketUrl = "http://192.168.0.96:8099/appPay/wx/officialAccount/ticket";
        
        // 轮询扫码状态返回openId
        public const string OfficialAccountScanStatusUrl = "http://192.168.0.96:8099/appPay/wx/officialAccount/scanStatus";

        // 根据ticket获取登录二维码
        public const string OfficialAccountLoginUrl = "https://mp.weixin.qq.com/cgi-bin/showqrcode?ticket={0}";

        public static string GetUserID(Uri uri)
        {
            var code = HttpUtility.ParseQueryString(uri.Query).Get("code");
            if (!string.IsNullOrWhiteSpace(code))
            {
                var url = string.Format(LoginAUTHUrl, CommonHelper.CurrentPackage.WechatAppID, CommonHelper.CurrentPackage.WechatAuthKey, code);
                using (var client = new HttpWebClient())
                {
                    if (client.Get(url, out string result, out Exception ex))
                    {
                        return JObject.Parse(result)?["openid"]?.ToString();
                    }
                    PayManager.ReportExcetionAction?.Invoke(ex);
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
                    PayManager.ReportExcetionAction?.Invoke(ex);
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
                    PayManager.ReportExcetionAction?.Invoke(ex);
                    return LoginStatus.Fail;
                }
            });

        }
    }
}
