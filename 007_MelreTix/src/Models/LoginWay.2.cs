namespace MelreTix.Models
{
    public enum LoginWay
    {
        Wechat,
        Alipay,
        Microsoft,
    }
}
