/*
 * Builds a request body whose constructor fills the package name, a fresh nonce, the UTC Unix
 * timestamp in seconds, a signature and an independent random scene id.
 */
using RalreVo;
using System;

namespace MelreTix.Models.Json
{
    public sealed class OfficialAccountInfo
    {
        public string packageName;  // 包名
        public string sign;     // 签名
        public string timestamp;    // 时间戳
        public string noncestr;     // 随机字符串
        public string sceneStr;     // 场景id

        public OfficialAccountInfo()
        {
            packageName = CommonHelper.CurrentPackage.PackageName;
            noncestr = Guid.NewGuid().ToString("N");
            timestamp = new DateTimeOffset(DateTime.Now).ToUnixTimeSeconds().ToString();
            sign = SignCreator.Create(noncestr, timestamp);
            // A separate GUID that is never passed to the signer.
            sceneStr = Guid.NewGuid().ToString("N");
        }
    }
}
