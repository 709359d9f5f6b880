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
                var str1 = $"noncestr={noncestr}&timestamp={timestamp}&key={CommonHelper.CurrentPackage.LantanexAuthKey}";
                var buffer1 = Encoding.UTF8.GetBytes(str1);
                var buffer2 = md5.ComputeHash(buffer1, 0, buffer1.Length);
                md5.Clear();
                var str2 = string.Empty;
                // Each byte becomes two lowercase hex digits, so 10 gives 0a; the 16 hash bytes
                // give exactly 32 characters, which are then uppercased.
                Array.ForEach(buffer2, b => str2 += Convert.ToString(b, 16).PadLeft(2, '0'));
                str2 = str2.PadLeft(32, '0').ToUpper();
                return str2;
            }
        }
    }
}
