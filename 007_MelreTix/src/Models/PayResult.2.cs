/*
 * Carries one successful payment's membership type, price, currency unit, order number and payment
 * method.
 */
namespace MelreTix.Models
{
    public sealed class PayResult
    {
        public VipType VipType { get; set; }

        public double Price { get; set; }

        public string Unit { get; set; }

        public string OrderNo { get; set; }

        public PayWay PayWay { get; set; }
    }
}
