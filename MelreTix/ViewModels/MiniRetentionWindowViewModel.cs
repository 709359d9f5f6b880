/*
 * Backs the small retention window that lists stepwise discounts ending in a final price.
 * LoadGoodsAsync fetches four goods lists, selects the mini-retention item, and derives three
 * discount steps, their total and the final price as strings for binding. An A/B test role decides
 * which price tiers form the steps. BuyVIPComand opens a WeChat payment for the selected goods.
 */
using Torlavex.AppBase;
using Torlavex.AppBase.Account;
using Torlavex.AppBase.Pay;
using Torlavex.Models.App;
using Torlavex.UI.Mvvm;
using System;
using GalaSoft.MvvmLight.Command;
using System.Windows;
using AlarmClock.AnalysisReport;
using System.Linq;
using System.Threading.Tasks;
using MelreTix.Config;

namespace MelreTix.ViewModels
{
    public class MiniRetentionWindowViewModel : GoodsWindowVm
    {
        /// <summary>
        /// The six display strings below raise a change notification only when the new value
        /// differs from the stored one.
        /// </summary>
        private string _totalDiscount;
        private string _unit;
        private string _originalPrice;
        private string _retenPrice;
        private string _closeRetenPrice;
        private string _finalPrice;

        public string TotalDiscount
        {
            get => _totalDiscount;
            set
            {
                if (_totalDiscount != value)
                {
                    _totalDiscount = value;
                    OnPropertyChanged(nameof(TotalDiscount));
                }
            }
        }

        public string Unit
        {
            get => _unit;
            set
            {
                if (_unit != value)
                {
                    _unit = value;
                    OnPropertyChanged(nameof(Unit));
                }
            }
        }

        public string OriginalPrice
        {
            get => _originalPrice;
            set
            {
                if (_originalPrice != value)
                {
                    _originalPrice = value;
                    OnPropertyChanged(nameof(OriginalPrice));
                }
            }
        }

        public string RetenPrice
        {
            get => _retenPrice;
            set
            {
                if (_retenPrice != value)
                {
                    _retenPrice = value;
                    OnPropertyChanged(nameof(RetenPrice));
                }
            }
        }

        public string CloseRetenPrice
        {
            get => _closeRetenPrice;
            set
            {
                if (_closeRetenPrice != value)
                {
                    _closeRetenPrice = value;
                    OnPropertyChanged(nameof(CloseRetenPrice));
                }
            }
        }

        public string FinalPrice
        {
            get => _finalPrice;
            set
            {
                if (_finalPrice != value)
                {
                    _finalPrice = value;
                    OnPropertyChanged(nameof(FinalPrice));
                }
            }
        }

        public RelayCommand BuyVIPComand { get; set; }

        public MiniRetentionWindowViewModel()
        {
            BuyVIPComand = new RelayCommand(BuyEven);
        }

