/*
 * Plain configuration holders: the registration extensions fill LenovoConfig through an init
 * callback and then copy its values into both the SDK config and the API config.
 */
using Torlavex.AppBase;
using Torlavex.AppBase.Account;

namespace Torlavex.AppBase.Account
{
    public class LenovoAccountOptions
    {
        public LenovoConfig ApiConfig { get; set; } = new LenovoConfig();
    }

    public class LenovoConfig
    {
        public long MchId { get; set; }
        public long AppId { get; set; }
        public string PrivateKey { get; set; }
    }
}
