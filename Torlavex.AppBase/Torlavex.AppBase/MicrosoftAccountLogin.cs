using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Windows.System;
using Torlavex.AppBase.Account;
using Torlavex.AppBase.Account.Helpers;
using Torlavex.Server;
using Torlavex.Server.Models;
using AccountType = Torlavex.Models.App.AccountType;

namespace Torlavex.AppBase
{
    internal partial class MicrosoftAccount
    {
        /// <summary>
        /// Finds the signed-in Windows user (a locally authenticated local user) and logs in with the account
        /// server by its NonRoamableId; null when Windows has no such user.
        /// </summary>
        public override async Task<Torlavex.Models.App.User> LoginAsync(Window parentWindow = null)
        {
            var users = await Windows.System.User.FindAllAsync();
            var msUser = users.FirstOrDefault(u => u.Type == UserType.LocalUser && u.AuthenticationStatus == UserAuthenticationStatus.LocallyAuthenticated);
            if (msUser == null)
            {
                return null;
            }
            var nonRoamableId = msUser.NonRoamableId;
            if (string.IsNullOrWhiteSpace(nonRoamableId))
            {
                return null;
            }
            _msUser = msUser;

            var result = await ServerApiHelper.LoginByIdAsync(new LoginByIdParams
            {
                LoginPlatform = AccountType.Microsoft.GetLoginPlatformString(),
                OpenId = nonRoamableId
            }, AppManager.Current.ServerAppConfig);
            if (!result.IsOk || result.Data == null)
            {
                throw new LoginException(result.SourceContent);
            }
            var user = UserHelper.ApiUserInfo2AccountUser(result.Data);
            user.LoginId = nonRoamableId;
            user.AccountType = AccountType.Microsoft;
            return user;
        }
    }
}
