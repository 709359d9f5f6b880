using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Torlavex.AppBase.Account.Impls;
using Torlavex.Models.App;

namespace Torlavex.AppBase.Pay
{
    public class PaymentManager : IPaymentManager
    {
        private readonly Dictionary<PayType, IWindowPay> r_windowPays = new Dictionary<PayType, IWindowPay>();
        private PayBase _goodsSource;
        private Func<Window> _createGoodsWindow;

        public void RegisterWindowPay(PayType payType, IWindowPay pay)
        {
            r_windowPays[payType] = pay;
        }

        public void SetGoodsSourceFromPayType(PayType payType)
        {
            _goodsSource = r_windowPays.TryGetValue(payType, out var pay) ? pay as PayBase : null;
        }

        public Task<GoodsInfo[]> GetGoodsByIdsAsync(params string[] ids)
        {
            if (_goodsSource == null)
            {
                throw new InvalidOperationException("No goods source is set.");
            }
            return _goodsSource.GetGoodsByIdsAsync(ids);
        }

        public void RegisterGoodsWindow(Func<Window> createWindow)
        {
            _createGoodsWindow = createWindow;
        }

        public void OpenGoodsWindow(Window owner, string source = null)
        {
            var window = _createGoodsWindow?.Invoke();
            if (window == null)
            {
                return;
            }
            if (window.DataContext is GoodsWindowVm vm)
            {
                vm.Source = source;
            }
            if (owner != null && owner.IsVisible)
            {
                window.Owner = owner;
            }
            window.ShowDialog();
        }

        /// <summary>
        /// Sells the order's goods through the window pay registered for its PayType, or else through the goods
        /// source's own pay; after a purchase the user is updated.
        /// </summary>
        public async Task<bool> OpenPayWindowAsync(OrderInfo orderInfo, Window owner = null)
        {
            if (!r_windowPays.TryGetValue(orderInfo.PayType, out var pay))
            {
                pay = _goodsSource as IWindowPay;
            }
            if (pay == null)
            {
                throw new InvalidOperationException($"No pay is registered for {orderInfo.PayType}.");
            }
            var goods = await FindGoodsAsync(pay as PayBase ?? _goodsSource, orderInfo.GoodsId);
            var paid = await pay.OpenAsync(orderInfo, goods, owner);
            if (paid)
            {
                await AppManager.Current.Account.UpdateUserAsync();
            }
            return paid;
        }

        /// <summary>
        /// The QR order of the pay registered for the order's PayType, with its QR image.
        /// </summary>
        public async Task<OrderInfo> CreateQrcodeOrderAsync(OrderInfo orderInfo, Window owner = null)
        {
            if (!r_windowPays.TryGetValue(orderInfo.PayType, out var pay) || !(pay is PayBase payBase))
            {
                throw new InvalidOperationException($"No pay is registered for {orderInfo.PayType}.");
            }
            var goods = await FindGoodsAsync(payBase, orderInfo.GoodsId);
            return await payBase.CreateQrcodeOrderAsync(orderInfo, goods, owner);
        }

        private static async Task<GoodsInfo> FindGoodsAsync(PayBase pay, string goodsId)
        {
            var goods = (await pay.GetGoodsByIdsAsync(goodsId)).FirstOrDefault(g => g.Id == goodsId);
            if (goods == null)
            {
                throw new InvalidOperationException($"No goods {goodsId}.");
            }
            return goods;
        }
    }
}
