namespace Torlavex.LenovoSdk.Models
{
    /// <summary>
    /// 二维码下单结果
    /// </summary>
    public class LenovoSdkQrcodeOrderResult
    {
        /// <summary>
        /// 二维码
        /// </summary>
        public string Qrcode { get; set; }

        /// <summary>
        /// 交易号
        /// </summary>
        public string TradeNo { get; internal set; }
    }
}
