/*
 * Carries the merchant number, app id and key, serialized by the inherited ToJson under the JSON
 * keys mchId, appid and key.
 */
using Newtonsoft.Json;

namespace Torlavex.LenovoSdk.Models
{
    public class LenovoSdkAppInfo : LenovoSdkJsonParams
    {
        [JsonProperty("mchId")]
        public string MchId { get; set; }

        [JsonProperty("appid")]
        public string AppId { get; set; }

        [JsonProperty("key")]
        public string Key { get; set; }
    }
}
