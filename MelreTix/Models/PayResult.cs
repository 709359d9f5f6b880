/*
 * Payment details that are sent with a successful payment report.
 */
namespace MelreTix.Models
{
    /// <summary>
    /// 支付结果
    /// </summary>
    public class PayResult
    {
        public VipType VipType { get; set; }

        public double Price { get; set; }

        public string Unit { get; set; }

        public string OrderNo { get; set; }

        public PayWay PayWay { get; set; }
    }
}
