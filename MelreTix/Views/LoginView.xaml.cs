/*
 * Login window that the user can drag with the left mouse button. The user picks WeChat or Alipay;
 * the browser shows that provider's login page, and when it reaches the provider's success address
 * the user id goes with the login way into PayManager.CurrentUser, is saved, and the window closes
 * with true.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Navigation;
using MelreTix.Models;
using RalreVo;

namespace MelreTix.Views
{
    public partial class LoginView : Window
    {
        private LoginWay _loginWay;

        public LoginView()
        {
            InitializeComponent();
        }

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
            // OnMouseDown fires for every button, so this check limits DragMove to the left one.
            if (e.LeftButton == MouseButtonState.Pressed)
                DragMove();
        }

        private void Wechat_Click(object sender, RoutedEventArgs e)
        {
            _loginWay = LoginWay.Wechat;
            browser.Navigate(string.Format(WechatHelper.LoginUrl, CommonHelper.CurrentPackage.WechatAppID, Uri.EscapeDataString(WechatHelper.LoginRedirectUrl)));
        }

        private void Alipay_Click(object sender, RoutedEventArgs e)
        {
            _loginWay = LoginWay.Alipay;
            browser.Navigate(string.Format(AlipayHelper.LoginUrl, CommonHelper.CurrentPackage.AlipayAppID, Uri.EscapeDataString(AlipayHelper.LoginRedirectUrl)));
        }

        private async void Browser_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            var successUrl = _loginWay == LoginWay.Wechat ? WechatHelper.LoginSuccessUrl : AlipayHelper.LoginSuccessUrl;
            if (e.Uri == null || !e.Uri.AbsoluteUri.StartsWith(successUrl, StringComparison.OrdinalIgnoreCase))
                return;

            e.Cancel = true;
            var loginWay = _loginWay;
            var uri = e.Uri;
            var userId = await Task.Run(() => loginWay == LoginWay.Wechat ? WechatHelper.GetUserID(uri) : AlipayHelper.GetUserID(uri));
            if (string.IsNullOrWhiteSpace(userId))
                return;

            PayManager.CurrentUser.UserID = userId;
            PayManager.CurrentUser.LoginWay = loginWay;
            LantanexHelper.SaveLoginInfo();
            DialogResult = true;
        }
    }
}
