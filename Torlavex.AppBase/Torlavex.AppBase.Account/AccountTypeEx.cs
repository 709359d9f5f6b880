using Torlavex.Models.App;

namespace Torlavex.AppBase.Account
{
    public static class AccountTypeEx
    {
        /// <summary>
        /// The login platform code of the account server (LX is the Lenovo id, as the payment server's callers send it).
        /// </summary>
        public static string GetLoginPlatformString(this AccountType accountType)
        {
            switch (accountType)
            {
                case AccountType.Microsoft:
                    return "MS";
                case AccountType.LenovoId:
                    return "LX";
                default:
                    return "LXDEVICE";
            }
        }
    }
}
