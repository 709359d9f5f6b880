using Newtonsoft.Json;

namespace Torlavex.LenovoSdk.Models.Distribution
{
    /// <summary>
    /// 联想分发请求参数基类
    /// </summary>
    public class LenovoSdkDistributionParams_Base : LenovoSdkJsonParams
    {
        /// <summary>
        /// 应用ID
        /// </summary>
        [JsonProperty("appId")]
        public string AppId { get; set; } = "";

        /// <summary>
        /// 商户号
        /// </summary>
        [JsonProperty("mchId")]
        public string MchId { get; set; } = "";

        /// <summary>
        /// 用户ID
        /// </summary>
        [JsonProperty("userId")]
        public string UserId { get; set; } = "";

        /// <summary>
        /// 分发应用推荐的应用入口位置
        /// </summary>
        [JsonProperty("entryPos")]
        public string EntryPos { get; set; } = "";

        /// <summary>
        /// 【可选】回调地址
        /// </summary>
        [JsonProperty("notifyUrl")]
        public string NotifyUrl { get; set; } = "";
    }
}
