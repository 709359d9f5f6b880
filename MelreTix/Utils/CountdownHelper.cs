namespace MelreTix.Utils
{
    using System;
    using System.Windows.Threading;

    public class CountdownHelper
    {
        public static DispatcherTimer CouponCountDownTimer;

        private static TimeSpan CountDownTimeSpan;

        public static event Action<bool, bool, TimeSpan> CountdownTask;

        private static bool HalfCondition;

        public static string FirstLaunchTime;

        static CountdownHelper() => CouponCountDownTimer = null;

        public static void StopTimer()
        {
            // 对话框显示中，不能关闭倒计时。影响对话框内显示
            if (CountdownTask == null)
                CouponCountDownTimer?.Stop();
            else
                CountdownTask?.Invoke(false, false, new TimeSpan());
        }

        public static bool CanStartTimer()
        {
            if (CouponCountDownTimer != null && CouponCountDownTimer.IsEnabled) return false;
            if (RalreVo.CommonHelper.CurrentChannel == RalreVo.Models.PackageChannel.MicrosoftStore)
                return false;

            if (HalfCondition)
            {
                PayManager.CurrentActivityType = Enums.ActivityType.DoubleEleven;
                return true;
            }
            PayManager.CurrentActivityType = Enums.ActivityType.TenCoupon;
            return true;
        }
    }
}
