/*
 * Sets up the membership purchase window: it finds the plan list's ScrollViewer, measures one plan
 * item, and replaces wheel scrolling with fixed half-item steps. It also shows the countdown only
 * off macOS and lets a left-button press drag the window.
 */
using QRCoder;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using Torlavex.AppBase;
using Torlavex.UI;
using Windows.UI.Core;
using Torlavex.AppBase.Account;
using TorlaVexTools;

namespace MelreTix.Views
{
    /// <summary>
    /// NewBuyVipView.xaml 的交互逻辑
    /// </summary>
    public partial class NewBuyVipView : Window
    {
        /// <summary>
        /// Height of one plan item including vertical margins; each wheel notch scrolls half of it.
        /// </summary>
        private double ItemHeight = 112;

        /// <summary>
        /// If this stays null, no wheel handler is attached and the list keeps its default
        /// scrolling.
        /// </summary>
        private ScrollViewer _listScrollViewer;

        public NewBuyVipView()
        {
            InitializeComponent();

            // 初始化滚动控制器关联
            // The list's template is applied here, so that its ScrollViewer exists before the window loads.
            PlanListBox.ApplyTemplate();
            _listScrollViewer = FindVisualChild<ScrollViewer>(PlanListBox);
            if (_listScrollViewer != null)
            {
                // 禁用平滑滚动，禁用默认滚动行为
                _listScrollViewer.PanningMode = PanningMode.VerticalOnly;
                _listScrollViewer.IsDeferredScrollingEnabled = true;

                // 计算容器高度（根据实际模板设置）
                var itemContainer = PlanListBox.ItemContainerGenerator.ContainerFromIndex(0) as FrameworkElement;
                // When index 0 has no container, the null propagates and 112 is kept; e.g. 100 + 6
                // + 6 = 112.
                ItemHeight = itemContainer?.ActualHeight + itemContainer?.Margin.Top + itemContainer?.Margin.Bottom ?? 112;


                // 添加滚轮事件监听
                PlanListBox.PreviewMouseWheel += (s, e) =>
                {
                    // 处理滚动逻辑
                    HandleCustomScrolling(e.Delta);
                    // Marking the event handled stops the list's own wheel scrolling, so only the
                    // half-item step applies.
                    e.Handled = true; // 阻止系统默认的滚动行为
                };
            }
            if (AppManager.Current.AppInfo.Platform == Torlavex.Models.App.PublishPlatform.MacOS_x64)
            {
                CountDown.Visibility = Visibility.Collapsed;
            }
            else
            {
                CountDown.Visibility = Visibility.Visible;
            }
        }

        private void HandleCustomScrolling(int delta)
        {
            if (_listScrollViewer == null) return;

            // 计算滚动方向
            int direction = delta > 0 ? 1 : -1;

            // 计算新滚动位置（包含边界保护）
            double newPosition = _listScrollViewer.VerticalOffset - (direction * ItemHeight / 2.0);
            // Only the sign of delta counts. E.g. offset 300, ItemHeight 112, delta -120 gives
            // 356, then clamped to 0..ScrollableHeight.
            newPosition = Math.Max(0, Math.Min(newPosition, _listScrollViewer.ScrollableHeight));

            // 应用新位置
            _listScrollViewer.ScrollToVerticalOffset(newPosition);
        }

        // 辅助方法
        private static T FindVisualChild<T>(DependencyObject obj) where T : DependencyObject
        {
            // Depth-first search that checks each child before its descendants and returns the
            // first match, or null.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child is T result) return result;

                T descendant = FindVisualChild<T>(child);
                if (descendant != null) return descendant;
            }
            return null;
        }


        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // Lets the borderless window be moved while the left button is held.
            this.DragMove();
        }

    }
}
