using System;
using System.Threading.Tasks;
using System.Windows;
using Torlavex.AppBase.Account.Impls;
using Torlavex.Models.App;

namespace Torlavex.AppBase.Account
{
    public enum LoginState
    {
        NotLoggedIn,
        LoggedIn
    }

    public class UserChangingEventArgs : EventArgs
    {
        /// <summary>
        /// The user about to become the current one; a handler may amend it. Null at logout.
        /// </summary>
        public User NewUser { get; set; }
    }

    public interface IAccountManager
    {
        bool IsLogin { get; }
        User User { get; }
        LoginState LoginState { get; }

        /// <summary>
        /// Raised when LoginState changes; the sender is the AccountManager.
        /// </summary>
        event EventHandler LoginStateChanged;

        /// <summary>
        /// Raised before User changes, so that a handler can amend the new user.
        /// </summary>
        event EventHandler<UserChangingEventArgs> UserChanging;

        void RegisterAccount(string name, AccountBase account);
        void SetCurrentAccount(string name);
        AccountBase GetAccount(string name);

        /// <summary>
        /// Logs in with the current account.
        /// </summary>
        Task<bool> LoginAsync(Window parentWindow = null);
        Task<bool> LoginWithAccountNameAsync(string name, Window parentWindow = null);

        /// <summary>
        /// Restores the login kept on disk and refreshes it through its account.
        /// </summary>
        Task<bool> LoginByCacheAsync();
        Task UpdateUserAsync();
        Task LogoutAsync();

        void SetAttachedPropertyValue(string key, object value);
        object GetAttachedPropertyValueOrDefault(string key, object defaultValue);
    }
}
