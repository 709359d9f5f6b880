namespace MelreTix.ViewModels
{
    using MelreTix.Models;
    using TorlaVexTools.Mvvm;

    public class MicrosoftLoginViewModel : ViewModelBase
    {
        public MicrosoftLoginViewModel()
        {
            CancelCommand = new RelayCommand(Close);
            LoginCommand = new RelayCommand(Login);
        }

        public RelayCommand CancelCommand { get; }
        public RelayCommand LoginCommand { get; }

        private void Close()
        {
            this.CloseAction?.Invoke(false);
        }

        private void Login()
        {
            MicrosoftHelper.ShowAccountPage();
            this.CloseAction?.Invoke(false);
        }
    }
}

namespace MelreTix.ViewModels
{
    using Torlavex.AppBase;
    using Torlavex.AppBase.Pay;
    using Torlavex.Models.App;
    using Torlavex.UI.Mvvm;
    using MelreTix.Config;
    using MelreTix.Models;
    using TorlaVexTools.Helpers;
    using TorlaVexTools.Mvvm;
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Media;
    using System.Windows.Threading;
    using VipType = Torlavex.Models.App.VipType;

    public class NewBuyVipViewModel : GoodsWindowVm
    {
        public override string WindowName => "VIP";
        private string _hours = "00";
        private string _minutes = "00";
        private string _seconds = "00";
        private string _milliseconds = "000";

        public string Hours { get => _hours; set => SetValue(ref _hours, value); }
        public string Minutes { get => _minutes; set => SetValue(ref _minutes, value); }
        public string Seconds { get => _seconds; set => SetValue(ref _seconds, value); }
        public string Milliseconds { get => _milliseconds; set => SetValue(ref _milliseconds, value); }
        private HighPrecisionTimer _hptimer;
        private TimeSpan _remainingTime;

        private int _coupon = 10;
        public int Coupon { get => _coupon; set => SetValue(ref _coupon, value); }

        private decimal _fullDeduction = 48M;
        public decimal FullDeduction { get => _fullDeduction; set => SetValue(ref _fullDeduction, value); }

        private string _purchaseVipTip = "无名的人 5分钟前购买了年度VIP";
        public string PurchaseVipTip { get => _purchaseVipTip; set => SetValue(ref _purchaseVipTip, value); }

        private ImageSource _purchaseVipImg = BitmapConverter.GetBitImageSource("pack://application:,,,/MelreTix;component/Resources/Images/vip/头像.png");
        public ImageSource PurchaseVipImg { get => _purchaseVipImg; set => SetValue(ref _purchaseVipImg, value); }

        private Random random = new Random();
        public RelayCommand CustomerServiceCommand { get; set; }
        public ObservableCollection<CommentModel> CommentItems { get; set; } = new ObservableCollection<CommentModel>();
        public RelayCommand CloseCommand { get; set; }
        private static readonly DispatcherTimer _ChangePurchaseTimer = new DispatcherTimer(DispatcherPriority.Render)
        { Interval = TimeSpan.FromMilliseconds(5000) };
        public string[] purchaseVipUserName = new string[10] {
            "无**辈","王**","a**b",
            "li**a","zs**1","时**mo",
            "an**na","Aur**o","7a**@",
            "a**a"
        };
        private bool _isShowWxServer;
        public bool IsShowWxServer { get => _isShowWxServer; set => SetValue(ref _isShowWxServer, value); }

        public NewBuyVipViewModel()
        {
            CreateComment();
            InitializeTimer();
            CustomerServiceCommand = new RelayCommand(CustomerService);
            CloseCommand = new RelayCommand(Close);
            _ChangePurchaseTimer.Tick += ChangePurchaseTimer_Tick;
            _ChangePurchaseTimer.Start();
        }
        private void CustomerService()
        {
            IsShowWxServer = true;
        }
        private void Close()
        {
            this.Window?.Close();
        }
        protected override async Task LoadGoodsAsync()
        {
            if (UIVm.IsInDesignMode)
                return;

            // The shared purchase timer and the countdown let go of this view model when its window closes.
            Window.Closed += (s, e) =>
            {
                _ChangePurchaseTimer.Tick -= ChangePurchaseTimer_Tick;
                _hptimer.Stop();
            };

            IsGoodsLoading = true;

            try
            {
                var goodsInfos = await LoadGoods();
                UpdateGoods(goodsInfos);

                goodsInfos = goodsInfos.OrderByDescending(p => p.Price).ToArray();

                this.GoodsCollection.Clear();

                foreach (var item in goodsInfos)
                {
                    this.GoodsCollection.Add(item);
                }

                SelectedGoods = this.GoodsCollection.FirstOrDefault();
            }
            catch
            {
                ShowDemoGoods();
            }

            IsGoodsLoading = false;
        }

