/*
 * Extension methods on IAccountManager that register the device account, log in with it, and lend
 * its VIP status to other accounts. AutoLoginWithCacheOrLenovoDeviceAsync tries the cached login
 * first and falls back to the device account. It also hooks LoginStateChanged, so a device login
 * is retried whenever the manager drops to NotLoggedIn, gated by a shared rate limiter.
 * EnableUsingLenovoDeviceVipInfo hooks UserChanging, so each incoming non-device user gets the
 * device ids and, when the rules allow, the device's VIP fields. Each setup method removes its
 * handler before adding it, so repeated calls leave one subscription.
 */
using Torlavex.AppBase;
using Torlavex.AppBase.Account;
using Torlavex.AppBase.Account.Impls;
using Torlavex.Common.TorlavexDev;
using Torlavex.Common.Utils;
using Torlavex.LenovoApi.Models;
using Torlavex.LenovoSdk;
using Torlavex.LenovoSdk.Models;
using Torlavex.Models.App;
using System;
using System.Threading.Tasks;
using System.Windows;

namespace Torlavex.AppBase.Account
{
    /// <summary>
    /// 本地联想设备登录扩展
    /// </summary>
    public static class LenovoDeviceEx
    {
        #region 联想设备账户

        /// <summary>
        /// A single static instance is shared by every manager this handler serves, and it is
        /// checked with one constant key, so all automatic device re-logins count against the same
        /// limit.
        /// </summary>
        private static readonly RateLimiter s_r_rateLimiter = new RateLimiter(10, TimeSpan.FromSeconds(60));

