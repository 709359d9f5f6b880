/*
 * Shared request body for the payment server. The constructor reads PayManager.CurrentUser and the
 * current package, picks the identity fields by login way, and signs the request with an MD5 hash
 * over the nonce, timestamp and package auth key. Every instance therefore carries its own nonce
 * and timestamp. Callers serialize it with NullValueHandling.Ignore and may set order fields
 * afterwards; those fields are not part of the signed string.
 */
using Torlavex.AppBase.Pay;
using RalreVo;
using RalreVo.Models;
using System;
using System.Security.Cryptography;
using System.Text;

namespace MelreTix.Models.Json
{
	public class LantanexRequestInfo
	{
        /// <summary>
        /// 用户id
        /// </summary>
		public string userId;
        /// <summary>
        /// 微信appId
        /// </summary>
        public string appid;
        /// <summary>
        /// 支付宝appId
        /// </summary>
        public string app_id;
        /// <summary>
        /// 支付金额
        /// </summary>
		public string total_fee;
        /// <summary>
        /// 支付宝支付金额
        /// </summary>
		public string total_amount;
		/// <summary>
		/// 支付详情
		/// </summary>
		public string body;
		/// <summary>
		/// 用户表示
		/// </summary>
		public string attach;
		/// <summary>
		/// 微信支付需要此参数
		/// 设备Ip
		/// </summary>
		public string spbill_create_ip;
		/// <summary>
		/// 产品标题
		/// </summary>
		public string subject;
		/// <summary>
		/// 会员类型
		/// </summary>
		public int vipType;
		/// <summary>
		/// 设备类型
		/// </summary>
		public string platformType;
		/// <summary>
		/// 登录平台
		/// </summary>
		public string loginPlatform;
		/// <summary>
		/// 签名
		/// </summary>
		public string sign;
		/// <summary>
		/// 登录后获取的token
		/// </summary>
		public string accessToken;
		/// <summary>
		/// 应用名
		/// </summary>
		public string packageName;
		/// <summary>
		/// 时间戳
		/// </summary>
		public string timestamp;
		/// <summary>
		/// 唯一随机字符串
		/// </summary>
		public string noncestr;
		/// <summary>
		/// 微信的openId
		/// </summary>
		public string openId;
		/// <summary>
		/// 阿里的aliUserId
		/// </summary>
		public string aliUserId;
        /// <summary>
        /// 会员商品ID
        /// </summary>
        public string[] functionIds;
        public string fileName;
        public string geo;
        public string lanIp;
        public string textData;
        public string changeImgUrl;
        public string originalImgUrl;
        public string suffix;
        /// <summary>
        /// 头部信息
        /// </summary>
        public Head head;

		/// <summary>
		/// Reads CurrentUser at construction time, so it must be created after the login data is in
		/// place. An instance built earlier keeps the old user id and token.
		/// </summary>
		public LantanexRequestInfo()
		{
			platformType = "windows";
			spbill_create_ip = "192.168.11.84";
			noncestr = Guid.NewGuid().ToString("N");
			// DateTimeOffset applies the local offset, so the value is UTC Unix time in whole
			// seconds in any time zone.
			timestamp = new DateTimeOffset(DateTime.Now).ToUnixTimeSeconds().ToString();
			userId = PayManager.CurrentUser.UserID;
			accessToken = PayManager.CurrentUser.AccessToken;
			// Wechat sends the user id as openId with code WX, Alipay as aliUserId with ALI, and
			// LenovoLY as openId with LX. Any other login way leaves these fields null, so
			// serialization drops them.
			switch (PayManager.CurrentUser.LoginWay)
			{
				case LoginWay.Wechat:
					loginPlatform = "WX";
					openId = PayManager.CurrentUser.UserID;
					break;
				case LoginWay.Alipay:
					loginPlatform = "ALI";
					aliUserId = PayManager.CurrentUser.UserID;
					break;
				case LoginWay.LenovoLY:
					openId = PayManager.CurrentUser.UserID;
					loginPlatform = "LX";
					break;
				default:
					break;
			}
			packageName = CommonHelper.CurrentPackage.PackageName;
			// Must come after noncestr and timestamp are assigned, because the signature covers
			// both values.
			sign = GetSignStr();
            head = new Head()
            {
                flavorName = "windows",
                packagename = CommonHelper.CurrentPackage.PackageName,
                versioncode = PackageHelper.CurrentVersion
            };
			appid = CommonHelper.CurrentPackage.WechatPayID;
            app_id = CommonHelper.CurrentPackage.AlipayAppID;
        }

        public struct Head
        {
            public string flavorName;
            public string packagename;
            public string versioncode;
        }
		
		private string GetSignStr()
		{
			using MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
			// For noncestr abc and timestamp 60, the hashed text is noncestr=abc&timestamp=60&key=
			// followed by the package auth key.
			string signSource = string.Format("noncestr={0}&timestamp={1}&key={2}", noncestr, timestamp, CommonHelper.CurrentPackage.LantanexAuthKey);
			byte[] bytes = Encoding.UTF8.GetBytes(signSource);
			byte[] hash = md5.ComputeHash(bytes, 0, bytes.Length);
			md5.Clear();
			string signStr = string.Empty;
			// Each byte becomes two lowercase hex digits, e.g. 10 becomes 0a. The resulting 32
			// characters are then upper-cased.
			Array.ForEach(hash, (b) => signStr += Convert.ToString(b, 16).PadLeft(2, '0'));
			signStr = signStr.PadLeft(32, '0').ToUpper();
			return signStr;
		}
	}
}