        protected virtual void UpdateGoods(GoodsInfo[] array)
        {
            foreach (var item in array)
            {
                switch (item.VipType)
                {
                    case VipType.Life:
                        item.OrgPrice = item.Price + Coupon;
                        item.Name = "终身VIP";
                        item.Desc1 = "永久尊享";
                        item.Desc2 = $"立减{Coupon}";
                        item.Recommended = true;
                        FullDeduction = item.OrgPrice;
                        break;
                    case VipType.Year:
                        item.OrgPrice = item.Price;
                        item.Name = "年度VIP";
                        item.Desc1 = $"低至￥{Math.Round(item.Price / 365, 2)}/天";
                        break;
                    case VipType.Month:
                        item.OrgPrice = item.Price;
                        item.Name = "月度VIP";
                        item.Desc1 = $"低至￥{Math.Round(item.Price / 30, 2)}/天";
                        break;
                    default:
                        break;
                }
            }
        }
        private async Task<GoodsInfo[]> LoadGoods()
        {
            var goods = await AppManager.Current.Payment.GetGoodsByIdsAsync(AccountConfig.GetGoodsID());
            return goods;
        }
        public void CreateComment()
        {
            CommentItems.Add(new CommentModel
            {
                UserName = "杜鹃之翼",
                PublicationDate = "2025.03.08",
                Evaluation = $"支持中英日韩等语种转换，出国旅行、跨国会议轻松应对，语言壁垒瞬间瓦解。",
                UserImage = BitmapConverter.GetBitImageSource("pack://application:,,,/MelreTix;component/Resources/Images/vip/头像42.png")
            });
            CommentItems.Add(new CommentModel
            {
                UserName = "无名之辈",
                PublicationDate = "2025.02.05",
                Evaluation = $"语音转文字准确率高达98%，会议记录、采访整理一键完成，省时省力，再也不用担心漏掉关键信息。",
                UserImage = BitmapConverter.GetBitImageSource("pack://application:,,,/MelreTix;component/Resources/HeadImg/头像11.png")
            });
            CommentItems.Add(new CommentModel
            {
                UserName = "探索者",
                PublicationDate = "2025.02.01",
                Evaluation = $"无论语音转文字还是文字转语音，均不限次数和时长，想用就用！",
                UserImage = BitmapConverter.GetBitImageSource("pack://application:,,,/MelreTix;component/Resources/HeadImg/头像12.png")
            });
            CommentItems.Add(new CommentModel
            {
                UserName = "程序猿",
                PublicationDate = "2024.12.08",
                Evaluation = $"AI主播级音色，抑扬顿挫媲美真人，短视频配音、有声书制作效率翻倍，创作从未如此简单。",
                UserImage = BitmapConverter.GetBitImageSource("pack://application:,,,/MelreTix;component/Resources/HeadImg/头像13.png")
            });
        }
        private void InitializeTimer()
        {
            _remainingTime = (DateTime.Today.Add(new TimeSpan(23, 59, 59)) - DateTime.Now);
            _hptimer = new HighPrecisionTimer(
                TimeSpan.FromMilliseconds(1),
                Dispatcher.CurrentDispatcher
            );

            _hptimer.Tick += (s, e) => UpdateDisplay();
            _hptimer.Start(_remainingTime);
        }

        private void UpdateDisplay()
        {
            var now = _hptimer.GetCurrentTime();

            Hours = now.Hours.ToString("00");
            Minutes = now.Minutes.ToString("00");
            Seconds = now.Seconds.ToString("00");
            Milliseconds = now.Milliseconds.ToString("000");
        }

