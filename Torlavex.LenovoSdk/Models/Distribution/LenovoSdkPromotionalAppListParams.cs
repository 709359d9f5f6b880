using Newtonsoft.Json;

namespace Torlavex.LenovoSdk.Models.Distribution
{
    /// <summary>
    /// 获取推广应用列表接口请求参数
    /// </summary>
    public class LenovoSdkPromotionalAppListParams : LenovoSdkDistributionParams_Base
    {
    }
}
