/*
 * Holds shared static merchant settings and a signing key, builds payment, refund and token
 * request addresses by appending fixed paths to one base address, and declares entry points into a
 * native sign-in library. Login hands the native side a callback that receives a wide-string
 * token.
 */
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows;

namespace MelreTix.Models
{
    public class LyHelper
    {
        /// <summary>
        /// Each address property reads this field on every access, so changing it redirects all
        /// three endpoints. It must end with a slash, because the paths are appended without one.
        /// </summary>
        public static string DomainUrl = "https://cloud-rest.lenovomm.com/";
        public static string MchId = "YOUR_MERCHANT_ID";
        public static string AppId = "YOUR_APP_ID";

        public static string Key = "YOUR_PRIVATE_KEY";

        /// <summary>
        /// The Cdecl convention must match the native library. The delegate passed to login must
        /// stay referenced while native code may still call it, or it can be garbage-collected.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate bool LYSDKCallBack([MarshalAs(UnmanagedType.LPWStr)]string token);

        [DllImport("LYSDK.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "LYSDKLogin")]
        public static extern int LYSDKLogin([MarshalAs(UnmanagedType.LPWStr)] string msg, LYSDKCallBack lYSDKCall, bool isAutoLgoin = false);

        [DllImport("LYSDK.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "LYSDKLogout")]
        public static extern int LYSDKLogout();

        [DllImport("LYSDK.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "LYSDKGetToken")]
        public static extern int LYSDKGetToken();

        [DllImport("LYSDK.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "LYSDKGetLoginStatus")]
        public static extern int LYSDKGetLoginStatus();

        public static string CreatePaymentUrl
        {
            get { return DomainUrl + "cloud-intermodal-core/api/v1/pay/trade"; }
        }

        public static string RequestRefundUrl{ 
            get { return DomainUrl + "cloud-intermodal-core/api/v1/pay/refund"; }
        }

        public static string GetLenovoIDUrl
        {
            get { return DomainUrl + "cloud-intermodal-core/api/v1/oauth/token"; }
        }
    }
}
