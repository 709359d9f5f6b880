/*
 * Shape of the data member returned by the user lookup. GetUserInfoAsync reads only userId, isR,
 * accessToken and timeExpire, and parses timeExpire with DateTime.TryParse.
 */
namespace MelreTix.Models.Json
{
	public class LantanexUserInfo
	{
        /// <summary>
        /// VIP到期时间
        /// </summary>
        public string timeExpire;
        /// <summary>
        /// 开通VIP时间
        /// </summary>
        public string timeStart;
        /// <summary>
        /// 手机号
        /// </summary>
        public string mobile;
        /// <summary>
        /// 是否是VIP
        /// </summary>
        public bool isR;
        /// <summary>
        /// 登录后获取的token
        /// </summary>
        public string accessToken;
        /// <summary>
        /// 用户ID
        /// </summary>
        public string userId;
        /// <summary>
        /// 是否已经同步
        /// </summary>
        public bool isSync;
        /// <summary>
        /// 注册时间
        /// </summary>
        public string createDate;
    }
}
