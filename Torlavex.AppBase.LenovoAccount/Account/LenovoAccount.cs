/*
 * Implements the interactive account login on top of AccountBase. The SDK behind LenovoSdkHelper
 * is initialised lazily and supplies a login token. LenovoApiHelper turns that token into a user
 * id, and ServerApiHelper maps the id to an app User. LoginAsync runs this whole chain, and
 * LogoutAsync hands off to the SDK. UpdateUserAsync first checks that the SDK session still
 * belongs to the stored user, then calls the base refresh. LoginAsync and UpdateUserAsync share
 * the static SDK init state, so whichever runs first initialises it with SdkConfig.
 */
using Torlavex.AppBase;
using Torlavex.LenovoApi;
using Torlavex.LenovoApi.Models;
using Torlavex.LenovoSdk;
using Torlavex.LenovoSdk.Models;
using Torlavex.Models.App;
using Torlavex.Server;
using Torlavex.Server.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Interop;
using Torlavex.AppBase.Account;
using Torlavex.AppBase.Account.Helpers;
using Torlavex.AppBase.Account.Impls;

namespace Torlavex.AppBase.Account
{
    public class LenovoAccount : AccountBase
    {
        /// <summary>
        /// Passed to LenovoSdkHelper.Init only while the SDK is not yet initialised;
        /// RegisterLenovoAccount fills it from the same options as ApiConfig.
        /// </summary>
        public LenovoSdkConfig SdkConfig { get; set; }
        public LenovoApiConfig ApiConfig { get; set; } = new LenovoApiConfig();

        public override async Task<User> UpdateUserAsync(User user)
        {
            if (!LenovoSdkHelper.IsInit)
            {
                // An init failure throws instead of returning null, so callers can tell an SDK
                // fault apart from a user who is not logged in.
                if (!LenovoSdkHelper.Init(SdkConfig))
                {
                    throw new LoginException($"lenovo sdk init error {LenovoSdkHelper.LastResultCode}");
                }
            }

            var loginData = LenovoSdkHelper.GetLoginInfo();
            // A missing or logged-out SDK session returns null rather than throwing.
            if (loginData == null || !loginData.LoginStatus)
            {
                return null;
            }

            var apiData = await LenovoApiHelper.GetUserInfoByTokenAsync(new LenovoApiGetUserInfoByTokenParams {Token = loginData.Token}, ApiConfig);
            if (!apiData.IsOk)
            {
                return null;
            }
            // Rejects a session that belongs to another account: a stored LoginId of "A" with a
            // token that resolves to "B" returns null.
            if (apiData.Data.LenovoId != user.LoginId)
            {
                return null;
            }
            var result = await base.UpdateUserAsync(user);
            // This assignment replaces any Tag set by the base refresh, keeping both the SDK login
            // info and the API user data under fixed keys.
            result.Tag = new Dictionary<string, object>
            {
                ["sdk_data"] = loginData,
                ["api_data"] = apiData.Data,

            };
            return result;
        }

        public override async Task<User> LoginAsync(Window parentWindow = null)
        {
            if (!LenovoSdkHelper.IsInit)
            {
                if (!LenovoSdkHelper.Init(SdkConfig))
                {
                    throw new LoginException($"lenovo sdk init error {LenovoSdkHelper.LastResultCode}");
                }
            }

            IntPtr handle = IntPtr.Zero;
            if (parentWindow != null)
            {
                handle = new WindowInteropHelper(parentWindow).Handle;
            }

            LenovoSdkLoginInfoData info = await LenovoSdkHelper.LoginAsync(handle);
            // A failed login with LastResultCode 0 is treated as no login and returns null; any
            // other code throws.
            if (!info.LoginStatus)
            {
                if (LenovoSdkHelper.LastResultCode == 0)
                {
                    return null;
                }
                throw new LoginException($"lenovo sdk login error {LenovoSdkHelper.LastResultCode}");
            }

            var apiResult = await LenovoApiHelper.GetUserInfoByTokenAsync(new LenovoApiGetUserInfoByTokenParams { Token = info.Token }, ApiConfig);
            if (!apiResult.IsOk)
            {
                throw new LoginException($"lenovo api login error {LenovoSdkHelper.LastResultCode}");
            }

            AccountType accountType = AccountType.LenovoId;

            // The app server keys the login on the id returned by the API, not on the SDK token.
            var loginResult = await ServerApiHelper.LoginByIdAsync(new LoginByIdParams
            {
                LoginPlatform = accountType.GetLoginPlatformString(),
                OpenId = apiResult.Data.LenovoId
            }, AppManager.Current.ServerAppConfig);
            if (!loginResult.IsOk)
            {
                throw new LoginException(loginResult.SourceContent);
            }

            User user = UserHelper.ApiUserInfo2AccountUser(loginResult.Data);
            user.LoginId = apiResult.Data.LenovoId;
            user.AccountType = accountType;
            user.AccountTypeImage = "/Torlavex.AppBase.LenovoAccount;component/Resources/lx.png";
            // Unlike UpdateUserAsync, which stores a dictionary, Tag here holds the SDK login info
            // object itself.
            user.Tag = info;
            return user;
        }

        public override async Task LogoutAsync()
        {
            await LenovoSdkHelper.LogoutAsync();
        }
    }
}
