using Torlavex.Analysis;
using Torlavex.AppBase.Account;
using Torlavex.AppBase.Pay;
using Torlavex.AppBase.Ratings;
using Torlavex.Models.App;
using Torlavex.Server;

namespace Torlavex.AppBase
{
    /// <summary>
    /// Sets up an options object at registration.
    /// </summary>
    public delegate void InitFunction<T>(T options);

    public class AppInfo
    {
        /// <summary>
        /// Where this build is published.
        /// </summary>
        public PublishPlatform Platform { get; set; }
    }

    /// <summary>
    /// The program's parts: accounts, payment, analytics and rating. The program sets them up at start.
    /// </summary>
    public class AppManager
    {
        public static AppManager Current { get; } = new AppManager();

        public IAccountManager Account { get; } = new AccountManager();

        public IPaymentManager Payment { get; } = new PaymentManager();

        public LocalAnalysis Analysis { get; } = new LocalAnalysis();

        public AppInfo AppInfo { get; } = new AppInfo();

        public ServerAppConfig ServerAppConfig { get; } = new ServerAppConfig();

        private IRating _rating;

        public void RegisterRating(IRating rating)
        {
            _rating = rating;
        }

        /// <summary>
        /// Opens the registered rating window; does nothing when none is registered.
        /// </summary>
        public void OpenRatingWindow()
        {
            _rating?.OpenRatingWindow();
        }
    }
}
