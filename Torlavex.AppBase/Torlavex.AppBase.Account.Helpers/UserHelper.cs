using System;
using Torlavex.Models.App;
using Torlavex.Server.Models;

namespace Torlavex.AppBase.Account.Helpers
{
    public static class UserHelper
    {
        /// <summary>
        /// The account server's user as a User; the account kind fills in the rest.
        /// </summary>
        public static User ApiUserInfo2AccountUser(ApiUserInfo info)
        {
            return new User
            {
                Id = info.UserId,
                Token = info.AccessToken,
                IsVip = info.IsVip,
                VipType = (VipType)info.VipType,
                VipStartTime = DateTime.TryParse(info.TimeStart, out var start) ? start : (DateTime?)null,
                VipExpiredTime = DateTime.TryParse(info.TimeExpire, out var expire) ? expire : (DateTime?)null,
            };
        }
    }
}
