/*
 * Close-retention dialog that collapses its countdown element on the WholeSaleMdm platform and
 * shows it on every other one. The platform is read from AppManager's current app info.
 */
using Torlavex.AppBase;
using Torlavex.Models.App;
using TorlaVexTools.Web;
using System.Windows;

namespace MelreTix.Views
{
    /// <summary>
    /// 关闭挽留弹窗
    /// </summary>
    public partial class CloseRetentionView : Window
    {
        public CloseRetentionView()
        {
            InitializeComponent();

            #region 平台特殊处理
            var appInfo = AppManager.Current.AppInfo;
            // Decided once in the constructor, so the visibility is fixed for the life of this
            // window.
            switch (appInfo.Platform)
            {
                // 该平台需要去掉倒计时
                case PublishPlatform.WholeSaleMdm:
                    CountDown.Visibility = Visibility.Collapsed;
                    break;
                default:
                    CountDown.Visibility = Visibility.Visible;
                    break;
            }
            #endregion
        }
    }
}
