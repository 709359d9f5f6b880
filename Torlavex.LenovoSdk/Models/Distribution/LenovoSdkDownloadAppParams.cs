using Newtonsoft.Json;

namespace Torlavex.LenovoSdk.Models.Distribution
{
    /// <summary>
    /// 联想分发应用下载参数
    /// </summary>
    public class LenovoSdkDownloadAppParams : LenovoSdkDistributionParams_Base
    {
        /// <summary>
        /// 待下载的软件ID
        /// </summary>
        [JsonProperty("softId")]
        public string SoftId { get; set; }

        /// <summary>
        /// 应用名称
        /// </summary>
        [JsonProperty("softName")]
        public string SoftName { get; set; }

        /// <summary>
        /// 图屏ID
        /// </summary>
        [JsonProperty("imPkgId")]
        public string ImPkgId { get; set; }

        /// <summary>
        /// 应用名称
        /// </summary>
        [JsonProperty("imPkgName")]
        public string ImPkgName { get; set; }
    }
}
