/*
 * Shared package helpers: opening web, mail and Store links through the shell, version and install
 * timestamps, a check of whether the online policy and protocol documents changed, and reading one
 * app's row from a SQLite table into a dictionary. Package data comes from
 * CommonHelper.CurrentPackage, whose URLs and display strings pick a variant based on
 * CommonHelper.LanguageName and CommonHelper.CurrentChannel. The document check keeps SHA-1 hashes
 * in Settings and clears the agreement flag when either hash differs from the stored one. The
 * remaining types hold the data these helpers read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Windows.Media;
using RalreVo.Properties;
using TorlaVexTools.Web;

namespace RalreVo.Models
{
    public static class PackageHelper
    {


        /// <summary>
        /// The string goes to the shell with UseShellExecute, so Windows opens it with the handler
        /// registered for its scheme (web, mailto, ms-windows-store). Blank input is ignored, and
        /// disposing the Process releases only its handle, not the launched program.
        /// </summary>
        public static void OpenUrl(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
                return;
            using (var process = new Process())
            {
                process.StartInfo = new ProcessStartInfo(url) { UseShellExecute = true };
                process.Start();
            }
        }
        public static void OpenProtocol()
        {
            OpenUrl(CommonHelper.CurrentPackage.ProtocolUrl);
        }
        public static void OpenPolicy()
        {
            OpenUrl(CommonHelper.CurrentPackage.PolicyUrl);
        }
        public const string DeveloperName = "Example Studio Inc";
        public const string OfficialWebsite = "https://www.vendor.example";

        public const string OfficialEmail = "windows-support@vendor.example";
        public static void OpenOfficialWebsite()
        {
            OpenUrl(PackageHelper.OfficialWebsite);
        }
        public static void OpenOfficialEmail()
        {
            OpenUrl("mailto:" + OfficialEmail);
        }
        public static void OpenDeveloperPage()
        {
            OpenUrl("ms-windows-store://publisher/?name=" + DeveloperName);
        }
        /// <summary>
        /// These three values are captured once at type initialization: the product version, the
        /// creation time of the app's base folder as the install time, and the executable's last
        /// write time as the update time.
        /// </summary>
        public static readonly string CurrentVersion = Application.ProductVersion;
        public static readonly DateTime FirstInstallTime = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).CreationTime;
        public static readonly DateTime LastUpdateTime = new FileInfo(Application.ExecutablePath).LastWriteTime;
        /// <summary>
        /// The Store product page is used only in the MicrosoftStore channel when a product ID is
        /// present; every other case falls back to OfficialUrl.
        /// </summary>
        public static void OpenAppPageInStore(BasePackageInfo info)
        {
            if (CommonHelper.CurrentChannel == PackageChannel.MicrosoftStore && !string.IsNullOrEmpty(info.MSProductID))
                OpenUrl("ms-windows-store://pdp/?productid=" + info.MSProductID);
            else
                OpenUrl(info.OfficialUrl);
        }
        /// <summary>
        /// This uses the current package's product ID whatever the channel.
        /// </summary>
        public static void OpenEvalutePageInStore()
        {
            OpenUrl("ms-windows-store://review/?productid=" + CommonHelper.CurrentPackage.MSProductID);
        }

        /// <summary>
        /// Returns true only when both URLs are set and both downloaded documents hash to the
        /// values saved last time. A missing URL returns false without touching settings.
        /// </summary>
        public static bool IsProtocolOrPolicyNotChanged()
        {
            if (string.IsNullOrEmpty(CommonHelper.CurrentPackage.PolicyUrl) || string.IsNullOrEmpty(CommonHelper.CurrentPackage.ProtocolUrl))
                return false;
            var lastPolicyHash = Settings.Default.PolicyHash;
            var lastProtocolHash = Settings.Default.ProtocolHash;
            // Both documents are downloaded before anything is saved, so a failing download throws
            // out of this method and leaves the stored hashes and the agreement flag unchanged.
            using (var webClient = new HttpWebClient())
            {
                using (var algorithm = SHA1.Create())
                {
                    var policyBytes = webClient.DownloadData(CommonHelper.CurrentPackage.PolicyUrl);
                    var protocolBytes = webClient.DownloadData(CommonHelper.CurrentPackage.ProtocolUrl);
                    // BitConverter.ToString produces dash-separated uppercase hex, the same string
                    // form that is stored and compared on the next call.
                    var newPolicyHash = BitConverter.ToString(algorithm.ComputeHash(policyBytes));
                    var newProtocolHash = BitConverter.ToString(algorithm.ComputeHash(protocolBytes));
                    var notChanged = (lastPolicyHash == newPolicyHash && lastProtocolHash == newProtocolHash);
                    // Any change revokes the earlier agreement. The new hashes are saved either
                    // way, so the next call compares against the current documents.
                    if (!notChanged)
                        Settings.Default.AgreeProtocolAndPolicy = false;
                    Settings.Default.PolicyHash = newPolicyHash;
                    Settings.Default.ProtocolHash = newProtocolHash;
                    Settings.Default.Save();
                    return notChanged;
                }
            }
        }
        /// <summary>
        /// Selects rows of tableName whose AppName equals appName and maps column name to value
        /// only when exactly one row matched. Zero or several matches give an empty dictionary.
        /// </summary>
        public static Dictionary<string, string> GetAppInfoDicFromTable(string tableName, string appName)
        {
            var dic = new Dictionary<string, string>();
            using (var connection = new SQLiteConnection(CommonHelper.DBConnection))
            {
                using (var command = new SQLiteCommand(connection))
                {
                    connection.Open();
                    // tableName is spliced into the SQL text, while appName is bound as a
                    // parameter.
                    command.CommandText = ($"SELECT * FROM {tableName} WHERE AppName = @appName");
                    command.Parameters.AddWithValue("@appName", appName);
                    using (var dataAdapter = new SQLiteDataAdapter(command))
                    {
                        using (var dataTable = new DataTable())
                        {
                            dataAdapter.Fill(dataTable);
                            // Drops the first result column; for example, columns (Id, AppName,
                            // Url) yield the keys AppName and Url.
                            dataTable.Columns.RemoveAt(0);
                            if (dataTable.Rows != null && dataTable.Rows.Count == 1)
                            {
                                for (int i = 0; i < dataTable.Columns.Count; i++)
                                {
                                    var column = dataTable.Columns[i];
                                    // The as-string cast turns non-text cells, such as integers or
                                    // DBNull, into null values.
                                    dic.Add(column.ColumnName, dataTable.Rows[0][column] as string);
                                }
                            }
                        }
                    }

                }

            }
            return dic;
        }
    }
    public class BasePackageInfo
    {
        public string AppName { get; set; }
        public string AppIcon { get; set; }
        public string MSProductID { get; set; }
        public string OfficialUrl { get; set; }
        public Dictionary<string, string> DisplayNames { get; set; }
        public Dictionary<string, string> Descriptions { get; set; }
        /// <summary>
        /// The lookup key is the first two letters of LanguageName, e.g. "zh-CN" gives "zh". A null
        /// dictionary yields null, but a missing key throws KeyNotFoundException, and a name
        /// shorter than two characters makes Substring throw.
        /// </summary>
        public string DisplayName => DisplayNames?[CommonHelper.LanguageName.Substring(0, 2)];
        public string Description => Descriptions?[CommonHelper.LanguageName.Substring(0, 2)];
    }
    public sealed class PackageInfo : BasePackageInfo
    {


        public string PackageName { get; set; }
        public string WechatAppID { get; set; }
        public string WechatPayID { get; set; }
        public string AlipayAppID { get; set; }
        public string WechatAuthKey { get; set; }
        public string LantanexAuthKey { get; set; }
        public Dictionary<PackageChannel, string[]> VipPriceIDDic { get; set; }
        /// <summary>
        /// Returns the price IDs for the current channel, with the same null and missing-key
        /// behavior as DisplayName.
        /// </summary>
        public string[] VipPriceIDs => VipPriceIDDic?[CommonHelper.CurrentChannel];
        public string GoogleAnalysisTID { get; set; }
        public string GoogleAnalysisAppName { get; set; }
        public string TorlaVexAnalysisAppName { get; set; }
        public string TorlaVexAnalysisDBFolderName { get; set; }
        public string ProtocolUrl
        {
            get
            {
                // Only the exact string "zh-CN" selects the Chinese URL; every other language name
                // gets the English one.
                if (CommonHelper.LanguageName == "zh-CN")
                    return ProtocolUrl_cn;
                else
                    return ProtocolUrl_en;
            }
        }
        public string PolicyUrl
        {
            get
            {
                if (CommonHelper.LanguageName == "zh-CN")
                {
                    // Under zh-CN, the PolicyUrl_Huawei value wins for its channel when it is
                    // non-empty; otherwise PolicyUrl_cn is used.
                    if (CommonHelper.CurrentChannel == PackageChannel.Huawei && !string.IsNullOrEmpty(PolicyUrl_Huawei))
                        return PolicyUrl_Huawei;
                    else
                        return PolicyUrl_cn;
                }
                else
                    return PolicyUrl_en;
            }
        }
        public string ProtocolUrl_cn { get; set; }
        public string ProtocolUrl_en { get; set; }
        public string PolicyUrl_cn { get; set; }
        public string PolicyUrl_en { get; set; }
        public string PolicyUrl_Huawei { get; set; }



    }
    public sealed class ImageInfo
    {
        public string FilePath { get; set; }
        public ImageSource ImageSource { get; set; }
        public bool HasFile { get; set; }
    }
    /// <summary>
    /// Description attributes hold display labels for the distribution channels; the members from
    /// Free onward carry none.
    /// </summary>
    public enum PackageChannel
    {
        [Description("微软应用商店")] MicrosoftStore,
        [Description("华军软件园")] Onlinedown,
        [Description("360软件管家")] Qihu360,
        [Description("腾讯软件中心")] Tencent,
        [Description("联想软件中心")] Lenovo,
        [Description("联想联运")] LenovoLY,
        [Description("官网")] Official,
        [Description("华为")] Huawei,
        [Description("投放")] Put,
        [Description("金山软件管家")] Kingsoft,
        [Description("CNET")] CNET,
        [Description("多特软件站")] DuoTe,
        [Description("太平洋下载")] Pconline,
        [Description("ZOL下载")] ZOL,
        [Description("PC6下载")] PC6,
        [Description("非凡软件站")] Crsky,
        [Description("Softpedia")] Softpedia,
        [Description("UptoDown")] UptoDown,
        [Description("Soft32")] Soft32,
        [Description("测试专用")] SpecialTest,
        Free,
        Plus,
        Pro,
        Beta,
        Tieba,
        VIP,
        VPN,
        TencentVideo,
        Ime,
    }
}
