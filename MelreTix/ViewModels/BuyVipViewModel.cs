using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using MelreTix.Models;
using TorlaVexTools.Mvvm;

namespace MelreTix.ViewModels
{
    /// <summary>
    /// The VIP products for the current user's login way, one of them selected. Buy keeps the selection in
    /// PayManager.SelectedVipProduct and closes with true; Close closes with false.
    /// </summary>
    public class BuyVipViewModel : ViewModelBase
    {
        public BuyVipViewModel()
        {
            BuyCommand = new RelayCommand(Buy);
            CloseCommand = new RelayCommand(Close);
            ShowDescriptionCommand = new RelayCommand(() => PayManager.ShowBuyDescriptionAction?.Invoke());
        }

        public RelayCommand BuyCommand { get; }
        public RelayCommand CloseCommand { get; }
        public RelayCommand ShowDescriptionCommand { get; }

        public ObservableCollection<VipProduct> Products { get; } = new ObservableCollection<VipProduct>();

        private VipProduct selectedProduct;
        public VipProduct SelectedProduct
        {
            get => selectedProduct;
            set => Set(ref selectedProduct, value);
        }

        private bool isLoading;
        public bool IsLoading
        {
            get => isLoading;
            set => Set(ref isLoading, value);
        }

        public override async void Loaded(object sender, RoutedEventArgs e)
        {
            base.Loaded(sender, e);

            IsLoading = true;
            List<VipProduct> products = null;
            switch (PayManager.CurrentUser.LoginWay)
            {
                case LoginWay.Wechat:
                case LoginWay.Alipay:
                case LoginWay.LenovoLY:
                    products = await LantanexHelper.GetVipProductsAsync();
                    break;
                case LoginWay.Microsoft:
                    products = await MicrosoftHelper.GetVipProductsAsync();
                    break;
            }
            Products.Clear();
            foreach (var product in products ?? new List<VipProduct>())
            {
                Products.Add(product);
            }
            SelectedProduct = Products.FirstOrDefault();
            IsLoading = false;
        }

        private void Buy()
        {
            if (SelectedProduct == null)
                return;
            PayManager.SelectedVipProduct = SelectedProduct;
            CloseAction?.Invoke(true);
        }

        private void Close()
        {
            CloseAction?.Invoke(false);
        }
    }
}
