using Newtonsoft.Json;

namespace Torlavex.LenovoSdk.Models.Distribution
{
    /// <summary>
    /// 联想分发推荐应用信息
    /// </summary>
    public class LenovoDistributionPromotionalApp
    {
        /// <summary>
        /// 图屏ID
        /// </summary>
        [JsonProperty("imPkgId")]
        public string ImPkgId { get; set; }

        /// <summary>
        /// 额外参数
        /// </summary>
        [JsonProperty("installParamStr")]
        public string InstallParamStr { get; set; }

        /// <summary>
        /// 包描述
        /// </summary>
        [JsonProperty("pkgDesc")]
        public string PkgDesc { get; set; }

        /// <summary>
        /// 软件ID
        /// </summary>
        [JsonProperty("softId")]
        public string SoftId { get; set; }

        /// <summary>
        /// 软件名
        /// </summary>
        [JsonProperty("softName")]
        public string SoftName { get; set; }
    }
}
