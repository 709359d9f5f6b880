using System.Windows;
using System.Windows.Controls;
using Torlavex.Server;
using Torlavex.Server.Models;

namespace Torlavex.AppBase.Account
{
    public static class TrialCodeAccountEx
    {
        /// <summary>
        /// A small window where the user enters a trial VIP code. The account server checks the code for the
        /// logged-in user; on success the user is updated and the window closes.
        /// </summary>
        public static void OpenActivateTrialVipWindow(this IAccountManager accountManager, Window owner)
        {
            var codeBox = new TextBox { Margin = new Thickness(0, 8, 0, 8) };
            var message = new TextBlock { TextWrapping = TextWrapping.Wrap };
            var activate = new Button { Content = "激活", Width = 90, HorizontalAlignment = HorizontalAlignment.Right };
            var panel = new StackPanel { Margin = new Thickness(16) };
            panel.Children.Add(new TextBlock { Text = "请输入试用会员码" });
            panel.Children.Add(codeBox);
            panel.Children.Add(message);
            panel.Children.Add(activate);
            var window = new Window
            {
                Title = "试用会员",
                Width = 320,
                SizeToContent = SizeToContent.Height,
                ResizeMode = ResizeMode.NoResize,
                WindowStartupLocation = owner == null ? WindowStartupLocation.CenterScreen : WindowStartupLocation.CenterOwner,
                Owner = owner,
                Content = panel
            };

            activate.Click += async (sender, e) =>
            {
                if (!accountManager.IsLogin)
                {
                    message.Text = "请先登录";
                    return;
                }
                if (string.IsNullOrWhiteSpace(codeBox.Text))
                {
                    return;
                }
                activate.IsEnabled = false;
                var result = await ServerApiHelper.ActivateTrialVipAsync(new ActivateTrialVipParams
                {
                    AccessToken = accountManager.User.Token,
                    TrialCode = codeBox.Text.Trim()
                }, AppManager.Current.ServerAppConfig);
                activate.IsEnabled = true;
                if (!result.IsOk)
                {
                    message.Text = result.Message ?? "激活失败";
                    return;
                }
                await accountManager.UpdateUserAsync();
                window.Close();
            };
            window.ShowDialog();
        }
    }
}
