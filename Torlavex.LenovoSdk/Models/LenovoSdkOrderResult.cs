namespace Torlavex.LenovoSdk.Models
{
    /// <summary>
    /// 下单结果
    /// </summary>
    public class LenovoSdkOrderResult
    {
        /// <summary>
        /// 支付状态
        /// </summary>
        public LenovoSdkPayStatus PayStatus { get; internal set; }

        /// <summary>
        /// 商户订单号
        /// </summary>
        public string OrderNo { get; internal set; }
    }
}
