using System.IO;
using System.Windows;
using System.Windows.Interop;
using RalreVo;
using RalreVo.Models;
using Torlavex.AppBase;
using Torlavex.AppBase.Account;
using Torlavex.Models.App;

namespace AlarmClock
{
    public partial class App : Application
    {
        /// <summary>
        /// The launcher starts the program with the argument "autostart"; the start is the same either way.
        /// </summary>
        protected override async void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            CommonHelper.Initialize("AlarmClock", ToPackageChannel(StartConfig.PackageChannel));
            SetUpAppManager();

            // The shared dialogs take the main window as their owner, which needs a handle before it shows.
            var window = new MainWindow();
            MainWindow = window;
            new WindowInteropHelper(window).EnsureHandle();

            if (!await CommonHelper.IsAgreePotocolAndPolicy())
            {
                Shutdown();
                return;
            }
            if (StartConfig.PackageChannel == PublishPlatform.LenovoStore)
            {
                _ = AppManager.Current.Account.TryAutoLoginWithCacheOrLenovoDeviceAsync();
            }
            window.Show();
        }

        private static PackageChannel ToPackageChannel(PublishPlatform platform)
        {
            switch (platform)
            {
                case PublishPlatform.LenovoStore:
                    return PackageChannel.Lenovo;
                case PublishPlatform.MicrosoftStore:
                    return PackageChannel.MicrosoftStore;
                default:
                    return PackageChannel.Official;
            }
        }

        private static void SetUpAppManager()
        {
            var app = AppManager.Current;
            app.AppInfo.Platform = StartConfig.PackageChannel;
            app.ServerAppConfig.Address = "https://pay.vendorapps.example/";
            app.ServerAppConfig.AuthKey = StartConfig.AuthKey;
            app.ServerAppConfig.PackageName = StartConfig.PackageName;
            app.Analysis.StoreFile = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "AlarmClock", "analytics.jsonl");

            switch (StartConfig.PackageChannel)
            {
                case PublishPlatform.MicrosoftStore:
                    app.Account.RegisterMicrosoftAccount();
                    app.Account.UseMicrosoftAccount();
                    app.Payment.RegisterMicrosoftPay();
                    app.RegisterMicrosoftStoreRating(options => options.Url = "ms-windows-store://review/?productid=" + CommonHelper.CurrentPackage.MSProductID);
                    break;
                case PublishPlatform.LenovoStore:
                    InitFunction<LenovoAccountOptions> lenovo = options =>
                    {
                        options.ApiConfig.AppId = StartConfig.LenovoAppId;
                        options.ApiConfig.MchId = StartConfig.LenovoMchId;
                        options.ApiConfig.PrivateKey = StartConfig.LenovoPrivateKey;
                    };
                    app.Account.RegisterLenovoDeviceAccount(lenovo);
                    app.Account.RegisterLenovoAccount(lenovo);
                    app.Account.UseLenovoDeviceAccount();
                    app.Account.EnableUsingLenovoDeviceVipInfo();
                    // The code names no Lenovo store address: the rating opens the package's official page.
                    app.RegisterLenovoStoreRating(options => options.Url = CommonHelper.CurrentPackage.OfficialUrl);
                    break;
            }
        }
    }
}
