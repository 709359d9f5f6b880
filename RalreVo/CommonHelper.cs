/*
 * Holds the process-wide state the shared dialogs read: the database connection string, the
 * current package record, the channel and user name, and the active language dictionary. The
 * static constructor sets the database path and picks a language from the UI culture before any
 * member is used. Initialize must run before a complaint is sent, because ComplaintHelper reads
 * CurrentPackage and CurrentChannel from here. IsAgreePotocolAndPolicy shows ProtocolView, whose
 * view model stores the user's answer in settings.
 */
using RalreVo.Models;
using RalreVo.Views;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;

namespace RalreVo
{
    public static class CommonHelper
    {
        public static string DBConnection;
        public static PackageInfo CurrentPackage { get; private set; }
        public static PackageChannel CurrentChannel { get; set; }
        public static string CurrentUserName { get; set; }

        /// <summary>
        /// All views share this one instance and put it in slot 0 of their MergedDictionaries.
        /// SwitchLanguage only changes its Source, so the views keep pointing at the same object.
        /// </summary>
        internal static ResourceDictionary LanguageDic { get; }
        internal static string LanguageName { get; set; }

        static CommonHelper()
        {
            DBConnection = @"Data Source=" + System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Resources\JalbeRa.db");
            LanguageDic = new ResourceDictionary();
            SwitchLanguage(System.Globalization.CultureInfo.CurrentUICulture.Name);
        }

        public static void Initialize(string appName, PackageChannel channel)
        {
            CurrentChannel = channel;
            using (var connection = new SQLiteConnection(DBConnection))
            {
                using (var cmd = new SQLiteCommand(connection))
                {
                    connection.Open();
                    cmd.CommandText = "SELECT * FROM AppInfo WHERE AppName = @appName";
                    cmd.Parameters.AddWithValue("@appName", appName);
                    using (var dataAdapter = new SQLiteDataAdapter(cmd))
                    using (DataTable dt = new DataTable())
                    {
                        dataAdapter.Fill(dt);
                        // A package is loaded only when exactly one row matches. With no rows or
                        // several rows, CurrentPackage keeps its previous value.
                        if (dt.Rows.Count == 1)
                        {
                            // The table becomes a JSON array of objects keyed by column name, so
                            // columns map onto PackageInfo properties by name. Ignoring nulls
                            // leaves a property at its default where the column is empty.
                            var json = Newtonsoft.Json.JsonConvert.SerializeObject(dt, Newtonsoft.Json.Formatting.Indented);
                            var setting = new Newtonsoft.Json.JsonSerializerSettings { NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore };
                            CurrentPackage = Newtonsoft.Json.JsonConvert.DeserializeObject<List<PackageInfo>>(json, setting)[0];

                            var dic = PackageHelper.GetAppInfoDicFromTable("VipPriceID", appName);
                            CurrentPackage.VipPriceIDDic = new Dictionary<PackageChannel, string[]>();
                            foreach (var kv in dic)
                            {
                                // Keys that are not PackageChannel names are skipped. Each value
                                // is a comma list, so "a,b" becomes two IDs, and a null value
                                // stays null.
                                if (Enum.TryParse<PackageChannel>(kv.Key, out var priceChannel))
                                {
                                    CurrentPackage.VipPriceIDDic.Add(priceChannel, kv.Value?.Split(','));
                                }
                            }
                        }
                    }
                }
            }
            if (CurrentPackage != null)
                CurrentPackage.DisplayNames = PackageHelper.GetAppInfoDicFromTable("DisplayName", appName);
        }

        public static void SwitchLanguage(string languageName)
        {
            List<string> languageNames = new List<string>
            {
                "de-DE",
                "en-US",
                "es-ES",
                "fr-FR",
                "ja-JP",
                "ko-KR",
                "pt-PT",
                "ru-RU",
                "th-TH",
                "vi-VN",
                "zh-CN"
            };
            // The match is by substring, so "fr" picks "fr-FR". A culture outside the list, such
            // as "en-GB", finds nothing and falls back to "zh-CN".
            languageName = languageNames.FirstOrDefault(name => name.Contains(languageName));
            if (string.IsNullOrEmpty(languageName))
            {
                languageName = "zh-CN";
            }
            string assemblyName = Assembly.GetExecutingAssembly().GetName().Name;
            LanguageDic.Source = new Uri($@"/{assemblyName};component/Resources/Languages/{languageName}.xaml", UriKind.Relative);
            LanguageName = languageName;
        }

        public static Task<bool> IsAgreePotocolAndPolicy()
        {
            // This runs on a pool thread; only the dialog is sent back to the UI thread, and
            // callers await the answer.
            return Task.Run(() =>
            {
                // The dialog is skipped only when the saved consent is true and PackageHelper
                // reports that the protocol and policy are unchanged.
                if (PackageHelper.IsProtocolOrPolicyNotChanged() && Properties.Settings.Default.AgreeProtocolAndPolicy)
                {
                    return true;
                }

                bool? agreed = false;
                Application.Current.Dispatcher.Invoke(() =>
                {
                    // ShowDialog blocks until ProtocolViewModel's Agree or Refuse closes the
                    // window; both also save the choice to settings.
                    agreed = new ProtocolView().ShowDialog();
                    return agreed.Value;
                });
                return agreed.Value;
            });
        }

        public static void ShowContactUsView()
        {
            new ContactUsView().ShowDialog();
        }

        public static void ShowComplaintView()
        {
            new ComplaintView().ShowDialog();
        }
    }
}
