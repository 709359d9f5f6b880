/*
 * Models login JSON whose fields sit inside a nested loginInfo object. Calling FromJson on
 * LenovoSdkLoginInfo creates Data from that object. If the key is absent, Data stays null.
 */
using Newtonsoft.Json;

namespace Torlavex.LenovoSdk.Models
{
    public class LenovoSdkLoginInfo : LenovoSdkJsonParams
    {
        [JsonProperty("loginInfo")]
        public LenovoSdkLoginInfoData Data { get; set; }
    }

    public class LenovoSdkLoginInfoData
    {
        /// <summary>
        /// SDK版本信息
        /// </summary>
        [JsonProperty("version")]
        public string Version { get; set; }

        /// <summary>
        /// 登录状态
        /// </summary>
        [JsonProperty("loginstatus")]
        public bool LoginStatus { get; set; }

        /// <summary>
        /// 用户token
        /// </summary>
        [JsonProperty("token")]
        public string Token { get; set; }
    }
}
