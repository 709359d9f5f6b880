namespace MelreTix.Models
{
    public sealed class VipProduct
    {
        public string ProductTitle { get; set; }

        public VipType VipType { get; set; }

        public string ProductID { get; set; }

        public double OriginalPrice { get; set; }

        public double CouponPrice { get; set; }

        public double Price => OriginalPrice - CouponPrice;

        public string DisplayPrice { get; set; }

        public string DisplayOriginalPrice { get; set; }

        public string DisplayCouponPrice { get; set; }

        public string Unit { get; set; }

        public string OrderNo { get; set; }

        public bool HaveCoupon => CouponPrice > 0;

        public bool IsHot => VipType == VipType.Permanent;

        public bool IsPermanentVip => VipType == VipType.Permanent;

        public bool IsYearVip => VipType == VipType.Year;

        public bool IsQuarterVip => VipType == VipType.Quarter;

        public bool IsMonthVip => VipType == VipType.Month;

        public bool IsWeekVip => VipType == VipType.Week;
    }
}
