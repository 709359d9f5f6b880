/*
 * Holds the Alipay authorization addresses and reads the user ID returned after login.
 */
using System;
using System.Web;

namespace MelreTix.Models
{
    public class AlipayHelper
    {
        // 配置
        public const string LoginUrl = "https://openauth.alipay.com/oauth2/publicAppAuthorize.htm?app_id={0}&scope=auth_base&redirect_uri={1}";
        public const string LoginRedirectUrl = "https://pay.payservice.example/appPay/api/authorize/callback/alipay";
        public const string LoginSuccessUrl = "https://pay.payservice.example/?userId=";
        public const string PayUrl = "https://pay.camoryapps.example/appPay/api/alipay/order/getQrCode";

        /// <summary>
        /// Returns the userId query value from the URI, for example one starting with
        /// LoginSuccessUrl. Returns null when that parameter is absent.
        /// </summary>
        public static string GetUserID(Uri uri)
        {
            var queryParams = HttpUtility.ParseQueryString(uri.Query);
            return queryParams["userId"];
        }

    }
}
