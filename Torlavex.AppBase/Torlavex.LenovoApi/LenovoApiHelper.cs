using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Torlavex.LenovoApi.Models;
using TorlaVexTools.Web;

namespace Torlavex.LenovoApi
{
    /// <summary>
    /// The Lenovo wallet service.
    /// </summary>
    public static class LenovoApiHelper
    {
        public const string GetLenovoIdUrl = "https://cloud-rest.lenovomm.com/cloud-intermodal-core/api/v1/oauth/token";

        /// <summary>
        /// Turns a Lenovo ID token into the Lenovo id: the token goes in a header, and the body (mchId, appId, nonce,
        /// 13-digit timestamp, version 1.0, signType RSA2) is signed with the private key.
        /// </summary>
        public static Task<LenovoApiResult<LenovoApiUserInfo>> GetUserInfoByTokenAsync(LenovoApiGetUserInfoByTokenParams @params, LenovoApiConfig config)
        {
            return Task.Run(() =>
            {
                var parameters = new SortedDictionary<string, string>
                {
                    ["mchId"] = config.MchId.ToString(),
                    ["appId"] = config.AppId.ToString(),
                    ["nonce"] = Guid.NewGuid().ToString("N"),
                    ["timestamp"] = DateTimeOffset.Now.ToUnixTimeMilliseconds().ToString(),
                    ["version"] = "1.0",
                    ["signType"] = "RSA2",
                };
                parameters["sign"] = RsaSigner.Sign(parameters, config.PrivateKey);

                var result = new LenovoApiResult<LenovoApiUserInfo>();
                using (var client = new HttpWebClient())
                {
                    client.Headers.Add("token", @params.Token);
                    client.Headers.Add("realm", "pcapp.lenovomm.com");
                    if (!client.Post(GetLenovoIdUrl, JsonConvert.SerializeObject(parameters), out string content, out _))
                    {
                        return result;
                    }
                    try
                    {
                        var lenovoId = JObject.Parse(content)["data"]?.ToString();
                        result.IsOk = !string.IsNullOrEmpty(lenovoId);
                        result.Data = new LenovoApiUserInfo { LenovoId = lenovoId };
                    }
                    catch (JsonException)
                    {
                    }
                }
                return result;
            });
        }
    }
}
