/*
 * Per-build account constants plus the product id lists for the configured publish channel.
 * PackageChannel is static readonly, so within one build both lookups always take the same switch
 * branch. The ids are plain strings that are returned unchanged.
 */
using System.Collections.Generic;
using Torlavex.Models.App;

namespace MelreTix.Config
{
	/// <summary>
	/// Every member is static, so nothing needs an instance, and the lookups read only
	/// PackageChannel.
	/// </summary>
	public class AccountConfig
	{
        public const string AuthKey = "YOUR_AUTH_KEY";
		public const string PackageName = "windows.torlavex.textvoiceconvert";
		public const long lenovoMchId = 0;
		public const long lenovoAppId = 0;
		public const string AliAppId = "YOUR_ALIPAY_APP_ID";
		public const string WechatAppId = "YOUR_WECHAT_APP_ID";
		public const string lenovoPrivateKey = "";
		/// <summary>
		/// Drives both id lookups below; changing it swaps the entire id set.
		/// </summary>
		public static readonly PublishPlatform PackageChannel = PublishPlatform.LenovoStore;
        /// <summary>
        /// Unlike the constants, Logo is a mutable static field, so any caller can reassign it for
        /// the whole process.
        /// </summary>
        public static string Logo = "pack://application:,,,/TextVoiceConvert;component/Resources/icon.ico";

        //商品ID;
        public static string[] GetGoodsID()
        {
            // Every branch replaces this list, so it only gives the variable a value before the
            // switch.
            List<string> goodsIDs = new List<string>();
            // Four channels share one id set through stacked case labels, while Pan2993 gets its
            // own set. Any other channel value falls to default and yields an empty array rather
            // than null.
            switch (PackageChannel)
            {
                case PublishPlatform.LantanexStore:
                case PublishPlatform.MicrosoftStore:
                case PublishPlatform.OfficialWebsite:
                case PublishPlatform.LenovoStore:
                    goodsIDs = new List<string>()
                    {
                        "02083",
                        "02085",
                        "02086",
                    };
                    break;
                case PublishPlatform.Pan2993:
                    goodsIDs = new List<string>()
                    {
                        "03282",
                        "03284",
                        "03285"
                    };
                    break;
                default:
                    goodsIDs = new List<string>();
                    break;
            }
            // ToArray builds a new array on each call, so a caller that edits the result does not
            // affect later calls.
            return goodsIDs.ToArray();
        }

        //续费商品ID
        public static string[] GetRetentionGoodsID()
        {
            List<string> goodsIDs = new List<string>();
            // Uses the same channel grouping as GetGoodsID, but each group maps to a single
            // renewal id.
            switch (PackageChannel)
            {
                case PublishPlatform.LantanexStore:
                case PublishPlatform.MicrosoftStore:
                case PublishPlatform.OfficialWebsite:
                case PublishPlatform.LenovoStore:
                    goodsIDs = new List<string>()
                    {
                        "02084",
                    };
                    break;
                case PublishPlatform.Pan2993:
                    goodsIDs = new List<string>()
                    {
                        "03283",
                    };
                    break;
                default:
                    goodsIDs = new List<string>();
                    break;
            }
            return goodsIDs.ToArray();
        }

        //微软试用续费商品ID
        public static string[] GetRetentionGoodsIDTrialMicrosoft()
        {
            // Only MicrosoftStore delegates to GetRetentionGoodsID. With PackageChannel set to
            // LenovoStore, this method returns an empty array.
            switch (PackageChannel)
            {
                case PublishPlatform.MicrosoftStore:
                    return GetRetentionGoodsID();
                default:
                    // Returns an empty array instead of null, so callers can iterate the result
                    // without a check.
                    return new string[0];
            }
        }
    }

}
