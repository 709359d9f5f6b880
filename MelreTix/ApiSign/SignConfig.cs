/*
 * Holds a process-wide app key and secret in static fields. The static constructor sets them
 * before first access, and the public setters let any caller replace them for the whole process.
 */
namespace MelreTix.ApiSign
{
    public class SignConfig
    {
        private static string appkey = "";
        private static string appsecret = "";
        static SignConfig()
        {
            SignConfig.appkey = "YOUR_APP_KEY";
            SignConfig.appsecret = "YOUR_APP_SECRET";
        }

        public static string AppKey
        {
            get { return appkey; }
            set { appkey = value; }
        }
        public static string AppSecret
        {
            get { return appsecret; }
            set { appsecret = value; }
        }
    }
}
