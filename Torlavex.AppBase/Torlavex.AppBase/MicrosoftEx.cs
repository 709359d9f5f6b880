/*
 * Extension methods that wire Microsoft implementations into the account, payment and rating
 * managers. RegisterMicrosoftAccount and UseMicrosoftAccount both use the key
 * AccountType.Microsoft.ToString(), so the account is stored and later selected under the same
 * name.
 */
using Torlavex.AppBase.Account;
using Torlavex.AppBase.Account.Impls;
using Torlavex.AppBase.Microsoft;
using Torlavex.AppBase.Pay;
using Torlavex.Models.App;

namespace Torlavex.AppBase
{
    public static class MicrosoftEx
    {
        #region 微软账户登录注册使用

        public static void RegisterMicrosoftAccount(this IAccountManager accountManager)
        {
            accountManager.RegisterAccount(AccountType.Microsoft.ToString(), new MicrosoftAccount());
        }

        public static void UseMicrosoftAccount(this IAccountManager accountManager)
        {
            accountManager.SetCurrentAccount(AccountType.Microsoft.ToString());
        }

        #endregion

        #region 微软充值使用
        

        public static void RegisterMicrosoftPay(this IPaymentManager paymentManager)
        {
            paymentManager.RegisterWindowPay(PayType.微软, new MicrosoftPay());
            // Points the goods source at the same PayType that was just registered as the window
            // payment.
            paymentManager.SetGoodsSourceFromPayType(PayType.微软);
        }

        #endregion

        public static void RegisterMicrosoftStoreRating(this AppManager appManager, InitFunction<MicrosoftStoreRatingOptions> initFunc)
        {
            var options = new MicrosoftStoreRatingOptions();
            // The caller's callback edits the default options before they are handed to the
            // rating.
            initFunc(options);
            appManager.RegisterRating(new MicrosoftStoreRating(options));
        }
    }
}
