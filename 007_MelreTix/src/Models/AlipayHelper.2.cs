using System;
using System.Web;

namespace MelreTix.Models
{
    public static class AlipayHelper
    {
        //正式环境
        public const string LoginUrl = "https://openauth.alipay.com/oauth2/" +
            "publicAppAuthorize.htm?app_id={0}&scope=auth_base&redirect_uri={1}";
        public const string LoginRedirectUrl = "https://pay.camoryapps.example/appPay/api/authorize/callback/alipay";
        public const string LoginSuccessUrl = "https://pay.camoryapps.example/?userId=";
        public const string PayUrl = "https://pay.camoryapps.example/appPay/api/alipay/order/getQrCode";

        public static string GetUserID(Uri uri) =>
            HttpUtility.ParseQueryString(uri.Query).Get("userId");
    }
}
