/*
 * Lists the account providers a user can sign in with.
 */
namespace MelreTix.Models
{
    /// <summary>
    /// 登录方式
    /// </summary>
    public enum LoginWay
    {
        Wechat,
        Alipay,
        Microsoft,
        LenovoLY
    }
}
