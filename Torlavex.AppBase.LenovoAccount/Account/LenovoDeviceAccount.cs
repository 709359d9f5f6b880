/*
 * Provides a silent, device-bound account. Instead of an interactive login, it reads the SDK's
 * device id and sends it as the OpenId for a server login. KeepLogin is overridden to true, and
 * logout does nothing.
 */
using Torlavex.LenovoApi.Models;
using Torlavex.LenovoApi;
using Torlavex.LenovoSdk.Models;
using Torlavex.LenovoSdk;
using Torlavex.Models.App;
using Torlavex.Server;
using Torlavex.Server.Models;
using System;
using System.Threading.Tasks;
using System.Windows;
using Torlavex.AppBase.Account;
using Torlavex.AppBase.Account.Helpers;
using Torlavex.AppBase.Account.Impls;

namespace Torlavex.AppBase.Account
{
    [DeviceAccount]
    public class LenovoDeviceAccount : AccountBase
    {
        public LenovoSdkConfig SdkConfig { get; set; }
        public LenovoApiConfig ApiConfig { get; set; } = new LenovoApiConfig();

        public override bool KeepLogin => true;

        public override async Task<User> LoginAsync(Window parentWindow = null)
        {
            if (!LenovoSdkHelper.IsInit)
            {
                if (!LenovoSdkHelper.Init(SdkConfig))
                {
                    throw new LoginException($"lenovo sdk init error {LenovoSdkHelper.LastResultCode}");
                }
            }

            var deviceId = LenovoSdkHelper.GetDeviceID();
            AccountType accountType = AccountType.LenovoDeviceId;
            // EnabledLimit is set to false here, while the interactive login leaves it unset.
            var loginResult = await ServerApiHelper.LoginByIdAsync(new LoginByIdParams
            {
                LoginPlatform = accountType.GetLoginPlatformString(),
                OpenId = deviceId,
                EnabledLimit = false
            }, AppManager.Current.ServerAppConfig);
            if (!loginResult.IsOk)
            {
                throw new LoginException(loginResult.SourceContent);
            }

            User user = UserHelper.ApiUserInfo2AccountUser(loginResult.Data);
            user.LoginId = deviceId;
            user.DeviceId = deviceId;
            // LenovoDeviceEx later reads LoginId and Id from this user to fill another account's
            // device and VIP-source fields.
            user.DeviceUserId = user.Id;
            user.AccountType = accountType;
            user.AccountTypeImage = "/Torlavex.AppBase.LenovoAccount;component/Resources/lx.png";
            return user;
        }

        /// <summary>
        /// Completes at once; LoginAsync only reads the device id and never calls the SDK login, so
        /// there is no SDK session to close.
        /// </summary>
        public override Task LogoutAsync()
        {
            return Task.CompletedTask;
        }
    }
}
