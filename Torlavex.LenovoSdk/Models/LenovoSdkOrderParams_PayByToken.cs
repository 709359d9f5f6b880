/*
 * Order parameters for the token pay call. The token itself is not a field here, because
 * LYSDK_PayByToken in the wrapper takes it as a separate argument.
 */
using Newtonsoft.Json;

namespace Torlavex.LenovoSdk.Models
{
    /// <summary>
    /// Compared with LenovoSdkOrderParams_Pay, this type has no userId or userAccount, and its
    /// ContractNotify default is a different callback. Nullable deduction fields are omitted from
    /// ToJson whenever they are left unset.
    /// </summary>
    public class LenovoSdkOrderParams_PayByToken : LenovoSdkOrderParams_Base
    {
        /// <summary>
        /// 首次扣款金额，单位：分
        /// </summary>
        [JsonProperty("deductionFee")]
        public long? DeductionFee { get; set; }

        /// <summary>
        /// 续费频率/周期，取值：1月、3月、180天、365天等，收款方计费产品的续费频率/周期码
        /// </summary>
        [JsonProperty("deductionPeriod")]
        public int? DeductionPeriod { get; set; }

        /// <summary>
        /// 首次扣款日，如：20260101
        /// </summary>
        [JsonProperty("firstDeductionDate")]
        public string FirstDeductionDate { get; set; }

        /// <summary>
        /// 订阅关系回调地址
        /// </summary>
        [JsonProperty("contractNotify")]
        public string ContractNotify { get; set; } = "https://pay.shop.example/appPay/api/lenovo/order/contractCallback";

        /// <summary>
        /// 产品ID
        /// </summary>
        [JsonProperty("productId")]
        public string ProductId { get; set; }
    }
}
