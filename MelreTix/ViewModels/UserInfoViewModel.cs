namespace MelreTix.ViewModels
{
    using RalreVo;
    using MelreTix.Models;
    using TorlaVexTools.Mvvm;
    using System.Collections.Generic;

    /// <summary>
    /// 用户个人中心
    /// </summary>
    public class UserInfoViewModel : ViewModelBase
    {
        public UserInfoViewModel()
        {
            CloseCommand = new RelayCommand(Close);
            LogOutCommand = new RelayCommand(LogOut);
            BuyVipCommand = new RelayCommand(BuyVip);
            CancelAccountCommand = new RelayCommand(CancelAccount);
            ContactUsCommand = new RelayCommand(ShowContactUsView);
        }
        public RelayCommand CloseCommand { get; }
        public RelayCommand LogOutCommand { get; }
        public RelayCommand BuyVipCommand { get; }
        public RelayCommand CancelAccountCommand { get; }
        public RelayCommand ContactUsCommand { get; }
        public bool LoginWayIsMicrosoft { get => PayManager.CurrentUser.LoginWay == LoginWay.Microsoft; }
        public bool LoginWayIsWechat { get => PayManager.CurrentUser.LoginWay == LoginWay.Wechat; }
        public bool LoginWayIsAlipay { get => PayManager.CurrentUser.LoginWay == LoginWay.Alipay; }
        public bool LoginWayIsMicrosoftOrLenovoLY { get => PayManager.CurrentUser.LoginWay == LoginWay.Microsoft || PayManager.CurrentUser.LoginWay == LoginWay.LenovoLY; }

        private void LogOut()
        {
            PayManager.LogoutUserInfo();
            this.CloseAction?.Invoke(false);
        }

        private void BuyVip()
        {
            this.CloseAction?.Invoke(true);

            // 打开购买界面
            PayManager.ShowBuyVipAction?.Invoke();
        }

        private void Close()
        {
            var arg = new List<KeyValuePair<string, object>>();
            arg.Add(new KeyValuePair<string, object>("IsLogin", true));
            this.CloseAction?.Invoke(false);
        }
        private void ShowContactUsView()
        {
            CommonHelper.ShowContactUsView();
        }
        private void CancelAccount()
        {
            if (PayManager.CancelAccountFunc != null)
            {
                if (PayManager.CancelAccountFunc.Invoke())
                    LogOut();
            }
        }
    }

}
