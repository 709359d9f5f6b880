/*
 * Backs the membership purchase view. On construction it starts loading products, fills
 * NoticeItems from a fixed list of eight sample notices and wires the close and buy commands.
 * Loading picks the first product and sets CanBuy from the current user's VIP status; when IsChina
 * is true it also applies a cached coupon price. Closing may first await a coupon dialog that
 * shares the cached CouponInfo, then always ends with Result false through CloseAction.
 */
using HandyControl.Controls;
using HandyControl.Tools.Extension;
using Torlavex.AppBase;
using MelreTix.Models;
using MelreTix.Models.Json;
using MelreTix.Utils;
using MelreTix.Views;
using TorlaVexTools.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace MelreTix.ViewModels
{
    internal class MicrosoftVipViewModel : ViewModelBase
    {
        private bool alreadyVip;
        private List<VipProduct> vipProducts;
        private VipProduct selectedVipProduct;
        private bool productLoading;
        private bool isShowRefound;
        private bool isHot;
        private bool canBuy;
        /// <summary>
        /// Read from cache.json in LoadProducts only when IsChina is true. Close passes this same
        /// instance to the coupon dialog, which may change and save it.
        /// </summary>
        private CouponInfo _couponInfo;

        public ObservableCollection<NoticeItem> NoticeItems { get => _noticeItems; set => Set(ref _noticeItems, value); }
        private ObservableCollection<NoticeItem> _noticeItems = new ObservableCollection<NoticeItem>();

        /// <summary>
        /// The pack URIs point at images in the MelreTix assembly; the constructor copies this list
        /// into NoticeItems once.
        /// </summary>
        List<NoticeItem> _notices = new List<NoticeItem>()
        {
           new NoticeItem
           {
               Avatar = "pack://application:,,,/MelreTix;component/Resources/Images/头像12@2x.jpg",
               Text = "小明 5分钟前购买了终身VIP"
           },
           new NoticeItem
           {
               Avatar = "pack://application:,,,/MelreTix;component/Resources/Images/头像29@2x.jpg",
               Text = "阿杰 10分钟前购买了终身VIP"
           },
           new NoticeItem
           {
               Avatar = "pack://application:,,,/MelreTix;component/Resources/Images/头像30@2x.jpg",
               Text = "星星 1小时前购买了终身VIP"
           },
           new NoticeItem
           {
               Avatar = "pack://application:,,,/MelreTix;component/Resources/Images/头像33@2x.jpg",
               Text = "小明 5分钟前购买了终身VIP"
           },
           new NoticeItem
           {
               Avatar = "pack://application:,,,/MelreTix;component/Resources/Images/头像34@2x.jpg",
               Text = "阿杰 10分钟前购买了终身VIP"
           },
           new NoticeItem
           {
               Avatar = "pack://application:,,,/MelreTix;component/Resources/Images/头像44@2x.jpg",
               Text = "星星 1小时前购买了终身VIP"
           },
           new NoticeItem
           {
               Avatar = "pack://application:,,,/MelreTix;component/Resources/Images/头像45@2x.jpg",
               Text = "小明 5分钟前购买了终身VIP"
           },
           new NoticeItem
           {
               Avatar = "pack://application:,,,/MelreTix;component/Resources/Images/头像47@2x.jpg",
               Text = "阿杰 10分钟前购买了终身VIP"
           },
        };

        public MicrosoftVipViewModel()
        {
            CloseCommand = new RelayCommand(Close);
            BuyCommand = new RelayCommand(BuyVip);

            // LoadProducts is async void, so the constructor continues at its first await, and the
            // notices may be filled before the products arrive.
            LoadProducts();

            NoticeItems.Clear();
            foreach (var item in _notices)
                NoticeItems.Add(item);
        }

        public RelayCommand CloseCommand { get; }

        public RelayCommand BuyCommand { get; }

        public RelayCommand ShowDescriptionCommand { get; }

        public bool AlreadyVip
        {
            get { return alreadyVip; }
            set { Set(ref alreadyVip, value); }
        }

        public List<VipProduct> VipProducts
        {
            get { return vipProducts; }
            set { Set(ref vipProducts, value); }
        }

        public VipProduct SelectedVipProduct
        {
            get { return selectedVipProduct; }
            set { Set(ref selectedVipProduct, value); }
        }

        public bool ProductLoading
        {
            get { return productLoading; }
            set { Set(ref productLoading, value); }
        }

        public bool IsShowRefound
        {
            get { return isShowRefound; }
            set { Set(ref isShowRefound, value); }
        }

        public bool IsHot
        {
            get
            {
                return isHot;
            }
            set
            {
                Set(ref isHot, value);
            }
        }

        public bool CanBuy
        {
            get
            {
                return canBuy;
            }
            set
            {
                Set(ref canBuy, value);
            }
        }

        /// <summary>
        /// Close always leaves false here. BuyVip stores the pay page's bool and invokes
        /// CloseAction only when it is true.
        /// </summary>
        public object Result { get; set; }

        public Action CloseAction { get; set; }

        /// <summary>
        /// This is checked only after the product fetch completes, so a value set right after
        /// construction still counts if the fetch hasn't finished by then. While it is false, no
        /// coupon price is applied and Close never shows the coupon dialog.
        /// </summary>
        public bool IsChina { get; set; }

        private async void LoadProducts()
        {
            CanBuy = false;
            ProductLoading = true;
            // Set before the fetch so the view reflects membership while products load, and set
            // again on success.
            AlreadyVip = PayManager.CurrentUser.IsVip;
            List<VipProduct> products = await MicrosoftHelper.GetVipProductsAsync();
            if (IsChina)
            {
                _couponInfo = JsonHelper.JsonData<CouponInfo>("cache.json") ?? new CouponInfo();
                // Every product gets the same CouponPrice. When JsonData returns null, a new
                // CouponInfo supplies its default values.
                products?.ForEach(t=>t.CouponPrice = _couponInfo.CouponPrice);
            }

            // On a null or empty list, ProductLoading stays true, CanBuy stays false and nothing
            // is selected.
            if (products != null && products.Count > 0)
            {
                VipProducts = products;
               
                SelectedVipProduct = products[0];

                ProductLoading = false;

                // Members cannot buy again, because CanBuy is the inverse of IsVip.
                CanBuy = !PayManager.CurrentUser.IsVip;

                AlreadyVip = PayManager.CurrentUser.IsVip;
            }
        }

        private async void BuyVip()
        {
            // The selection is handed over through PayManager.SelectedVipProduct before the pay
            // page opens.
            PayManager.SelectedVipProduct = SelectedVipProduct;

            Result = await MicrosoftHelper.ShowPayPageAsync();

            if ((bool)Result)
            {
                CloseAction?.Invoke();
            }
        }

        private async void Close()
        {
            if (IsChina)
            {
                if (SelectedVipProduct != null)
                {
                    // 国外不测试弹窗
                    if (_couponInfo != null && _couponInfo.ShowCoupon)
                    {
                        // Waits until the coupon dialog closes, through either its close or its
                        // buy path. Its result is not used, and this window closes afterwards in
                        // every case.
                        await Dialog.Show<CouponBorder>()
                            .Initialize<CouponViewModel>(s =>
                            {
                                s.Product = SelectedVipProduct;
                                s.CouponInfo = _couponInfo;
                            })
                            .GetResultAsync<object>();
                    }
                }
            }

            Result = false;
            CloseAction?.Invoke();
        }

        /// <summary>
        /// One row of the notice list: Avatar is an image pack URI and Text is its message.
        /// </summary>
        public class NoticeItem
        {
            public string Avatar { get; set; }
            public string Text { get; set; }
        }
    }
}
