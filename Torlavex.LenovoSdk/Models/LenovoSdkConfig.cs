namespace Torlavex.LenovoSdk.Models
{
    /// <summary>
    /// 联想SDK配置
    /// </summary>
    public class LenovoSdkConfig
    {
        /// <summary>
        /// 商户号
        /// </summary>
        public long MchId { get; set; }

        /// <summary>
        /// 应用ID
        /// </summary>
        public long AppId { get; set; }

        /// <summary>
        /// 秘钥
        /// </summary>
        public string Key { get; set; }
    }
}
