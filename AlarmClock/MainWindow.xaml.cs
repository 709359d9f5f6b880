using System.Windows;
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

        private void ContactUs_Click(object sender, RoutedEventArgs e) => CommonHelper.ShowContactUsView();

        private void Complaint_Click(object sender, RoutedEventArgs e) => CommonHelper.ShowComplaintView();

        private void Rating_Click(object sender, RoutedEventArgs e) => AppManager.Current.OpenRatingWindow();
    }
}
