namespace MelreTix.ViewModels
{
    using GalaSoft.MvvmLight;
    using GalaSoft.MvvmLight.Command;
    using Torlavex.AppBase;
    using Torlavex.AppBase.Account;
    using System.Windows;

    /// <summary>
    /// 用户个人中心
    /// </summary>
    public class NewUserInfoViewModel : ViewModelBase
    {
        public RelayCommand OpenVipCommand { get; set; }
        public RelayCommand RefershCommand { get; set; }
        public RelayCommand LogoutCommand { get; set; }
        public RelayCommand LoginCommand { get; set; }

        public RelayCommand TrialVipCommand { get; set; }
        public NewUserInfoViewModel()
        {
            OpenVipCommand = new RelayCommand(OpenVipExecute, false);
            RefershCommand = new RelayCommand(RefershExecute, false);
            LogoutCommand = new RelayCommand(LogoutExecute, false);
            LoginCommand = new RelayCommand(LoginExecute, false);
            TrialVipCommand = new RelayCommand(TrialVipExecute, false);
        }
        private void OpenVipExecute()
        {
            AppManager.Current.Payment.OpenGoodsWindow(Application.Current.MainWindow, null);
        }
        private void RefershExecute()
        {
            AppManager.Current.Account.UpdateUserAsync();
        }
        private void LogoutExecute()
        {
            AppManager.Current.Account.LogoutAsync();
        }
        private void LoginExecute()
        {
            AppManager.Current.Account.LoginAsync(null);
        }
        private void TrialVipExecute()
        {
            TrialCodeAccountEx.OpenActivateTrialVipWindow(AppManager.Current.Account, null);
        }
    }
}
