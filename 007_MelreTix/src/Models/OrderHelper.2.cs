/*
 * Maps the current release channel to the short code used as an order suffix.
 */
using RalreVo;
using RalreVo.Models;

namespace MelreTix.Models
{
    static class OrderHelper
    {
        // <summary>
        // 获取预览版u标记
        // </summary>
        public static string GetChannelSuffix()
        {
            // Each listed channel has its own code, for example Stable gives WH and MSStore gives
            // WK; any channel not listed yields null.
            switch (CommonHelper.CurrentChannel)
            {
                case PackageChannel.Stable: return "WH";
                case PackageChannel.Beta: return "WT";
                case PackageChannel.BetaL: return "WL";
                case PackageChannel.Group: return "WQ";
                case PackageChannel.MSStore: return "WK";
                case PackageChannel.Wpa81: return "WO";
                case PackageChannel.Insider: return "WN";
                case PackageChannel.Inner: return "WLC";
                case PackageChannel.InnerL: return "WLL";
                default: return null;
            }
        }
    }
}
