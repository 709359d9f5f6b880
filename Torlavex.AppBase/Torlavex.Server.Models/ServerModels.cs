using System.Collections.Generic;
using Newtonsoft.Json;

namespace Torlavex.Server.Models
{
    public class ServerApiResult<T>
    {
        /// <summary>
        /// A body arrived and the server did not refuse the call.
        /// </summary>
        public bool IsOk { get; set; }
        public T Data { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// The response body, or the transport error.
        /// </summary>
        public string SourceContent { get; set; }
    }

    public class LoginByIdParams
    {
        [JsonProperty("loginPlatform")]
        public string LoginPlatform { get; set; }

        [JsonProperty("openId")]
        public string OpenId { get; set; }

        [JsonProperty("enabledLimit")]
        public bool EnabledLimit { get; set; } = true;
    }

    /// <summary>
    /// The user as the account server answers it.
    /// </summary>
    public class ApiUserInfo
    {
        [JsonProperty("userId")]
        public string UserId { get; set; }

        [JsonProperty("accessToken")]
        public string AccessToken { get; set; }

        [JsonProperty("isR")]
        public bool IsVip { get; set; }

        [JsonProperty("vipType")]
        public int VipType { get; set; }

        [JsonProperty("timeStart")]
        public string TimeStart { get; set; }

        [JsonProperty("timeExpire")]
        public string TimeExpire { get; set; }
    }

    public class LenovoVipSyncParams
    {
        [JsonProperty("lenovoId")]
        public string LenovoId { get; set; }

        [JsonProperty("accessToken")]
        public string AccessToken { get; set; }
    }

    public class LenovoVipSyncQueryParams
    {
        [JsonProperty("accessToken")]
        public string AccessToken { get; set; }
    }

    public class LenovoVipSyncQueryResult
    {
        /// <summary>
        /// The Lenovo ids the device's VIP is bound to.
        /// </summary>
        [JsonProperty("lenovoIds")]
        public List<string> LenovoIds { get; set; }
    }

    public class ActivateTrialVipParams
    {
        [JsonProperty("accessToken")]
        public string AccessToken { get; set; }

        [JsonProperty("trialCode")]
        public string TrialCode { get; set; }
    }
}
