/*
 * Month, Quarter and Year hold their length in months (1, 3, 12); Week is 7, Permanent 13, None 0.
 */
namespace MelreTix.Models
{
    /// <summary>
    /// VIP类型
    /// </summary>
    public enum VipType
    {
        None, //未开通
        Week=7, //1周
        Month = 1, //1个月
        Quarter=3, //3个月
        Year=12, //1年
        Permanent=13, //永久
    }
}
