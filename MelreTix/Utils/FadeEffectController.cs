namespace MelreTix.Utils
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Threading;

    /// <summary>
    /// 控件文字淡入淡出效果
    /// </summary>
    public static class FadeEffectController
    {
        // 动画目标内容
        public static readonly DependencyProperty FadeContentProperty =
            DependencyProperty.RegisterAttached(
                "FadeContent", typeof(object),
                typeof(FadeEffectController),
                new PropertyMetadata(null, OnFadeContentChanged));

        // 动画持续时间
        public static readonly DependencyProperty FadeDurationProperty =
            DependencyProperty.RegisterAttached(
                "FadeDuration", typeof(double),
                typeof(FadeEffectController),
                new PropertyMetadata(1.0));

        public static object GetFadeContent(DependencyObject obj) => obj.GetValue(FadeContentProperty);
        public static void SetFadeContent(DependencyObject obj, object value)
            => obj.SetValue(FadeContentProperty, value);

        public static double GetFadeDuration(DependencyObject obj) => (double)obj.GetValue(FadeDurationProperty);
        public static void SetFadeDuration(DependencyObject obj, double value)
            => obj.SetValue(FadeDurationProperty, value);

        private static void OnFadeContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is FrameworkElement element)) return;

            DependencyProperty targetProperty = null;
            switch (element)
            {
                case TextBlock _: targetProperty = TextBlock.TextProperty; break;
                case Image _: targetProperty = Image.SourceProperty; break;
            }
            if (targetProperty == null) return;

            // 清除历史动画
            element.BeginAnimation(UIElement.OpacityProperty, null);

            var hasContent = !IsContentEmpty(element, targetProperty);

            if (hasContent)
            {
                StartFadeOut(element, e.NewValue, targetProperty);
            }
            else
            {
                StartFadeIn(element, e.NewValue, targetProperty);
            }
        }

        private static bool IsContentEmpty(FrameworkElement element, DependencyProperty prop)
        {
            if (element is TextBlock tb)
            {
                return string.IsNullOrEmpty(tb.Text);
            }

            if (element is Image img)
            {
                return img.Source == null;
            }

            return true;
        }

        private static void StartFadeOut(FrameworkElement element, object newValue, DependencyProperty prop)
        {
            var duration = TimeSpan.FromSeconds(GetFadeDuration(element) / 2);

            var fadeOut = new DoubleAnimation
            {
                From = 1,
                To = 0,
                Duration = duration,
                EasingFunction = new CubicEase { EasingMode = EasingMode.EaseOut }
            };

            fadeOut.Completed += (s, e) =>
            {
                SetElementContent(element, prop, newValue);
                StartFadeIn(element, newValue, prop);
            };

            element.BeginAnimation(UIElement.OpacityProperty, fadeOut);
        }

        private static void StartFadeIn(FrameworkElement element, object newValue, DependencyProperty prop)
        {
            var duration = TimeSpan.FromSeconds(GetFadeDuration(element) / 2);

            // 直接设置内容和透明度
            SetElementContent(element, prop, newValue);
            element.Opacity = 0;

            var fadeIn = new DoubleAnimation
            {
                From = 0,
                To = 1,
                Duration = duration,
                EasingFunction = new CubicEase { EasingMode = EasingMode.EaseIn }
            };

            element.BeginAnimation(UIElement.OpacityProperty, fadeIn);
        }

        private static void SetElementContent(FrameworkElement element, DependencyProperty prop, object value)
        {
            // 确保在UI线程执行
            var dispatcher = element.Dispatcher;
            if (dispatcher == null) return;

            dispatcher.InvokeAsync(() => {
                // 类型安全转换
                object convertedValue = value;

                if (prop == TextBlock.TextProperty)
                {
                    convertedValue = value as string ?? value?.ToString();
                }
                else if (prop == Image.SourceProperty)
                {
                    // 处理不同类型的源
                    convertedValue = value as ImageSource;
                    if (convertedValue == null && value != null)
                    {
                    }
                }

                // 设置值
                element.SetValue(prop, convertedValue);
            }, DispatcherPriority.DataBind);
        }
    }
}
