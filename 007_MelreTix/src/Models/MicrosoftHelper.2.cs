/*
 * Loads the first locally authenticated local Windows user into PayManager.CurrentUser, sets
 * membership from that user's Store add-on licences, and keeps a StoreContext for that user. When
 * no context exists yet, the product list and the purchase path both run this lookup first. A
 * purchase shows the Store dialog for PayManager.SelectedVipProduct, reloads user info through
 * PayManager, and reports a PayResult only if the user is a member afterwards.
 */
using RalreVo;
using RalreVo.Models;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Windows.Data.Json;
using Windows.Services.Store;
using Windows.System;

namespace MelreTix.Models
{
    public static class MicrosoftHelper
    {
        /// <summary>
        /// Set only when GetUserInfoAsync finds a user; while it stays null, later calls repeat the
        /// lookup.
        /// </summary>
        static StoreContext storeContext;

        public static async Task<bool> GetUserInfoAsync()
        {
            // Blocks the calling thread while LoginStatus is Waiting, then sets Waiting itself; on
            // the found-user path it becomes Success before returning.
            while (PayManager.CurrentUser.LoginStatus == LoginStatus.Waiting) { }
            PayManager.CurrentUser.LoginStatus = LoginStatus.Waiting;
            var users = (await User.FindAllAsync()).ToArray();
            var user = users.Where(u => u.Type == UserType.LocalUser && u.AuthenticationStatus == UserAuthenticationStatus.LocallyAuthenticated).FirstOrDefault();
            if (user != null)
            {
                var accountName = await user.GetPropertyAsync(KnownUserProperties.AccountName) as string;
                if (await user.GetPropertyAsync(KnownUserProperties.DisplayName) is string displayName && !string.IsNullOrWhiteSpace(displayName))
                {
                    PayManager.CurrentUser.DisplayName = displayName;
                }
                else
                {
                    var format = "{0} {1}";
                    var firstName = await user.GetPropertyAsync(KnownUserProperties.FirstName) as string;
                    var lastName = await user.GetPropertyAsync(KnownUserProperties.LastName) as string;
                    // Chinese UI cultures put the last name first with no space, so first name A
                    // and last name B give BA instead of A B.
                    if (System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "zh")
                    {
                        format = "{1}{0}";
                    }
                    PayManager.CurrentUser.DisplayName = string.Format(format, firstName, lastName);
                }
                PayManager.CurrentUser.UserID = accountName;
                storeContext = StoreContext.GetForUser(user);
                var license = await storeContext.GetAppLicenseAsync();
                // Takes the add-on licence with the latest expiry; when the app has no add-on
                // licences, IsVip and VipExpiryDate keep their earlier values.
                var lis = license.AddOnLicenses.Where(v => v.Value != null).OrderByDescending(v => v.Value.ExpirationDate.DateTime);
                if (lis != null && lis.Count() > 0)
                {
                    var expiryDate = lis.First().Value.ExpirationDate.DateTime;
                    // Membership counts only if the expiry is at or after the start of tomorrow,
                    // so an expiry at any time today counts as lapsed.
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
            else
            {
                PayManager.CurrentUser.Clear();
                return false;
            }
        }

        public static async Task<List<VipProduct>> GetVipProductsAsync()
        {
            var menu = new List<VipProduct>();
            // With no StoreContext the user lookup runs first; if no user is found an empty list
            // is returned.
            if (storeContext == null && !await GetUserInfoAsync()) return menu;
            var map = new string[] { "Durable", "Consumable", "Subscription" };
            var result = await storeContext.GetAssociatedStoreProductsAsync(map);
            // Orders by the first SKU's custom developer data text, descending; the Sort below
            // then reorders by price.
            foreach (var v in result.Products.OrderByDescending(v => v.Value.Skus[0].CustomDeveloperData))
            {
                var product = v.Value;
                if (product.Description == "HIDDEN") continue;
                // Price and recurrence come from the first display SKU in the product's extended
                // JSON and from that SKU's first availability.
                var sku = JsonObject.Parse(product.ExtendedJsonData)["DisplaySkuAvailabilities"].GetArray()[0].GetObject();
                var price = sku["Availabilities"].GetArray()[0].GetObject()["OrderManagementData"].GetObject()["Price"].GetObject()["ListPrice"].GetNumber();
                var skuObj = sku["Sku"].GetObject();
                var type = VipType.None;
                // A non-null RecurrencePolicy marks a subscription whose Duration UnitType text is
                // parsed as a VipType; if no member matches, TryParse leaves type at the enum's
                // zero value. Without a policy the product is permanent.
                if (skuObj["RecurrencePolicy"].ValueType != JsonValueType.Null)
                {
                    Enum.TryParse(skuObj["RecurrencePolicy"].GetObject()["Duration"].GetObject()["UnitType"].GetString(), out type);
                }
                else
                {
                    type = VipType.Permanent;
                }
                var item = new VipProduct
                {
                    OriginalPrice = price,
                    DisplayOriginalPrice = product.Price.FormattedPrice,
                    DisplayPrice = product.Price.FormattedPrice,
                    Unit = product.Price.CurrencyCode,
                    ProductTitle = product.Title,
                    ProductID = product.StoreId,
                    VipType = type,
                };
                menu.Add(item);
            }
            // Highest Price comes first; the difference is cast to int, so prices 30 and 12 give
            // 18 and sort correctly, while prices less than 1 apart compare as equal.
            menu.Sort((p1, p2) => (int)(p2.Price - p1.Price));
            return menu;
        }

        public static async Task<bool> ShowPayPageAsync()
        {
            if (storeContext == null && !await GetUserInfoAsync()) return false;
            // A desktop process must give the StoreContext an owner window through
            // IInitializeWithWindow before the purchase dialog can show; this process's main
            // window handle is used.
            using (var p = Process.GetCurrentProcess())
            {
                ((IInitializeWithWindow)storeContext).Initialize(p.MainWindowHandle);
            }
            var result = await storeContext.RequestPurchaseAsync(PayManager.SelectedVipProduct.ProductID);
            // A purchase counts only when the Store reports Succeeded with no extended error;
            // every other status returns false.
            bool isSuccess = result.Status == StorePurchaseStatus.Succeeded && result.ExtendedError == null;
            if (isSuccess)
            {
                isSuccess = await PayManager.LoadUserInfoAsync();
            }
            // The reloaded user must also be a member, so a purchase whose licence is not yet
            // active is neither reported nor returned as success.
            var finalResult = isSuccess && PayManager.CurrentUser.IsVip;
            // OrderNo is a fresh random GUID made here, not an identifier from the Store.
            var payResult = new PayResult
            {
                VipType = PayManager.SelectedVipProduct.VipType,
                Price = PayManager.SelectedVipProduct.Price,
                Unit = PayManager.SelectedVipProduct.Unit,
                OrderNo = Guid.NewGuid().ToString(),
                PayWay = PayWay.Microsoft,
            };
            if (finalResult) PayManager.ReportPayResultAction?.Invoke(payResult);
            return finalResult;
        }

        public static void ShowAccountPage()
        {
            using (var proc = new Process())
            {
                proc.StartInfo.FileName = "explorer.exe";
                proc.StartInfo.Arguments = @"ms-settings:yourinfo";
                proc.Start();
            }
        }

        [ComImport]
        [Guid("3E68D4BD-7135-4D10-8018-9FB6D9F33FA1")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        interface IInitializeWithWindow
        {
            void Initialize(IntPtr hwnd);
        }
    }
}