        private void ChangePurchaseTimer_Tick(object sender, EventArgs e)
        {
            int ChangeMinutes = random.Next(1, 10);
            int ChangeUserName = random.Next(0, 10);
            PurchaseVipTip =  purchaseVipUserName[ChangeUserName] + $" {ChangeMinutes}分钟前购买了年度VIP";
            PurchaseVipImg = BitmapConverter.GetBitImageSource("pack://application:,,,/MelreTix;component/Resources/HeadImg/头像" + $"{ChangeUserName + 1}" + ".png");
            OnPropertyChanged("PurchaseVipTip");
        }
    }
}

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
            Torlavex.AppBase.AppManager.Current.Payment.OpenGoodsWindow(Application.Current.MainWindow, null);
        }
        private void RefershExecute()
        {
            Torlavex.AppBase.AppManager.Current.Account.UpdateUserAsync();
        }
        private void LogoutExecute()
        {
            Torlavex.AppBase.AppManager.Current.Account.LogoutAsync();
        }
        private void LoginExecute()
        {
            Torlavex.AppBase.AppManager.Current.Account.LoginAsync(null);
        }
        private void TrialVipExecute()
        {
            TrialCodeAccountEx.OpenActivateTrialVipWindow(AppManager.Current.Account, null);
        }
    }
}

namespace MelreTix.ViewModels
{
    using Torlavex.AppBase;
    using Torlavex.AppBase.Pay;
    using Torlavex.Models.App;
    using MelreTix.Models;
    using TorlaVexTools.Mvvm;
    using QRCoder;
    using QRCoder.Xaml;
    using System;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Media;
    using System.Windows.Threading;

    public class QRCodePayViewModel : GoodsWindowVm
    {
        private bool creating;
        private string orderNo;
        private DrawingImage wechatQRCodeImage;
        private DrawingImage alipayQRCodeImage;
        private bool isWechat = true;

        public QRCodePayViewModel()
        {
            CloseCommand = new RelayCommand(Close);
            SwitchToWechatCommand = new RelayCommand(SwitchToWechat);
            SwitchToAlipayCommand = new RelayCommand(SwitchToAlipay);
        }

        public RelayCommand CloseCommand { get; }
        public RelayCommand SwitchToWechatCommand { get; }
        public RelayCommand SwitchToAlipayCommand { get; }

        public bool Creating { get => creating; set => SetValue(ref creating, value); }
        public bool IsWechat { get => isWechat; set => SetValue(ref isWechat, value); }
        public bool IsLY { get => PayManager.CurrentUser.LoginWay == Models.LoginWay.LenovoLY; }
        private async void Close()
        {
            this.Window?.Close();
        }
        private async void SwitchToWechat()
        {
             IsWechat = true;
             LoadQrcodeAsync();
        }
        private async void SwitchToAlipay()
        {
            IsWechat = false;
            LoadQrcodeAsync();
        }
        protected override async Task LoadQrcodeAsync()
        {
            var made = false;
            if (AppManager.Current.Account.IsLogin)
            {
                if (IsQrcodePayMode && !string.IsNullOrWhiteSpace(SelectedGoods?.Id))
                {
                    // 切换支付方式
                    SelectedPayTypeInfo.PayType = isWechat ? PayType.Wechat : PayType.Alipay;

                    IsQrcodeLoading = true;
                    QrcodeError = false;

                    try
                    {
                        var orderInfo = await AppManager.Current.Payment.CreateQrcodeOrderAsync(new OrderInfo()
                        {
                            GoodsId = SelectedGoods.Id,
                            PayType = SelectedPayTypeInfo.PayType,
                        }, Window);
                        QrcodeImage = orderInfo.QrcodeImage;
                        made = QrcodeImage != null;
                    }
                    catch
                    {
                        QrcodeImage = null;
                        QrcodeError = true;
                    }

                    IsQrcodeLoading = false;
                }

            }

            // Without a Torlavex order (PayManager's case), the code comes from the payment server for
            // PayManager.SelectedVipProduct.
            if (!made)
            {
                var payWay = IsLY ? Models.PayWay.LenovoLY : IsWechat ? Models.PayWay.Wechat : Models.PayWay.Alipay;
                QrcodeImage = CreateQRCode(await GetPayUrlAsync(payWay));
                WaitForVip(payWay);
            }
        }
        protected override async Task LoadGoodsAsync()
        {
            Window.Closed += (s, e) =>
            {
                payCheckTimer?.Stop();
                payCheckTimer = null;
            };
            await LoadQrcodeAsync();
        }

        private DispatcherTimer payCheckTimer;

