using System;
using System.Threading.Tasks;
using System.Windows;
using Torlavex.AppBase.Account.Impls;
using Torlavex.Models.App;

namespace Torlavex.AppBase.Pay
{
    public interface IPaymentManager
    {
        /// <summary>
        /// The pay that sells through its own window for this PayType.
        /// </summary>
        void RegisterWindowPay(PayType payType, IWindowPay pay);

        /// <summary>
        /// The goods come from the pay registered for this PayType.
        /// </summary>
        void SetGoodsSourceFromPayType(PayType payType);

        Task<GoodsInfo[]> GetGoodsByIdsAsync(params string[] ids);

        /// <summary>
        /// The window that OpenGoodsWindow shows, made anew each time.
        /// </summary>
        void RegisterGoodsWindow(Func<Window> createWindow);

        /// <summary>
        /// Shows the registered goods window as a dialog; source names where the purchase started.
        /// </summary>
        void OpenGoodsWindow(Window owner, string source = null);

        Task<bool> OpenPayWindowAsync(OrderInfo orderInfo, Window owner = null);

        Task<OrderInfo> CreateQrcodeOrderAsync(OrderInfo orderInfo, Window owner = null);
    }
}
