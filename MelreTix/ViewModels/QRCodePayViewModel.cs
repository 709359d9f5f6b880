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
