/*
 * Maps the app's current package channel to a short order suffix. Any channel not listed gets
 * null, so callers must handle a missing suffix.
 */
using RalreVo;
using RalreVo.Models;

namespace MelreTix.Models
{
    class OrderHelper
    {

        public static string GetChannelSuffix()
        {
            // Each case returns a fixed code. Free, for example, yields "WH", and an unlisted
            // channel falls to the default and returns null.
            switch (CommonHelper.CurrentChannel)
            {
                case PackageChannel.Free:
                    return "WH";
                case PackageChannel.Plus:
                    return "WT";
                case PackageChannel.Pro:
                    return "WL";
                case PackageChannel.Beta:
                    return "WQ";
                case PackageChannel.Tieba:
                    return "WK";
                case PackageChannel.VIP:
                    return "WO";
                case PackageChannel.VPN:
                    return "WN";
                case PackageChannel.TencentVideo:
                    return "WLC";
                case PackageChannel.Ime:
                    return "WLL";
                default:
                    return null;
            }
        }
    }
}