        /// <summary>
        /// While the code shows, checks the user every few seconds; once VIP, reports the payment and closes.
        /// </summary>
        private void WaitForVip(Models.PayWay payWay)
        {
            payCheckTimer?.Stop();
            var product = PayManager.SelectedVipProduct;
            var codeOrderNo = orderNo;
            payCheckTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(3) };
            payCheckTimer.Tick += async (s, e) =>
            {
                var timer = (DispatcherTimer)s;
                timer.Stop();
                if (await LantanexHelper.GetUserInfoAsync() && PayManager.CurrentUser.IsVip)
                {
                    PayManager.RaiseReportPayResultEvent(new PayResult
                    {
                        VipType = product.VipType,
                        Price = product.Price,
                        Unit = product.Unit,
                        OrderNo = codeOrderNo,
                        PayWay = payWay,
                    });
                    this.Window?.Close();
                }
                else if (timer == payCheckTimer)
                {
                    timer.Start();
                }
            };
            payCheckTimer.Start();
        }
        private async void SwitchToLY()
        {
            
        }
        private async Task<string> GetPayUrlAsync(PayWay payWay)
        {
            Creating = true;
            if (string.IsNullOrWhiteSpace(PayManager.CurrentUser.UserID))
                return "用户未登录";

            if (PayManager.SelectedVipProduct == null)
                return "未选择商品";

            var info = await LantanexHelper.GetPayUrlInfoAsync(payWay);
            if (info != null)
            {
                orderNo = info.out_trade_no;

                switch (payWay)
                {
                    case Models.PayWay.Wechat:
                    case Models.PayWay.LenovoLY:
                        return info.code_url;
                    case Models.PayWay.Alipay:
                        return info.qr_code;
                    default:
                        break;
                }
            }

            return null;
        }

        private DrawingImage CreateQRCode(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
                url = "支付链接获取失败";

            using (var qrGenerator = new QRCodeGenerator())
            {
                using (var qrCodeData = qrGenerator.CreateQrCode(url, QRCodeGenerator.ECCLevel.Q))
                {
                    using (XamlQRCode xamlQRCode = new XamlQRCode(qrCodeData))
                    {
                        var res = xamlQRCode.GetGraphic(
                            new Size(200, 200),
                            Brushes.LightSlateGray,
                            Brushes.Transparent,
                            false);

                        Creating = false;
                        return res;
                    }
                }
            }
        }
    }
}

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
                var resp = PayManager.CancelAccountFunc.Invoke();
                if (resp)
                    LogOut();
            }
        }
    }

}

namespace MelreTix.Utils
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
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

    public class SendToNetPowAnalysis
    {
        public static void ReportButton_Click(string eventName, string EventProperties, string EventParameters, bool isvip)
        {
            var arg = new List<KeyValuePair<string, object>>();
            if (!string.IsNullOrEmpty(EventProperties))
            {
                arg.Add(new KeyValuePair<string, object>(EventProperties, EventParameters));
            }
        }
    }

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

namespace MelreTix.Properties {
    using System.CodeDom.Compiler;
    
    
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.3.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public Settings() {
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification="Needed as a part of the ApplicationSettingsBase instance wrapper")]
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification="Needed as a part of the ApplicationSettingsBase instance wrapper")]
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UserID {
            get {
                return ((string)(this["UserID"]));
            }
            set {
                this["UserID"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LoginWay {
            get {
                return ((string)(this["LoginWay"]));
            }
            set {
                this["LoginWay"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string StartupDiscountShownDate {
            get {
                return ((string)(this["StartupDiscountShownDate"]));
            }
            set {
                this["StartupDiscountShownDate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool StartupDiscountDontShowAgain {
            get {
                return ((bool)(this["StartupDiscountDontShowAgain"]));
            }
            set {
                this["StartupDiscountDontShowAgain"] = value;
            }
        }
    }
}

namespace MelreTix.Models
{
    using System.Runtime.InteropServices;
    using System.Windows.Media;

    public class CheckNetworkHelper
    {

        /// <summary>
        /// 获取本地网络连接状态
        /// </summary>
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(ref int Description, int ReservedValue);
        public static bool IsConnectInternet()
        {
            int connectionDescription = 0;
            return InternetGetConnectedState(ref connectionDescription, 0);
        }
    }

    public class CommentModel
    {
        public ImageSource UserImage { get; set; }
        public string UserName { get; set; }
        public string PublicationDate { get; set; }
        public string Evaluation { get; set; }
    }
}
