/*
 * Connects the app to the Windows Store for the signed-in Windows user. It finds the local
 * authenticated user, fills PayManager.CurrentUser with the name, the account and VIP state taken
 * from add-on license expiry, and caches that user's StoreContext in the static field. Product
 * listing and purchase both reuse that cached context, and they run the user lookup first while it
 * is still null. Prices and durations are read from each product's extended JSON. A purchase binds
 * the context to the main window, buys PayManager.SelectedVipProduct, refreshes the user state and
 * reports a PayResult only if the user is then VIP.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Windows.Data.Json;
using Windows.Services.Store;
using Windows.System;
using MelreTix.Models;
using System.Diagnostics;

namespace MelreTix.Models
{
    /// <summary>
    /// 微软支付帮助类
    /// </summary>
    public class MicrosoftHelper
    {
        /// <summary>
        /// StoreContext
        /// </summary>
        private static StoreContext storeContext;

        /// <summary>
        /// Gets user information.
        /// </summary>
        public static async Task<bool> GetUserInfoAsync()
        {
            try
            {
                // Waits, without holding the calling thread, until no other call holds the Loading
                // state, then claims it for this lookup.
                while (PayManager.CurrentUser.LoginStatus == LoginStatus.Loading)
                {
                    await Task.Delay(50);
                }
                PayManager.CurrentUser.LoginStatus = LoginStatus.Loading;
                var users = (await User.FindAllAsync()).ToArray();
                // Only a local user that is LocallyAuthenticated qualifies. With no such user,
                // CurrentUser is cleared and false is returned.
                User user = users.Where(u => u.Type == UserType.LocalUser && u.AuthenticationStatus == UserAuthenticationStatus.LocallyAuthenticated).FirstOrDefault();
                if (user != null)
                {
                    //用户名可能为以下格式之一：
                    //a@b.com
                    //a.b@gmail.com - Gmail地址或Google帐户
                    //a.b@outlook.com - Outlook地址或Microsoft帐户
                    string accountName = await user.GetPropertyAsync(KnownUserProperties.AccountName) as string;
                    string displayName = await user.GetPropertyAsync(KnownUserProperties.DisplayName) as string;
                    if (!string.IsNullOrWhiteSpace(displayName))
                    {
                        PayManager.CurrentUser.DisplayName = displayName;
                    }
                    else
                    {
                        // By default the first name comes before the last name, with a space. For
                        // a Chinese UI the order is swapped and there is no space, so first "A"
                        // and last "B" give "A B" or "BA".
                        string name = "{0} {1}";
                        string firstName = await user.GetPropertyAsync(KnownUserProperties.FirstName) as string;
                        string lastName = await user.GetPropertyAsync(KnownUserProperties.LastName) as string;
                        // 如果是简体中文UI
                        if (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "zh") name = "{1}{0}";
                        PayManager.CurrentUser.DisplayName = string.Format(name, firstName, lastName);
                    }
                    PayManager.CurrentUser.UserID = accountName;
                    // The context is bound to this user and kept for GetVipProductsAsync and
                    // ShowPayPageAsync.
                    storeContext = StoreContext.GetForUser(user);
                    var appLicense = await storeContext.GetAppLicenseAsync();
                    // Add-on licenses are sorted so that the latest expiry comes first. The offset
                    // of ExpirationDate is dropped by taking its DateTime.
                    var vipLicenses = appLicense.AddOnLicenses.Where(v => v.Value != null).OrderByDescending(v => v.Value.ExpirationDate.DateTime);
                    // With no add-on licenses, IsVip and VipExpiryDate keep whatever values they
                    // held before.
                    if (vipLicenses != null && vipLicenses.Count() > 0)
                    {
                        var expiryDate = vipLicenses.First().Value.ExpirationDate.DateTime;
                        // The expiry must reach at least the start of tomorrow. An expiry later
                        // today therefore counts as not VIP.
                        if (expiryDate >= DateTime.Now.Date.AddDays(1))
                        {
                            PayManager.CurrentUser.IsVip = true;
                            PayManager.CurrentUser.VipExpiryDate = expiryDate.ToString("yyyy-MM-dd");

                        }
                        else
                        {
                            PayManager.CurrentUser.IsVip = false;
                            PayManager.CurrentUser.VipExpiryDate = null;
                        }
                    }
                    PayManager.CurrentUser.LoginStatus = LoginStatus.Success;
                    return true;
                }
                PayManager.CurrentUser.Clear();
                return false;
            }
            catch (Exception)
            {
                // A failed lookup gives up the Loading state, so that later lookups do not wait forever.
                PayManager.CurrentUser.LoginStatus = LoginStatus.Fail;
                throw;
            }
        }


        /// <summary>
        /// 获取Vip
        /// </summary>
        public static async Task<List<VipProduct>> GetVipProductsAsync()
        {
            try
            {
                #region vips
                var vips = new List<VipProduct>();


                var success = true;
                // The Store context is created lazily. If the user lookup fails, an empty list is
                // returned.
                if (storeContext == null) success = await GetUserInfoAsync();
                if (success)
                {
                    StoreProductQueryResult queryResult = await storeContext.GetAssociatedStoreProductsAsync(new[] { "Durable" /*永久性*/, "Consumable" /*一次性*/, "Subscription" /*订阅式*/});
                    // Products are ordered by the CustomDeveloperData string of their first SKU,
                    // descending. Each product must have at least one SKU.
                    foreach (var v in queryResult.Products.OrderByDescending(v => v.Value.Skus[0].CustomDeveloperData))
                    {
                        var curProduct = v.Value;

                        // Products whose description is exactly "HIDDEN" are not offered.
                        if (curProduct.Description == "HIDDEN") continue;
                        // Follows the first display SKU availability and its first availability
                        // down to the numeric ListPrice in the Store JSON.
                        var obj = Windows.Data.Json.JsonObject.Parse(curProduct.ExtendedJsonData);
                        var displaySkuAvailabilitiesObj = obj["DisplaySkuAvailabilities"].GetArray()[0].GetObject();
                        var availabilitiesObj = displaySkuAvailabilitiesObj["Availabilities"].GetArray()[0].GetObject();
                        var orderManagementDataObj = availabilitiesObj["OrderManagementData"].GetObject();
                        var priceObj = orderManagementDataObj["Price"].GetObject();
                        double originalPrice = priceObj["ListPrice"].GetNumber();

                        var skuObj = displaySkuAvailabilitiesObj["Sku"].GetObject();

                        VipType vipType = VipType.None;
                        // A non-null RecurrencePolicy marks a subscription. Its Duration.UnitType
                        // string is parsed case-sensitively into VipType. An unmatched name leaves
                        // the default VipType value.
                        if (skuObj["RecurrencePolicy"].ValueType != JsonValueType.Null)
                        {
                            //Reference: https://docs.microsoft.com/en-us/uwp/api/windows.services.store.storeskurecurrencepolicy
                            var recurrencePolicyObj = skuObj["RecurrencePolicy"].GetObject();
                            var durationObj = recurrencePolicyObj["Duration"].GetObject();
                                string durationUnitType = durationObj["UnitType"].GetString();
                                Enum.TryParse(durationUnitType, out vipType);
                        }
                        else vipType = VipType.Permanent; //用户没有重复购买策略，永久

                        // OriginalPrice takes the JSON list price. Both display prices take the
                        // Store's current formatted price.
                        var product = new VipProduct()
                        {
                            OriginalPrice = originalPrice,
                            DisplayOriginalPrice = curProduct.Price.FormattedPrice,
                            DisplayPrice = curProduct.Price.FormattedPrice,
                            Unit = curProduct.Price.CurrencyCode,
                            ProductTitle = curProduct.Title,
                            ProductID = curProduct.StoreId,
                            VipType = vipType
                        };
                        vips.Add(product);
                    }
                    // Sorts by Price, descending.
                    vips.Sort((p1, p2) => p2.Price.CompareTo(p1.Price));
                }

                #endregion

                return vips;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 用户支付
        /// </summary>
        /// <returns>false（退出支付流程）:用户取消支付 true :支付成功</returns>
        public static async Task<bool> ShowPayPageAsync()
        {
            try
            {
                #region Payment //PayStatusVerified 用户支付成功后验证支付结果
                var success = true;
                if (storeContext == null) success = await MicrosoftHelper.GetUserInfoAsync();

                if (!success) return false;

                // The Store context is tied to the process main window. This gives the purchase
                // dialog of a desktop app an owner window. The Process object is disposed
                // afterwards.
                var proc = Process.GetCurrentProcess();
                try
                {
                    WinRT.Interop.InitializeWithWindow.Initialize(MicrosoftHelper.storeContext, proc.MainWindowHandle);
                }
                finally { proc?.Dispose(); }

                // PayManager.SelectedVipProduct must be set before this call.
                StorePurchaseResult purchaseResult = await storeContext.RequestPurchaseAsync(PayManager.SelectedVipProduct.ProductID);


                // Only a Succeeded status with no extended error counts. Any other status, such as
                // cancel or already purchased, makes the result false.
                bool isSuccess = purchaseResult.Status == StorePurchaseStatus.Succeeded && purchaseResult.ExtendedError == null;
                success = isSuccess;
                if (isSuccess)
                {
                    // After the Store reports success, user state is reloaded through PayManager
                    // so that the new license is seen.
                    success = await PayManager.LoadUserInfoAsync(false);
                }
                // The purchase counts only if the refreshed user is VIP.
                isSuccess = success && PayManager.CurrentUser.IsVip;
                // The order number is a new random GUID and is not linked to any Store
                // transaction.
                var toReportResult = new PayResult()
                {
                    VipType = PayManager.SelectedVipProduct.VipType,
                    Price = PayManager.SelectedVipProduct.Price,
                    Unit = PayManager.SelectedVipProduct.Unit,
                    OrderNo = Guid.NewGuid().ToString(),
                    PayWay = PayWay.Microsoft,
                };              
                // Listeners hear of the payment only when it succeeded.
                if (isSuccess) PayManager.RaiseReportPayResultEvent(toReportResult);
                return isSuccess;
                #endregion
            }
            catch (Exception)
            {
                throw;
            }

        }


        /// <summary>
        /// COM interface identified by this GUID. It hands a window handle to a WinRT object.
        /// </summary>
        [ComImport]
        [Guid("3E68D4BD-7135-4D10-8018-9FB6D9F33FA1")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        interface IInitializeWithWindow
        {
            void Initialize(IntPtr hwnd);
        }

        /// <summary>
        /// 由商店管理用户账户
        /// </summary>
        public static void ShowAccountPage()
        {
            // Opens the Windows Settings "Your info" page through explorer. Disposing the Process
            // object does not close that page.
            using (var process = new Process())
            {
                process.StartInfo.FileName = "explorer.exe";
                process.StartInfo.Arguments = "ms-settings:yourinfo";
                process.Start();
            }
        }
    }
}
