/*
 * Hooks this window to the shared CountdownHelper tick so the two TenPreferential elements appear
 * during the discount period and hide when the countdown ends.
 */
using MelreTix.Utils;
using System;
using System.Windows;

namespace MelreTix.Views
{
    public partial class BegPurchaseView : Window
    {
        public BegPurchaseView()
        {
            InitializeComponent();

            // Each tick checks isEnded before isPreferential, so an ended countdown always hides
            // them. The plain-price branch changes nothing, and remainTime goes unused.
            Action<bool, bool, TimeSpan> onCountdown = (isPreferential, isEnded, remainTime) =>
            {
                //需要返回UI所在线程修改UI属性
                if (isEnded)
                {
                    //倒计时结束
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        TenPreferential.Visibility = Visibility.Hidden;
                        TenPreferential1.Visibility = Visibility.Hidden;
                    });
                }
                else if (isPreferential)
                {
                    //优惠期
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        TenPreferential.Visibility = Visibility.Visible;
                        TenPreferential1.Visibility = Visibility.Visible;
                    });
                }
                else
                {
                    //原价期
                }
            };
            CountdownHelper.CountdownTask += onCountdown;
            // A closed window leaves the shared countdown.
            Closed += (s, e) => CountdownHelper.CountdownTask -= onCountdown;
        }
    }
}
