using System.IO;
using System.Windows;
using System.Windows.Interop;
using AlarmClock.AnalysisReport;
using MelreTix;
using MelreTix.Config;
using MelreTix.Models;
using MelreTix.Views;
using RalreVo;
using RalreVo.Models;
using Torlavex.AppBase;
using Torlavex.AppBase.Account;
using Torlavex.Common.TorlavexDev;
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

            var channel = ToPackageChannel(AccountConfig.PackageChannel);
            CommonHelper.Initialize("AlarmClock", channel);
            SetUpAppManager();
            SetUpPayManager(channel);

            // The shared dialogs take the main window as their owner, which needs a handle before it shows.
            var window = new MainWindow();
            MainWindow = window;
            new WindowInteropHelper(window).EnsureHandle();

            if (!await CommonHelper.IsAgreePotocolAndPolicy())
            {
                Shutdown();
                return;
            }
            if (AccountConfig.PackageChannel == PublishPlatform.LenovoStore)
            {
                _ = AppManager.Current.Account.TryAutoLoginWithCacheOrLenovoDeviceAsync();
            }
            else if (AccountConfig.PackageChannel == PublishPlatform.MicrosoftStore)
            {
                _ = AppManager.Current.Account.LoginByCacheAsync();
            }
            window.Show();
            StartupDiscountView.ShowIfNeeded();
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
            app.AppInfo.Platform = AccountConfig.PackageChannel;
            app.ServerAppConfig.Address = "https://pay.vendorapps.example/";
            app.ServerAppConfig.AuthKey = AccountConfig.AuthKey;
            app.ServerAppConfig.PackageName = AccountConfig.PackageName;
            app.Analysis.StoreFile = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "AlarmClock", "analytics.jsonl");
            app.Payment.RegisterGoodsWindow(() => new NewBuyVipView());

            switch (AccountConfig.PackageChannel)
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
                        options.ApiConfig.AppId = AccountConfig.lenovoAppId;
                        options.ApiConfig.MchId = AccountConfig.lenovoMchId;
                        options.ApiConfig.PrivateKey = AccountConfig.lenovoPrivateKey;
                    };
                    app.Account.RegisterLenovoDeviceAccount(lenovo);
                    app.Account.RegisterLenovoAccount(lenovo);
                    app.Account.UseLenovoDeviceAccount();
                    app.Account.EnableUsingLenovoDeviceVipInfo();
                    // The code names no Lenovo store address: the rating opens the package's official page.
                    app.RegisterLenovoStoreRating(options => options.Url = CommonHelper.CurrentPackage.OfficialUrl);
                    break;
            }
            if (AccountConfig.PackageChannel != PublishPlatform.MicrosoftStore)
            {
                app.Payment.RegisterWindowPay(PayType.微信, new LantanexPay());
                app.Payment.SetGoodsSourceFromPayType(PayType.微信);
            }
        }

        private static void SetUpPayManager(PackageChannel channel)
        {
            PayManager.InitializeDefaultUIActions();
            PayManager.ShowBuyVipAction = () => _ = PayManager.ShowBuyVipAsync(false);
            PayManager.CancelAccountFunc = () =>
            {
                if (new CancelAccountView().ShowDialog() != true)
                    return false;
                LantanexHelper.CancelAccount();
                return true;
            };
            PayManager.ReportPayResult += result => AnalysisReportHelper.Report_OpenVIP();
            PayManager.ReportExcetion += exception => Logger.Error(exception);

            LantanexHelper.ReadLoginInfo();
            if (channel == PackageChannel.MicrosoftStore)
                PayManager.CurrentUser.LoginWay = LoginWay.Microsoft;
        }
    }
}
