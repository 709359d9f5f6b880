using System.Collections.Generic;
using Torlavex.LenovoApi;

namespace MelreTix.Models
{
    public static class SignGenereate
    {
        /// <summary>
        /// RSA2: the SHA256-with-RSA signature of the sorted "key=value&amp;..." string with LyHelper.Key, in base 64.
        /// </summary>
        public static string CreateRequestMySign(SortedDictionary<string, string> parameters)
        {
            return RsaSigner.Sign(parameters, LyHelper.Key);
        }
    }
}
