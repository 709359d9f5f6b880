/*
 * Lists payment channels with the same names and order as LoginWay.
 */
namespace MelreTix.Models
{
    /// <summary>
    /// 支付方式
    /// </summary>
    public enum PayWay
    {
        Wechat, //使用微信支付
        Alipay, //使用支付宝支持
        Microsoft, //使用微软支付
        LenovoLY //使用联创乐园支付
    }
}
