using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using Newtonsoft.Json;
using Torlavex.AppBase.Account.Impls;
using Torlavex.Common.TorlavexDev;
using Torlavex.Models.App;

namespace Torlavex.AppBase.Account
{
    /// <summary>
    /// Holds the registered account kinds and the logged-in user. A login through an account whose KeepLogin is
    /// true is kept in the file account.json of the program's folder.
    /// </summary>
    public class AccountManager : IAccountManager
    {
        private class LoginCache
        {
            public string AccountName { get; set; }
            public User User { get; set; }
        }

        private readonly Dictionary<string, AccountBase> r_accounts = new Dictionary<string, AccountBase>();
        private readonly Dictionary<string, object> r_attachedProperties = new Dictionary<string, object>();
        private string _currentAccountName;
        private string _loggedInAccountName;
        private LoginState _loginState = LoginState.NotLoggedIn;

        public bool IsLogin => LoginState == LoginState.LoggedIn;

        public User User { get; private set; }

        public LoginState LoginState
        {
            get => _loginState;
            private set
            {
                if (_loginState == value)
                {
                    return;
                }
                _loginState = value;
                LoginStateChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler LoginStateChanged;

        public event EventHandler<UserChangingEventArgs> UserChanging;

        private static string CacheFile => AppData.GetPath("account.json");

        public void RegisterAccount(string name, AccountBase account)
        {
            r_accounts[name] = account;
            if (_currentAccountName == null)
            {
                _currentAccountName = name;
            }
        }

        public void SetCurrentAccount(string name)
        {
            _currentAccountName = name;
        }

        public AccountBase GetAccount(string name)
        {
            return name != null && r_accounts.TryGetValue(name, out var account) ? account : null;
        }

        public Task<bool> LoginAsync(Window parentWindow = null)
        {
            return LoginWithAccountNameAsync(_currentAccountName, parentWindow);
        }

        public async Task<bool> LoginWithAccountNameAsync(string name, Window parentWindow = null)
        {
            var account = GetAccount(name);
            if (account == null)
            {
                throw new LoginException($"{name} login method not registered.");
            }
            User user;
            try
            {
                user = await account.LoginAsync(parentWindow);
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return false;
            }
            if (user == null)
            {
                return false;
            }
            SetUser(name, user);
            return true;
        }

        public async Task<bool> LoginByCacheAsync()
        {
            LoginCache cache;
            try
            {
                if (!File.Exists(CacheFile))
                {
                    return false;
                }
                cache = JsonConvert.DeserializeObject<LoginCache>(File.ReadAllText(CacheFile));
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return false;
            }
            var account = GetAccount(cache?.AccountName);
            if (account == null || cache.User == null)
            {
                return false;
            }
            User user;
            try
            {
                user = await account.UpdateUserAsync(cache.User);
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return false;
            }
            if (user == null)
            {
                File.Delete(CacheFile);
                return false;
            }
            SetUser(cache.AccountName, user);
            return true;
        }

        public async Task UpdateUserAsync()
        {
            var account = GetAccount(_loggedInAccountName);
            if (!IsLogin || account == null)
            {
                return;
            }
            try
            {
                var user = await account.UpdateUserAsync(User);
                if (user != null)
                {
                    SetUser(_loggedInAccountName, user);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }

        public async Task LogoutAsync()
        {
            var account = GetAccount(_loggedInAccountName);
            if (account != null)
            {
                await account.LogoutAsync();
            }
            UserChanging?.Invoke(this, new UserChangingEventArgs());
            User = null;
            _loggedInAccountName = null;
            if (File.Exists(CacheFile))
            {
                File.Delete(CacheFile);
            }
            LoginState = LoginState.NotLoggedIn;
        }

        private void SetUser(string accountName, User user)
        {
            var args = new UserChangingEventArgs { NewUser = user };
            UserChanging?.Invoke(this, args);
            User = args.NewUser;
            _loggedInAccountName = accountName;
            if (r_accounts[accountName].KeepLogin)
            {
                File.WriteAllText(CacheFile, JsonConvert.SerializeObject(new LoginCache { AccountName = accountName, User = User }));
            }
            LoginState = LoginState.LoggedIn;
        }

        public void SetAttachedPropertyValue(string key, object value)
        {
            r_attachedProperties[key] = value;
        }

        public object GetAttachedPropertyValueOrDefault(string key, object defaultValue)
        {
            return r_attachedProperties.TryGetValue(key, out var value) ? value : defaultValue;
        }
    }
}
