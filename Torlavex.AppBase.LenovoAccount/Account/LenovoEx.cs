/*
 * Extension methods that register the interactive account, make it the current one, and move a
 * device's VIP onto the logged-in account. The sync checks, in order, that the current user is
 * that account type, that the server does not already treat it as VIP, that the device user is
 * VIP, and that the device is not yet bound to this account. Only then does it ask the server to
 * sync and refresh the user. The store-rating registration also lives here, building
 * LenovoStoreRating from its options and registering it with the AppManager.
 */
using Torlavex.AppBase;
using Torlavex.AppBase.Account;
using Torlavex.AppBase.LenovoAccount;
using Torlavex.LenovoApi.Models;
using Torlavex.LenovoSdk;
using Torlavex.LenovoSdk.Models;
using Torlavex.Models.App;
using Torlavex.Server;
using Torlavex.Server.Models;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Torlavex.AppBase.Account
{
    public static class LenovoEx
    {
        #region 联想登录器

        public static void RegisterLenovoAccount(this IAccountManager accountManager, InitFunction<LenovoAccountOptions> initFunc)
        {
            //初始化配置
            LenovoAccountOptions options = new LenovoAccountOptions();
            // The copying matches the device registration: one LenovoConfig feeds both the API
            // config and the SDK config, whose Key takes PrivateKey.
            initFunc(options);

            //注册账号登录方式
            LenovoAccount account = new LenovoAccount
            {
                ApiConfig = new LenovoApiConfig
                {
                    AppId = options.ApiConfig.AppId,
                    MchId = options.ApiConfig.MchId,
                    PrivateKey = options.ApiConfig.PrivateKey
                },
                SdkConfig = new LenovoSdkConfig
                {
                    AppId = options.ApiConfig.AppId,
                    MchId = options.ApiConfig.MchId,
                    Key = options.ApiConfig.PrivateKey
                },
            };
            // The account is registered under AccountType.LenovoId's name, which is the name
            // UseLenovoAccount selects.
            accountManager.RegisterAccount(AccountType.LenovoId.ToString(), account);
        }

        /// <summary>
        /// 此账户为默认账户
        /// </summary>
        public static void UseLenovoAccount(this IAccountManager accountManager)
        {
            accountManager.SetCurrentAccount(AccountType.LenovoId.ToString());
        }

        #endregion

        #region 会员同步

        /// <summary>
        /// 设备会员同步到当前联想账户
        /// </summary>
        public static async Task LenovoDeviceVipSyncToLenovoAccountAsync(this IAccountManager accountManager)
        {
            //检查是否可用
            if (!accountManager.IsLogin || accountManager.User.AccountType != AccountType.LenovoId)
            {
                // This is thrown before any network call when no one is logged in or the current
                // user is another account type.
                throw new VipSyncException($"Please log in to your Lenovo account.");
            }

            //获取联想账户服务器信息
            var apiRes = await ServerApiHelper.LoginByIdAsync(new LoginByIdParams
            {
                LoginPlatform = AccountType.LenovoId.GetLoginPlatformString(),
                OpenId = accountManager.User.LoginId,
            }, AppManager.Current.ServerAppConfig);
            if (!apiRes.IsOk)
            {
                throw new LoginException(apiRes.SourceContent);
            }
            // The VIP flag comes from a fresh server login by LoginId, so this check does not rely
            // on the cached User.
            if (apiRes.Data.IsVip)
            {
                throw new VipSyncException($"Your account is already a vip.");
            }

            //获取设备账户
            var deviceUser = await LenovoDeviceEx.GetLenovoDeviceUserInfoAsync(accountManager);
            // GetLenovoDeviceUserInfoAsync performs a device login, which also supplies the Token
            // sent to the server below; it throws if the device account is not registered.
            if (!deviceUser.IsVip)
            {
                throw new VipSyncException($"Your device is not a vip.");
            }

            //查询是否可以同步
            if (await accountManager.QueryLenovoDeviceVipSyncStateAsync())
            {
                // The query repeats the login-type check and performs a second device login; true
                // means this LoginId is already among the ids bound to the device.
                throw new VipSyncException($"Your device has been bound to Lenovo account.");
            }

            //向服务器申请
            var result = await ServerApiHelper.LenovoVipSyncAsync(new LenovoVipSyncParams
            {
                LenovoId = accountManager.User.LoginId,
                AccessToken = deviceUser.Token,
            }, AppManager.Current.ServerAppConfig);
            // A server refusal surfaces its Message in a VipSyncException; on success, the
            // manager's user is refreshed so it reflects the synced VIP.
            if (!result.IsOk)
            {
                throw new VipSyncException($"error: " + result.Message);
            }

            //更新信息
            await accountManager.UpdateUserAsync();
        }

        /// <summary>
        /// 查询当前设备账户是否已绑定到联想账户
        /// </summary>
        public static async Task<bool> QueryLenovoDeviceVipSyncStateAsync(this IAccountManager accountManager)
        {
            //检查是否可用
            if (!accountManager.IsLogin || accountManager.User.AccountType != AccountType.LenovoId)
            {
                throw new VipSyncException($"Please log in to your Lenovo account.");
            }

            //获取设备账户
            var deviceUser = await LenovoDeviceEx.GetLenovoDeviceUserInfoAsync(accountManager);

            var result = await ServerApiHelper.LenovoVipSyncQueryAsync(new LenovoVipSyncQueryParams
            {
                AccessToken = deviceUser.Token,
            }, AppManager.Current.ServerAppConfig);
            if (!result.IsOk)
            {
                throw new VipSyncException(result.Message);
            }

            // A null LenovoIds counts as not bound: ids [A, B] with a current LoginId of B gives
            // true, and null gives false.
            return result.Data.LenovoIds?.Contains(accountManager.User.LoginId) ?? false;
        }

        #endregion

        public static void RegisterLenovoStoreRating(this AppManager appManager, InitFunction<LenovoStoreRatingOptions> initFunc)
        {
            LenovoStoreRatingOptions options = new LenovoStoreRatingOptions();
            initFunc(options);
            // The callback configures the options before the rating object is built and registered
            // with the AppManager.
            appManager.RegisterRating(new LenovoStoreRating(options));
        }
    }
}
