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
            return await AppManager.Current.Payment.GetGoodsByIdsAsync(AccountConfig.GetGoodsID());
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
            int minutes = random.Next(1, 10);
            int userIndex = random.Next(0, 10);
            PurchaseVipTip =  purchaseVipUserName[userIndex] + $" {minutes}分钟前购买了年度VIP";
            PurchaseVipImg = BitmapConverter.GetBitImageSource("pack://application:,,,/MelreTix;component/Resources/HeadImg/头像" + $"{userIndex + 1}" + ".png");
            OnPropertyChanged("PurchaseVipTip");
        }
    }
}
