/*
 * A membership product as shown and bought in the UI. GetVipProductsAsync builds it from the
 * server's price entries and fills the display strings.
 */
using MelreTix.Enums;

namespace MelreTix.Models
{
	/// <summary>
	/// Price is always OriginalPrice minus CouponPrice, and HaveCoupon is true only for a positive
	/// coupon; e.g. 98 and 10 give a Price of 88. IsHot and IsPermanentVip both test for
	/// VipType.Permanent. The three Display strings stay null until GetVipProductsAsync formats
	/// them with a currency sign.
	/// </summary>
	public class VipProduct
	{
		/// <summary>
		/// 商品标题
		/// </summary>
		public string ProductTitle { get; set; }
		/// <summary>
		/// 会员类型
		/// </summary>
		public VipType VipType { get; set; }
		/// <summary>
		/// 商品ID
		/// </summary>
		public string ProductID { get; set; }
		/// <summary>
		/// 原价
		/// </summary>
		public double OriginalPrice { get; set; }
		/// <summary>
		/// 优惠金额
		/// </summary>
		public double CouponPrice { get; set; } = 0;
		/// <summary>
		/// 现价
		/// </summary>
		public double Price => OriginalPrice - CouponPrice;
		/// <summary>
		/// 对界面显示的现价
		/// </summary>
		public string DisplayPrice { get; set; } = null;
		/// <summary>
		/// 对界面显示的原价
		/// </summary>
		public string DisplayOriginalPrice { get; set; } = null;
		/// <summary>
		/// 对界面显示的优惠金额
		/// </summary>
		public string DisplayCouponPrice { get; set; } = null;
		/// <summary>
		/// 货币单位
		/// </summary>
		public string Unit { get; set; }

		public string OrderNo { get; set; }

		/// <summary>
		/// 是否有优惠券
		/// </summary>
		public bool HaveCoupon => CouponPrice > 0;
		/// <summary>
		/// 是否是热门
		/// </summary>
		public bool IsHot => VipType == VipType.Permanent;
		/// <summary>
		/// 是否是永久会员
		/// </summary>
		public bool IsPermanentVip => VipType == VipType.Permanent;
		/// <summary>
		/// 是否是年会员
		/// </summary>
		public bool IsYearVip => VipType == VipType.Year;
		/// <summary>
		/// 是否是季会员
		/// </summary>
		public bool IsQuarterVip => VipType == VipType.Quarter;
		/// <summary>
		/// 是否是月会员
		/// </summary>
		public bool IsMonthVip => VipType == VipType.Month;
		/// <summary>
		/// 是否是周会员
		/// </summary>
		public bool IsWeekVip => VipType == VipType.Week;
	}
}
