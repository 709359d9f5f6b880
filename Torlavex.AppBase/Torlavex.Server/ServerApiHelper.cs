using System;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Torlavex.Server.Models;
using TorlaVexTools.Web;

namespace Torlavex.Server
{
    /// <summary>
    /// The account server: each call posts its params as JSON, with platformType, packageName, noncestr, timestamp and
    /// sign (the MD5 of "noncestr=..&amp;timestamp=..&amp;key=AuthKey", upper-case hex), and reads the "data" of the answer.
    /// </summary>
    public static class ServerApiHelper
    {
        public static Task<ServerApiResult<ApiUserInfo>> LoginByIdAsync(LoginByIdParams @params, ServerAppConfig config)
        {
            return PostAsync<ApiUserInfo>("appPay/api/user/info/threePartiesLogin", @params, config);
        }

        public static Task<ServerApiResult<object>> LenovoVipSyncAsync(LenovoVipSyncParams @params, ServerAppConfig config)
        {
            return PostAsync<object>("appPay/api/lenovo/vip/sync", @params, config);
        }

        public static Task<ServerApiResult<LenovoVipSyncQueryResult>> LenovoVipSyncQueryAsync(LenovoVipSyncQueryParams @params, ServerAppConfig config)
        {
            return PostAsync<LenovoVipSyncQueryResult>("appPay/api/lenovo/vip/syncQuery", @params, config);
        }

        public static Task<ServerApiResult<object>> ActivateTrialVipAsync(ActivateTrialVipParams @params, ServerAppConfig config)
        {
            return PostAsync<object>("appPay/api/user/info/activateTrialVip", @params, config);
        }

        private static Task<ServerApiResult<T>> PostAsync<T>(string path, object @params, ServerAppConfig config)
        {
            return Task.Run(() =>
            {
                var body = JObject.FromObject(@params);
                var noncestr = Guid.NewGuid().ToString("N");
                var timestamp = DateTimeOffset.Now.ToUnixTimeSeconds().ToString();
                body["platformType"] = "windows";
                body["packageName"] = config.PackageName;
                body["noncestr"] = noncestr;
                body["timestamp"] = timestamp;
                body["sign"] = Sign(noncestr, timestamp, config.AuthKey);

                var result = new ServerApiResult<T>();
                using (var client = new HttpWebClient())
                {
                    if (!client.Post(config.Address + path, body.ToString(Formatting.None), out string content, out Exception ex))
                    {
                        result.Message = ex.Message;
                        result.SourceContent = ex.ToString();
                        return result;
                    }
                    result.SourceContent = content;
                    try
                    {
                        var json = JObject.Parse(content);
                        result.Message = (json["msg"] ?? json["message"])?.ToString();
                        // A body without "succ" counts as success, as the payment server's callers read it.
                        result.IsOk = json["succ"] == null || json.Value<bool>("succ");
                        var data = json["data"];
                        if (data != null && data.Type != JTokenType.Null)
                        {
                            result.Data = data.ToObject<T>();
                        }
                    }
                    catch (JsonException e)
                    {
                        result.IsOk = false;
                        result.Message = e.Message;
                    }
                }
                return result;
            });
        }

        private static string Sign(string noncestr, string timestamp, string key)
        {
            using (var md5 = MD5.Create())
            {
                var hash = md5.ComputeHash(Encoding.UTF8.GetBytes($"noncestr={noncestr}&timestamp={timestamp}&key={key}"));
                return Convert.ToHexString(hash);
            }
        }
    }
}