        protected override async Task LoadGoodsAsync()
        {
            // Skipped in the designer so that no payment calls run there.
            if (UIVm.IsInDesignMode)
            {
                return;
            }

            IsGoodsLoading = true;

            try
            {
                // All four lists are fetched one after another, whichever branch later runs, and
                // any failing fetch lands in the catch.
                GoodsInfo[] OriPriceGoods = await AppManager.Current.Payment.GetGoodsByIdsAsync(AccountConfig.GetGoodsID());
                GoodsInfo[] OriRetentionPriceGoods = await AppManager.Current.Payment.GetGoodsByIdsAsync(AccountConfig.GetRetentionGoodsID());
                GoodsInfo[] MiniRetGoods = await AppManager.Current.Payment.GetGoodsByIdsAsync(AccountConfig.GetCloseRetIDMicrosoftTest());
                GoodsInfo[] TestRetentionPriceGoods = await AppManager.Current.Payment.GetGoodsByIdsAsync(AccountConfig.GetRetentionGoodsIDMicrosoftTest());

                SelectedGoods = MiniRetGoods.FirstOrDefault();
                // Throws when the mini-retention list is empty, which also ends in ShowDemoGoods.
                Unit = MiniRetGoods.FirstOrDefault().Unit;

                // Sorted highest price first, so index 0 is the most expensive regular goods. An
                // empty list makes that index throw into the catch.
                OriPriceGoods = OriPriceGoods.OrderByDescending(x => x.Price).ToArray();

                if (AppManager.Current.ABTest.IsRole("MicrosoftPriceTest_20250923", "a"))
                {
                    // Each step is one price minus the next, so the total telescopes to OriPrice −
                    // ThirdPrice. For a highest regular price of 198, a retention price of 128 and
                    // a mini price of 68: OriPrice is 396, the steps are 198, 70 and 60, the total
                    // is 328 and FinalPrice is 68. A step is negative when a later tier costs
                    // more.
                    decimal OriPrice = OriPriceGoods[0].Price * 2;
                    decimal FirstPrice = OriPriceGoods[0].Price;
                    decimal SecondPrice = OriRetentionPriceGoods.FirstOrDefault().Price;
                    decimal ThirdPrice = MiniRetGoods.FirstOrDefault().Price;

                    decimal OriginalPriceDec = OriPrice - FirstPrice;
                    decimal RetenPriceDec = FirstPrice - SecondPrice;
                    decimal CloseRetenPriceDec = SecondPrice - ThirdPrice;

                    // decimal.ToString uses the current culture and keeps the scale, so 198.00 × 2
                    // − 198.00 shows as 198.00.
                    OriginalPrice = OriginalPriceDec.ToString();
                    RetenPrice = RetenPriceDec.ToString();
                    CloseRetenPrice = CloseRetenPriceDec.ToString();
                    TotalDiscount = (OriginalPriceDec + RetenPriceDec + CloseRetenPriceDec).ToString(); // 计算总折扣
                    FinalPrice = ThirdPrice.ToString();
                }
                else
                {
                    // These are the same three steps, except that the doubled base and first tier
                    // come from the retention price and the second tier from the test retention
                    // price. For example, 128, 98 and 68 give an OriPrice of 256, steps of 128, 30
                    // and 30, a total of 188 and a FinalPrice of 68.
                    decimal OriPrice = OriRetentionPriceGoods.FirstOrDefault().Price * 2;
                    decimal FirstPrice = OriRetentionPriceGoods.FirstOrDefault().Price;
                    decimal SecondPrice = TestRetentionPriceGoods.FirstOrDefault().Price;
                    decimal ThirdPrice = MiniRetGoods.FirstOrDefault().Price;

                    decimal OriginalPriceDec = OriPrice - FirstPrice;
                    decimal RetenPriceDec = FirstPrice - SecondPrice;
                    decimal CloseRetenPriceDec = SecondPrice - ThirdPrice;

                    OriginalPrice = OriginalPriceDec.ToString();
                    RetenPrice = RetenPriceDec.ToString();
                    CloseRetenPrice = CloseRetenPriceDec.ToString();
                    TotalDiscount = (OriginalPriceDec + RetenPriceDec + CloseRetenPriceDec).ToString(); // 计算总折扣
                    FinalPrice = ThirdPrice.ToString();
                }
            }
            catch
            {
                // Properties set before the failure keep their values.
                ShowDemoGoods();
            }

            IsGoodsLoading = false;
        }

        private async void BuyEven()
        {
            try
            {
                // Only the goods id and the WeChat pay type are sent. A null SelectedGoods and any
                // payment exception are both caught and ignored.
                await AppManager.Current.Payment.OpenPayWindowAsync(new OrderInfo
                {
                    PayType = PayType.微信,
                    GoodsId = SelectedGoods.Id,
                }, Window);
            }
            catch (Exception ex)
            {

            }
        }
    }
}
