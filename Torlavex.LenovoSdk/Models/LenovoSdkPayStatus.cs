namespace Torlavex.LenovoSdk.Models
{
    public enum LenovoSdkPayStatus
    {
        /// <summary>
        /// 支付成功
        /// </summary>
        Success = (int)LenovoErrorCode.PAYCOMPLETED,

        /// <summary>
        /// 未支付
        /// </summary>
        Unpaid = (int)LenovoErrorCode.PAYCANCEL
    }
}
