using System;
using System.Threading.Tasks;
using System.Windows;
using AlarmClock.AnalysisReport;
using MelreTix;
using MelreTix.Views;
using RalreVo;
using Torlavex.AppBase;
using Torlavex.AppBase.Account;
using Torlavex.Models.App;

namespace AlarmClock
{
    /// <summary>
    /// The host's part: one button for each entry point that the libraries offer.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A button that opens a VIP window names itself as the purchase's source.
        /// </summary>
        private static string AccessVip(string sourceName)
        {
            PayManager.SourceName = sourceName;
            AnalysisReportHelper.Report_AccessVip(sourceName);
            return sourceName;
        }

        private async void BuyVip_Click(object sender, RoutedEventArgs e)
        {
            AccessVip("MainWindow_BuyVip");
            await PayManager.ShowBuyVipAsync(true);
        }

        private void GoodsWindow_Click(object sender, RoutedEventArgs e)
        {
            AppManager.Current.Payment.OpenGoodsWindow(this, AccessVip("MainWindow_VipPlans"));
        }

        private async void UserInfo_Click(object sender, RoutedEventArgs e) => await PayManager.ShowUserInfoAsync();

        private void NewUserInfo_Click(object sender, RoutedEventArgs e) => new NewUserInfoView { Owner = this }.ShowDialog();

        private void ContactUs_Click(object sender, RoutedEventArgs e) => CommonHelper.ShowContactUsView();

        private void Complaint_Click(object sender, RoutedEventArgs e) => CommonHelper.ShowComplaintView();

        private void Rating_Click(object sender, RoutedEventArgs e) => AppManager.Current.OpenRatingWindow();

        /// <summary>
        /// Logs in with the Lenovo ID; the device's VIP is then given to that user.
        /// </summary>
        private async void LenovoId_Click(object sender, RoutedEventArgs e) => await ShowResultAsync(async () =>
            await AppManager.Current.Account.LoginWithAccountNameAsync(AccountType.LenovoId.ToString(), this)
                ? $"Logged in; VIP: {AppManager.Current.Account.User.IsVip}"
                : "Not logged in");

        private async void SyncDeviceVip_Click(object sender, RoutedEventArgs e) => await ShowResultAsync(async () =>
        {
            await AppManager.Current.Account.LenovoDeviceVipSyncToLenovoAccountAsync();
            return "The device's VIP is synced to the Lenovo account";
        });

        private async void VipSyncState_Click(object sender, RoutedEventArgs e) => await ShowResultAsync(async () =>
            await AppManager.Current.Account.QueryLenovoDeviceVipSyncStateAsync()
                ? "This device is bound to the Lenovo account"
                : "This device is not bound to the Lenovo account");

        /// <summary>
        /// Shows the job's result, or the message of the exception it throws.
        /// </summary>
        private async Task ShowResultAsync(Func<Task<string>> job)
        {
            string message;
            try
            {
                message = await job();
            }
            catch (Exception exception)
            {
                message = exception.Message;
            }
            MessageBox.Show(this, message);
        }
    }
}
