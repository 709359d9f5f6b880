/*
 * The payment server's goods as the goods window's source, sold through the QR payment window:
 * the pay of every channel but MicrosoftStore.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using Torlavex.AppBase.Account.Impls;
using Torlavex.Models.App;
using MelreTix.Views;

namespace MelreTix.Models
{
	public class LantanexPay : PayBase, IWindowPay
	{
		public override string GroupName => "L_Pay_Lantanex";

		public override string PayIcon => "";

		public override string PayName => "L_Pay_Lantanex";

		public override Color? BrandColor => null;

		public override void Loaded()
		{
		}

		public override void Unloaded()
		{
		}

		/// <summary>
		/// The payment server's products whose ProductID is among the ids, all of them when no id is given.
		/// </summary>
		public override async Task<GoodsInfo[]> GetGoodsByIdsAsync(params string[] ids)
		{
			var products = await LantanexHelper.GetVipProductsAsync() ?? throw new InvalidOperationException("The payment server gave no products.");
			return products.Where(p => ids == null || ids.Length == 0 || ids.Contains(p.ProductID))
				.Select(p => new GoodsInfo
				{
					Id = p.ProductID,
					Name = p.ProductTitle,
					Price = (decimal)p.Price,
					Unit = p.Unit,
					VipType = (Torlavex.Models.App.VipType)p.VipType
				}).ToArray();
		}

		/// <summary>
		/// Logs in (the login dialog when nobody is), then shows the QR payment of the goods over the parent window.
		/// </summary>
		public async Task<bool> OpenAsync(OrderInfo orderInfo, GoodsInfo goods, Window parentWindow = null)
		{
			if (!await PayManager.LoadUserInfoAsync(true))
				return false;
			PayManager.SelectedVipProduct = (await LantanexHelper.GetVipProductsAsync())?.FirstOrDefault(p => p.ProductID == goods.Id);
			var view = new QRCodePayView();
			if (parentWindow != null)
				view.Owner = parentWindow;
			view.ShowDialog();
			return PayManager.CurrentUser.IsVip;
		}
	}
}
