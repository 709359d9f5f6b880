using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using Torlavex.Models.App;

namespace Torlavex.AppBase.Account.Impls
{
    /// <summary>
    /// One way to pay, registered with the payment manager for its PayType.
    /// </summary>
    public abstract class PayBase
    {
        public abstract string GroupName { get; }
        public abstract string PayIcon { get; }
        public abstract string PayName { get; }
        public abstract Color? BrandColor { get; }

        public abstract void Loaded();
        public abstract void Unloaded();

        /// <summary>
        /// The goods this pay sells, by id; all of them when no id is given.
        /// </summary>
        public abstract Task<GoodsInfo[]> GetGoodsByIdsAsync(params string[] ids);

        /// <summary>
        /// A QR order with its QR image, for the pays that offer one.
        /// </summary>
        public virtual Task<OrderInfo> CreateQrcodeOrderAsync(OrderInfo orderInfo, GoodsInfo goods, Window parentWindow = null)
        {
            throw new NotSupportedException($"{PayName} makes no QR orders");
        }
    }

    /// <summary>
    /// A pay that sells through a window of its own.
    /// </summary>
    public interface IWindowPay
    {
        Task<bool> OpenAsync(OrderInfo orderInfo, GoodsInfo goods, Window parentWindow = null);
    }
}
