/*
 * Shows a borderless, topmost popup near the bottom-right corner of the primary screen.
 * ShowIfNeeded is the entry point: it asks ShouldShowPopup, opens the window, reports an analytics
 * event and records the showing through StartupDiscountConfig. Only the "don't show again" button
 * also reports and records a choice before closing.
 */
using System.Windows;
using System.Windows.Controls;
using MelreTix.Models;
using System.Windows.Forms;
using AlarmClock.AnalysisReport;

namespace MelreTix.Views
{
    public partial class StartupDiscountView : Window
    {
        public StartupDiscountView()
        {
            InitializeComponent();
            InitializeWindowPosition();
        }

        private void InitializeWindowPosition()
        {
            // 设置窗口位置到右下方
            var screen = System.Windows.Forms.Screen.PrimaryScreen;
            var workingArea = screen.WorkingArea;
            
            // With the XAML size of 360×240 and a working area of 1920×1040, Left = 1920 − 360 +
            // 50 = 1610 and Top = 1040 − 240 + 50 = 850, so the window reaches 50 past the right
            // and bottom edges of the working area.
            this.Left = workingArea.Right - this.Width+50;
            this.Top = workingArea.Bottom - this.Height+50;
            
            // 设置窗口样式为无边框
            this.WindowStyle = WindowStyle.None;
            this.AllowsTransparency = true;
            this.Topmost = true;
            this.ShowInTaskbar = false;
        }

        public static bool ShouldShowPopup()
        {
            // 检查用户是否选择了不再显示
            if (StartupDiscountConfig.HasShownToday())
            {
                return false;
            }

            return true;
        }

        public static void ShowIfNeeded()
        {
            if (ShouldShowPopup())
            {
                var popup = new StartupDiscountView();
                popup.Show();
                AnalysisReportHelper.Report_RightLowPupWindow("Window_Show");
                // 记录今天已经显示过
                StartupDiscountConfig.RecordPopupShown();
            }
        }

        private void DontShowAgain_Click(object sender, RoutedEventArgs e)
        {
            AnalysisReportHelper.Report_RightLowPupWindow("Window_NoShow");
            // 记录用户选择了不再显示
            StartupDiscountConfig.RecordUserChoice(dontShowAgain: true);

            this.Close();
        }

        private void ClaimCoupon_Click(object sender, RoutedEventArgs e)
        {
            // Closes without reporting or recording anything.
            this.Close();
        }
    }
}
