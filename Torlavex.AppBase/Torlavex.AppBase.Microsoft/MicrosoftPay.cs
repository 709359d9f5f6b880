/*
 * Implements the Microsoft Store payment option for VIP goods. GetGoodsByIdsAsync reads the app's
 * associated Store add-ons and skips filtered or hidden ones. It maps each remaining product to a
 * GoodsInfo, taking the price from the product's extended JSON and the VIP period from its offer
 * token. OpenAsync starts a Store purchase for a chosen goods Id, after SetParent binds the
 * StoreContext to an owner window. Each call fetches the default StoreContext afresh, and no state
 * is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using Windows.Data.Json;
using Windows.Services.Store;
using Torlavex.AppBase.Account.Impls;
using Torlavex.Common.TorlavexDev;
using Torlavex.Models.App;

namespace Torlavex.AppBase.Microsoft
{
    /// <summary>
    /// 微软充值
    /// </summary>
    internal class MicrosoftPay : PayBase, IWindowPay
    {
        /// <summary>
        /// 获取此支付所属的分组名称
        /// </summary>
        public override string GroupName => "L_Pay_Microsoft";

        /// <summary>
        /// 获取此支付图标
        /// </summary>
        public override string PayIcon => "";

        /// <summary>
        /// 获取此支付的名称
        /// </summary>
        public override string PayName => "L_Pay_Microsoft";

        /// <summary>
        /// 获取支付服务的品牌色
        /// </summary>
        public override Color? BrandColor => null;

        /// <summary>
        /// Nothing to set up or release, because contexts are fetched per call.
        /// </summary>
        public override void Loaded()
        {
        }

        public override void Unloaded()
        {
        }

        /// <summary>
        /// A null or empty ids array returns every visible product; otherwise only products whose
        /// StoreId exactly matches one of the ids are returned.
        /// </summary>
        public override async Task<GoodsInfo[]> GetGoodsByIdsAsync(params string[] ids)
        {
            //ms支持一次最大返回几条列表不清楚 目前没有超过一万的需求 暂时只考虑一次
            Logger.Debug($"微软商品获取 参数是 {string.Join(",", ids??new string[0])}");
            var goodsList = new List<GoodsInfo>();
            var context = GetDefaultStoreContext();
            //应用内商品类型Durable(持久性)/Consumable(消耗性)/Subscription(订阅)
            var productsRet = await context.GetAssociatedStoreProductsAsync(new List<string>() { "Durable", "Consumable", "Subscription" });
            if (productsRet.Products.Count == 0)
            {
                Logger.Debug($"微软商品获取到了0");
                return goodsList.ToArray();
            }

            // Products are ordered by the first SKU's custom developer data, compared as strings
            // in descending order, so that field sets the display order.
            foreach (var pKey in productsRet.Products.OrderByDescending(x=>x.Value.Skus[0].CustomDeveloperData))
            {
                var product = pKey.Value;
                Logger.Debug($"微软商品{product.StoreId}");
                if (ids != null &&
                    ids.Length > 0 &&
                    !ids.Contains(product.StoreId))
                    continue;
                // Products whose description is exactly HIDDEN are left out of the list.
                if (product.Description == "HIDDEN")
                    continue;
                var json = JsonObject.Parse(product.ExtendedJsonData);
                // The list price comes from the first SKU availability's order data in the
                // extended JSON; product.Price only supplies the currency code and formatted text.
                var price = json["DisplaySkuAvailabilities"].GetArray()[0].GetObject()["Availabilities"].GetArray()[0].GetObject()["OrderManagementData"].GetObject()["Price"].GetObject()["ListPrice"].GetNumber();
                VipType vipType =VipType.天;
                bool success = false;
                // A numeric token is cast straight to VipType, e.g. "3" gives the value 3 even if
                // no member has it; otherwise an exact member name is tried.
                if (int.TryParse(product.InAppOfferToken, out var type))
                {
                    vipType = (VipType)type;
                    success = true;
                }
                else
                {
                    try
                    {
                        vipType = (VipType)Enum.Parse(typeof(VipType),product.InAppOfferToken);
                        success = true;
                    }
                    catch
                    {
                        // Enum.Parse throws for a null or unknown token, and that case lands here.
                        success = false;
                    }
                }

                // Keyword fallback: the checks run in order and later matches overwrite earlier
                // ones, so a token containing both 年 and 永久 becomes 永久, and a token matching none
                // keeps 天.
                if (!success)
                {
                    if (product.InAppOfferToken != null)
                    {
                        if (product.InAppOfferToken.Contains("年"))
                        {
                            vipType = VipType.年;
                        }

                        if (product.InAppOfferToken.Contains("月"))
                        {
                            vipType = VipType.月;
                        }

                        if (product.InAppOfferToken.Contains("季"))
                        {
                            vipType = VipType.季;
                        }
                        if (product.InAppOfferToken.Contains("永久"))
                        {
                            vipType = VipType.永久;
                        }
                    }
                    else
                    {
                        // A product with no offer token is treated as 永久.
                        vipType = VipType.永久;
                    }
                }
                GoodsInfo info = new GoodsInfo
                {
                    Id = product.StoreId,
                    GoodsType = GoodsType.VIP,
                    BuyCount = 0,
                    Name = product.Title,
                    OrgName = product.Title,
                    Price = (decimal)price,
                    OrgPrice = (decimal)price,
                    Recommended = false,
                    Unit = product.Price.CurrencyCode,
                    VipType = vipType,
                    FormattedPrice = product.Price.FormattedPrice,
                };
                goodsList.Add(info);
            }

            return goodsList.ToArray();
        }

        public async Task<bool> OpenAsync(OrderInfo orderInfo, GoodsInfo goods,
            Window parentWindow = null)
        {
            // A blank RefOrderId on the caller's order is replaced with a new GUID before the
            // purchase starts.
            if (string.IsNullOrWhiteSpace(orderInfo.RefOrderId))
                orderInfo.RefOrderId=Guid.NewGuid().ToString();
            var context = GetDefaultStoreContext();
            SetParent(context, parentWindow);
            var result = await context.RequestPurchaseAsync(goods.Id);
            // Only a Succeeded status with no extended error counts as paid; any other status is
            // logged and returns false.
            if (result.Status == StorePurchaseStatus.Succeeded && result.ExtendedError == null)
            {
                return true;
            }
            else
            {
                Logger.Error($"Ms收银台错误：{result.ExtendedError}");
                return false;
            }
        }

        private StoreContext GetDefaultStoreContext()
        {
            return StoreContext.GetDefault();
        }

        /// <summary>
        /// Gives the StoreContext an owner window so the Store purchase UI can be shown from this
        /// desktop app; when no window is passed, the process main window handle is used.
        /// </summary>
        private void SetParent(StoreContext storeContext, Window parentWindow = null)
        {
            var hwnd = IntPtr.Zero;
            if (parentWindow == null)
            {
                hwnd = Process.GetCurrentProcess().MainWindowHandle;
            }
            else
            {
                // EnsureHandle creates the HWND if the window has not been shown yet.
                hwnd = new WindowInteropHelper(parentWindow).EnsureHandle();
            }

            WinRT.Interop.InitializeWithWindow.Initialize(storeContext, hwnd);
        }
    }
}