        /// <summary>
        /// 本地设备登录扩展
        /// </summary>
        public static void RegisterLenovoDeviceAccount(this IAccountManager accountManager, InitFunction<LenovoAccountOptions> initFunc)
        {
            //初始化配置
            LenovoAccountOptions options = new LenovoAccountOptions();
            // The callback fills options before anything is read; the device account gets the same
            // values in both configs, with PrivateKey passed as the SDK Key.
            initFunc(options);

            //注册账号登录方式
            LenovoDeviceAccount account = new LenovoDeviceAccount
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
                }
            };
            // The account is registered under the enum's name, which is the string every other
            // method here uses to look it up.
            accountManager.RegisterAccount(AccountType.LenovoDeviceId.ToString(), account);
        }

        /// <summary>
        /// 此账户为默认账户
        /// </summary>
        public static void UseLenovoDeviceAccount(this IAccountManager accountManager)
        {
            accountManager.SetCurrentAccount(AccountType.LenovoDeviceId.ToString());
        }

        /// <summary>
        /// 设置测试设备Id
        /// </summary>
        public static void SetTestLenovoDeviceId(this IAccountManager accountManager,string deviceId)
        {
            LenovoSdkHelper.SetTestDeviceID(deviceId);
        }

        /// <summary>
        /// 获取设备用户信息
        /// </summary>
        public static Task<User> GetLenovoDeviceUserInfoAsync(this IAccountManager accountManager)
        {
            // This runs a full device login rather than reading the current user, so each call
            // goes to the server; an unregistered account throws instead of returning null.
            var account = accountManager.GetAccount(AccountType.LenovoDeviceId.ToString());
            if (account == null)
            {
                throw new LoginException("LenovoDevice login method not registered.");
            }
            return account.LoginAsync();
        }

        /// <summary>
        /// 使用联想设备进行登录
        /// </summary>
        public static Task<bool> LoginWithLenovoDeviceAsync(this IAccountManager accountManager, Window parentWindow = null)
        {
            return accountManager.LoginWithAccountNameAsync(AccountType.LenovoDeviceId.ToString(), parentWindow);
        }

        /// <summary>
        /// 尝试使用联想设备进行登录
        /// </summary>
        public static async Task<bool> TryLoginWithLenovoDeviceAsync(this IAccountManager accountManager, Window parentWindow = null)
        {
            try
            {
                // Any exception from the login is logged and reported as false, so callers only
                // see success or failure.
                return await accountManager.LoginWithLenovoDeviceAsync(parentWindow);
            }
            catch (Exception e)
            {
                TorlavexDev.Logger.Error(e);
                return false;
            }
        }

        /// <summary>
        /// 尝试使用缓存或者使用联想设备进行登录
        /// </summary>
        public static async Task<bool> AutoLoginWithCacheOrLenovoDeviceAsync(this IAccountManager accountManager)
        {
            // Removing the handler first keeps a single subscription however often auto-login
            // runs; the handler stays attached after this method returns.
            accountManager.LoginStateChanged -= AccountManager_LoginStateChanged;
            accountManager.LoginStateChanged += AccountManager_LoginStateChanged;

            bool loggedIn = await accountManager.LoginByCacheAsync();
            if (!loggedIn)
            {
                // The device login is tried only when the cache yields nothing, and its exceptions
                // propagate, unlike in the Try variant below.
                return await accountManager.LoginWithLenovoDeviceAsync();
            }

            return loggedIn;
        }

        /// <summary>
        /// As an async void event handler, the retry runs without being awaited by the event
        /// source; TryLoginWithLenovoDeviceAsync catches login errors and logs them.
        /// </summary>
        private static async void AccountManager_LoginStateChanged(object sender, EventArgs e)
        {
            // The cast to the concrete AccountManager means the sender has to be that class for
            // LoginState to be read.
            AccountManager accountManager = (AccountManager)sender;
            // Because of the && short-circuit, the limiter is consulted only when logged out, so
            // other state changes do not use up its allowance.
            if (accountManager.LoginState == LoginState.NotLoggedIn
                && s_r_rateLimiter.CheckRequest("LoginWithLenovoDevice"))
            {
                await accountManager.TryLoginWithLenovoDeviceAsync();
            }
        }

        /// <summary>
        /// 尝试使用缓存或者使用联想设备进行登录
        /// </summary>
        public static async Task<bool> TryAutoLoginWithCacheOrLenovoDeviceAsync(this IAccountManager accountManager)
        {
            try
            {
                return await accountManager.AutoLoginWithCacheOrLenovoDeviceAsync();
            }
            catch (Exception e)
            {
                TorlavexDev.Logger.Error(e);
                return false;
            }
        }

        /// <summary>
        /// 启用使用联想设备VIP信息
        /// </summary>
        public static void EnableUsingLenovoDeviceVipInfo(this IAccountManager accountManager, bool forceUsing = false)
        {
            accountManager.UserChanging -= AccountManager_UserChanging;
            accountManager.UserChanging += AccountManager_UserChanging;
            // The flag is stored as an attached property on the manager, so the shared static
            // handler reads the value belonging to whichever manager raised the event.
            accountManager.SetAttachedPropertyValue(AccountType.LenovoDeviceId.ToString() + "_ForceUsingLenovoDeviceVipInfo", forceUsing);
        }

        /// <summary>
        /// 用户更改事件，出现时向用户注入联想设备会员信息
        /// </summary>
        private static void AccountManager_UserChanging(object sender, UserChangingEventArgs e)
        {
            // There is nothing to attach when there is no new user or when the new user is the
            // device account itself.
            if (e.NewUser == null || e.NewUser.AccountType == AccountType.LenovoDeviceId)
            {
                return;
            }

            var accountManager = (IAccountManager)sender;

            User deviceUser = null;
            try
            {
                // The handler is synchronous, so the device login runs on the thread pool and is
                // waited on through Result; a failure is logged and leaves deviceUser null.
                deviceUser = Task.Run(() => accountManager.GetLenovoDeviceUserInfoAsync()).Result;
            }
            catch (Exception exp)
            {
                TorlavexDev.Logger.Error(exp);
            }

            // Whenever a device user was obtained, the new user gets the device's LoginId and
            // server Id, regardless of the VIP rules below.
            if (e.NewUser != null && deviceUser != null)
            {
                e.NewUser.DeviceId = deviceUser.LoginId;
                e.NewUser.DeviceUserId = deviceUser.Id;
            }

            string key = AccountType.LenovoDeviceId.ToString() + "_ForceUsingLenovoDeviceVipInfo";
            var forceUsing = (bool)accountManager.GetAttachedPropertyValueOrDefault(key, false);
            // VIP is copied when forced or when the new user has none of its own. With force=false
            // and NewUser.IsVip=true, the user keeps its own VIP; with force=true and a VIP
            // device, the device's VIP overwrites it. A device without VIP never clears the user's
            // VIP.
            if (forceUsing || !e.NewUser.IsVip)
            {
                try
                {
                    if (deviceUser != null)
                    {
                        if (deviceUser.IsVip)
                        {
                            e.NewUser.IsVip = true;
                            e.NewUser.VipStartTime = deviceUser.VipStartTime;
                            e.NewUser.VipExpiredTime = deviceUser.VipExpiredTime;
                            e.NewUser.VipType = deviceUser.VipType;
                            // VipDeviceId and VipDeviceUserId record which device account the VIP
                            // came from.
                            e.NewUser.VipDeviceId = deviceUser.LoginId;
                            e.NewUser.VipDeviceUserId = deviceUser.Id;
                        }
                    }
                }
                catch (Exception exp)
                {
                    TorlavexDev.Logger.Error(exp);
                }
            }
        }

        #endregion
    }
}
