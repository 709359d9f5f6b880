/*
 * Tracks a login attempt: not logged in, in progress, or logged in.
 */
namespace MelreTix.Models
{
    public enum LoginStatus
    {
        Fail, //未登录
        Loading, //正在登录
        Success, //登录成功
        Waiting,
    }
}
