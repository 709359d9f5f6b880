namespace Torlavex.LenovoApi.Models
{
    public class LenovoApiConfig
    {
        public long AppId { get; set; }
        public long MchId { get; set; }
        /// <summary>
        /// The RSA private key that signs the requests (PEM, or PKCS#8 in base 64).
        /// </summary>
        public string PrivateKey { get; set; }
    }

    public class LenovoApiGetUserInfoByTokenParams
    {
        public string Token { get; set; }
    }

    public class LenovoApiResult<T>
    {
        public bool IsOk { get; set; }
        public T Data { get; set; }
    }

    public class LenovoApiUserInfo
    {
        public string LenovoId { get; set; }
    }
}
