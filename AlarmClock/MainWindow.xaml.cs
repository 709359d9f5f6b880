using System.Windows;
using AlarmClock.AnalysisReport;
using MelreTix;
using MelreTix.Views;
using RalreVo;
using Torlavex.AppBase;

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
    }
}
