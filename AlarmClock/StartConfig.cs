using Torlavex.Models.App;

namespace AlarmClock
{
    /// <summary>
    /// The build's settings, AccountConfig's in MelreTix, held here until MelreTix is in the build.
    /// </summary>
    internal static class StartConfig
    {
        public static readonly PublishPlatform PackageChannel = PublishPlatform.LenovoStore;
        public const string AuthKey = "YOUR_AUTH_KEY";
        public const string PackageName = "windows.torlavex.textvoiceconvert";
        public const long LenovoMchId = 0;
        public const long LenovoAppId = 0;
        public const string LenovoPrivateKey = "";
    }
}
