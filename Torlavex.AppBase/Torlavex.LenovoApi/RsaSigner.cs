using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Torlavex.LenovoApi
{
    /// <summary>
    /// RSA2: the SHA256-with-RSA signature, in base 64, of the parameters as "key=value&amp;..." in key order.
    /// Parameters without a value take no part.
    /// </summary>
    public static class RsaSigner
    {
        public static string Sign(SortedDictionary<string, string> parameters, string privateKey)
        {
            var content = string.Join("&", parameters.Where(p => !string.IsNullOrEmpty(p.Value)).Select(p => $"{p.Key}={p.Value}"));
            using (var rsa = RSA.Create())
            {
                if (privateKey.Contains("-----BEGIN"))
                {
                    rsa.ImportFromPem(privateKey);
                }
                else
                {
                    rsa.ImportPkcs8PrivateKey(Convert.FromBase64String(privateKey), out _);
                }
                var signature = rsa.SignData(Encoding.UTF8.GetBytes(content), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                return Convert.ToBase64String(signature);
            }
        }
    }
}
