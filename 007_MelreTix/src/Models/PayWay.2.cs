namespace MelreTix.Models
{
    public enum PayWay
    {
        Wechat,
        Alipay,
        Microsoft,
    }
}
