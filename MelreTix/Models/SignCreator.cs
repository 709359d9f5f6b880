/*
 * Builds a request signature: the MD5 hash of the nonce, the timestamp and the package key,
 * written as uppercase hex.
 */
using RalreVo;
using System;
using System.Security.Cryptography;
using System.Text;

namespace MelreTix.Models
{
    static class SignCreator
    {
        public static string Create(string noncestr, string timestamp)
        {
            using (var md5 = new MD5CryptoServiceProvider())
            {
                var signSource = $"noncestr={noncestr}&timestamp={timestamp}&key={CommonHelper.CurrentPackage.LantanexAuthKey}";
                var sourceBytes = Encoding.UTF8.GetBytes(signSource);
                var hash = md5.ComputeHash(sourceBytes, 0, sourceBytes.Length);
                md5.Clear();
                var sign = string.Empty;
                // Each byte becomes two lowercase hex digits, so 10 gives 0a; the 16 hash bytes
                // give exactly 32 characters, which are then uppercased.
                Array.ForEach(hash, b => sign += Convert.ToString(b, 16).PadLeft(2, '0'));
                sign = sign.PadLeft(32, '0').ToUpper();
                return sign;
            }
        }
    }
}
