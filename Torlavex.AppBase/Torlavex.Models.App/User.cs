using System;

namespace Torlavex.Models.App
{
    /// <summary>
    /// The user of an account, as the account server and the account kinds give it.
    /// </summary>
    public class User
    {
        public string Id { get; set; }
        public string LoginId { get; set; }
        public string Token { get; set; }
        public AccountType AccountType { get; set; }
        public string AccountTypeImage { get; set; }
        public object Tag { get; set; }
        public string DeviceId { get; set; }
        public string DeviceUserId { get; set; }
        public bool IsVip { get; set; }
        public VipType VipType { get; set; }
        public DateTime? VipStartTime { get; set; }
        public DateTime? VipExpiredTime { get; set; }
        public string VipDeviceId { get; set; }
        public string VipDeviceUserId { get; set; }
    }
}
