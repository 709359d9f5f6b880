/*
 * Base fields for requests to the wallet service, filled from LyHelper in the constructors.
 * LoginParamInfo copies the merchant id, app id and key. LYBaseInfo also sets the RSA2 sign type,
 * version 1.0, a new dashless GUID nonce and a 13-digit timestamp, and leaves sign for the caller
 * to fill.
 */
using System;
using System.Security.Cryptography;

namespace MelreTix.Models.Json
{
    class LoginParamInfo
    {
        public string mchId { get; set; }
        public string appid { get; set; }
        public string key { get; set; }
        public LoginParamInfo() 
        {
            this.mchId = LyHelper.MchId;
            this.appid = LyHelper.AppId;
            this.key = LyHelper.Key;
        }
    }


    public class LYBaseInfo 
    {
        //配置参数
        /// <summary>
        /// 商户平台服务端的应用ID
        /// </summary>
        public string mchId { get; set; }
        /// <summary>
        /// 授权应用ID
        /// appid用于标示调用方的身份
        /// </summary>
        public string appId { get; set; }
        /// <summary>
        /// 随机数
        /// nonce防止重放攻击 要求每次请求的nonce都不相同 nonce格式为UUID
        /// </summary>
        public string nonce { get; set; }
        /// <summary>
        /// 时间戳
        /// timestamp用于控制请求的生命周期
        /// 标准Unix Epoch时间戳, 每次请求约定的ts不一致时将返回失败 使用13位字符串表示的时间戳。
        /// </summary>
        public string timestamp { get; set; }
        /// <summary>
        /// 协议版本号， 目前固定为1.0
        /// </summary>
        public string version { get; set; }
        /// <summary>
        /// 签名
        /// </summary>
        public string sign { get; set; }
        /// <summary>
        ///  签名类型 目前为RSA2
        /// </summary>
        public string signType { get; set; }

        /// <summary>
        /// Every field except sign is set here, so an instance must be created per request to keep
        /// the nonce and timestamp fresh.
        /// </summary>
        public LYBaseInfo() 
        {
            this.mchId = LyHelper.MchId;
            this.appId= LyHelper.AppId;           
            this.signType = "RSA2";
            this.version = "1.0";
            // Format "N" gives 32 hex digits without hyphens. Each instance gets its own value,
            // which meets the per-request nonce rule in the doc comment.
            this.nonce = Guid.NewGuid().ToString("N");
            // The argument 13 matches the 13-character timestamp that the doc comment above
            // requires.
            this.timestamp = ApiSign.TimeHelper.DtDateTime2Unix(DateTime.Now, 13).ToString();
        }
    }
}
