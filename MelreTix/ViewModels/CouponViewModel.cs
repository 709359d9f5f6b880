/*
 * Backs the coupon dialog that MicrosoftVipViewModel opens after setting Product and its cached
 * CouponInfo. Result and CloseAction follow HandyControl's IDialogResultable contract: the dialog
 * host supplies CloseAction, and the awaiting caller receives Result.
 */
using System;
using System.Windows;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
using MelreTix.Models;
using MelreTix.Models.Json;
using MelreTix.Utils;

namespace MelreTix.ViewModels
{
    public class CouponViewModel : TorlaVexTools.Mvvm.ViewModelBase, HandyControl.Tools.Extension.IDialogResultable<object>
    {
        public ICommand CloseCommand { get; set; }
        public ICommand BuyVipCommand { get; set; }
        public bool ShowCoupon
        {
            get { return _showCoupon; }
            set
            {
                _showCoupon = value;
                RaisePropertyChanged("ShowCoupon");
            }
        }
        private bool _showCoupon = false;

        public CouponViewModel()
        {
            CloseCommand = new RelayCommand(Close);
            BuyVipCommand = new RelayCommand(BuyVip);
        }

        public object Result { get; set; }

        public Action CloseAction { get; set; }

        private void Close()
        {
            // Only a true ShowCoupon changes the flag, and it always sets it to false. The
            // CouponInfo is the caller's own instance, so the caller sees the change. It is
            // written to cache.json in either case.
            if (ShowCoupon)
                CouponInfo.ShowCoupon = !ShowCoupon;

            JsonHelper.SaveJson("cache.json",CouponInfo);
            Result = false;
            CloseAction?.Invoke();

        }

        public VipProduct Product { get; set; }
        public CouponInfo CouponInfo { get; set; }

        private async void BuyVip()
        {
            PayManager.SelectedVipProduct = Product;

            Result = await MicrosoftHelper.ShowPayPageAsync();

            // The dialog closes only when the pay page returns true; otherwise it stays open for
            // another try.
            if ((bool)Result)
            {
                CloseAction?.Invoke();
            }
        }

    }
}
