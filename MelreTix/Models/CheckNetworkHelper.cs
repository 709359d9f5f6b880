namespace MelreTix.Models
{
    using System.Runtime.InteropServices;

    public class CheckNetworkHelper
    {

        /// <summary>
        /// 获取本地网络连接状态
        /// </summary>
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(ref int Description, int ReservedValue);
        public static bool IsConnectInternet()
        {
            int connectionDescription = 0;
            return InternetGetConnectedState(ref connectionDescription, 0);
        }
    }
}
