using System.ComponentModel;

namespace MelreTix.Enums
{
    /// <summary>
    /// 活动类型
    /// </summary>
    public enum ActivityType
    {
        /// <summary>
        /// 无活动
        /// </summary>
        [Description("None")]
        None = 0,
        /// <summary>
        /// 双十一活动
        /// </summary>
        [Description("双十一活动")]
        DoubleEleven = 1,
        /// <summary>
        /// 十元优惠活动
        /// </summary>
        [Description("十元优惠券")]
        TenCoupon = 2,
    }
}
