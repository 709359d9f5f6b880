using System.Threading.Tasks;
using System.Windows;
using Torlavex.AppBase.Account.Helpers;
using Torlavex.Models.App;
using Torlavex.Server;
using Torlavex.Server.Models;

namespace Torlavex.AppBase.Account.Impls
{
    /// <summary>
    /// One kind of account, registered with the account manager by name.
    /// </summary>
    public abstract class AccountBase
    {
        /// <summary>
        /// Whether a login is kept on disk and restored at the next start.
        /// </summary>
        public virtual bool KeepLogin => false;

        public abstract Task<User> LoginAsync(Window parentWindow = null);

        /// <summary>
        /// Refreshes the user from the account server; null when the server does not know it.
        /// </summary>
        public virtual async Task<User> UpdateUserAsync(User user)
        {
            var result = await ServerApiHelper.LoginByIdAsync(new LoginByIdParams
            {
                LoginPlatform = user.AccountType.GetLoginPlatformString(),
                OpenId = user.LoginId
            }, AppManager.Current.ServerAppConfig);
            if (!result.IsOk || result.Data == null)
            {
                return null;
            }
            var updated = UserHelper.ApiUserInfo2AccountUser(result.Data);
            updated.LoginId = user.LoginId;
            updated.AccountType = user.AccountType;
            updated.AccountTypeImage = user.AccountTypeImage;
            updated.DeviceId = user.DeviceId;
            updated.DeviceUserId = user.DeviceUserId;
            return updated;
        }

        public abstract Task LogoutAsync();
    }
}
