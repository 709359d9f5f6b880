using Newtonsoft.Json;

namespace Torlavex.LenovoSdk.Models
{
    /// <summary>
    /// 下单请求参数
    /// </summary>
    public class LenovoSdkOrderParams_Base : LenovoSdkJsonParams
    {
        /// <summary>
        /// 应用ID
        /// </summary>
        [JsonProperty("appId")]
        public long AppId { get; set; }

        /// <summary>
        /// 商户号
        /// </summary>
        [JsonProperty("mchId")]
        public long MchId { get; set; }

        /// <summary>
        /// 商户订单号
        /// </summary>
        [JsonProperty("mchNo")]
        public string MchNo { get; set; }

        /// <summary>
        /// 订单附加参数（回调发起会原样带回）
        /// </summary>
        [JsonProperty("attach")]
        public string Attach { get; set; }

        /// <summary>
        /// 商品描述
        /// </summary>
        [JsonProperty("goodsDes")]
        public string GoodsDes { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        [JsonProperty("goodsName")]
        public string GoodsName { get; set; }

        /// <summary>
        /// 商品编码
        /// </summary>
        [JsonProperty("goodsCode")]
        public string GoodsCode { get; set; }

        /// <summary>
        /// 支付金额，单位：分
        /// </summary>
        [JsonProperty("payAmount")]
        public long PayAmount { get; set; }

        /// <summary>
        /// 支付成功回调地址
        /// </summary>
        [JsonProperty("payNotify")]
        public string PayNotify { get; set; } = "https://pay.shop.example/appPay/api/lenovo/order/payCallback";

        /// <summary>
        /// 产品码
        /// </summary>
        [JsonProperty("productCode")]
        public string ProductCode { get; set; } = "COMMON_CASHIER";
    }
}
