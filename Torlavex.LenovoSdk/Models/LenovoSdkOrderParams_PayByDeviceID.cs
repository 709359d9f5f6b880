/*
 * Order parameters for paying by device. They add only a deviceId to the base order fields.
 */
using Newtonsoft.Json;

namespace Torlavex.LenovoSdk.Models
{
	public class LenovoSdkOrderParams_PayByDeviceID : LenovoSdkOrderParams_Base
    {
        /// <summary>
        /// 机器IMEI
        /// </summary>
        [JsonProperty("deviceId")]
        public string DeviceId { get; set; }
    }
}
