/*
 * Maps the integer status codes returned by the native calls to readable messages and carries them
 * in an exception. The LenovoErrorCode enum names each code, and the static ErrorMessages table
 * pairs each one with a Chinese description. The int constructor formats that description into the
 * exception message and keeps the raw code in ErrorCode. A code missing from the table still
 * produces an exception, with a generic unknown-error message instead. The two string constructors
 * skip the table entirely and leave ErrorCode at its default of 0.
 */
using System;
using System.Collections.Generic;

namespace Torlavex.LenovoSdk.Models
{
	/// <summary>
	/// Values are the raw return codes of the native functions. SUCCESS is 0, and most failures
	/// fall in the 7000 range. PAYCOMPLETED (7110) and PAYCANCEL (7111) are outcomes rather than
	/// failures, and LenovoSdkPayStatus takes its two values from them.
	/// </summary>
	public enum LenovoErrorCode
	{
		SUCCESS = 0,
		NETERR = 8000,
		ERRCODE_IN_PARAM = 9000,
		LOADDLL_FAILD = 7001,
		GETLSFFUNPOINT_FAILD = 7002,
		PARAM_INVALID = 7003,
		BUFFER_NOTENOUGH = 7004,
		AUTHORIZE_ERR = 7005,
		SIGN_ERR = 7006,
		GETDEVICEID_NULLUUIDNULLSN = 7007,
		GETDEVICEID_SHA256 = 7008,
		LOADDLL_LUDP_FAILD = 7009,
		GETLSFFUNPOINT_LUDP_FAILD = 7010,
		RESPOND_JSON_FAILD = 7011,
		PAYING_EXIT_FAILD = 7012,
		PAYING_CODE_FAILD = 7013,
		CREATORDER_FAILED = 7014,
		AD_REQUESTID_NOTEXIST = 7015,
		AD_REQUESTID_EXPIRED = 7016,
		PARAM_REQUESTID_ALREADPLAY = 7017,
		WEBVIEW2RUNTIME_NOTINSTALL = 7018,
		PARAM_CreativeIDINVALID = 7019,
		PARAM_AdChannelIDINVALID = 7020,
		PARAM_AdAmountINVALID = 7021,
		PAYCOMPLETED = 7110,
		PAYCANCEL = 7111,
		PARAM_NOTFIND_mchId = 7112,
		PARAM_NOTFIND_appId = 7113,
		PARAM_NOTFIND_notifyUrl = 7114,
		PARAM_NOTFIND_deviceId = 7115,
		PARAM_NOTFIND_activityId = 7116,
		PARAM_NOTFIND_requestId = 7117,
		PARAM_NOTFIND_taskId = 7118,
		PARAM_NOTFIND_slotValue = 7119,
		PARAM_NOTFIND_rewardAmount = 7120,
		PARAM_NOTFIND_rewardName = 7121,
		PARAM_NOTFIND_bizMchId = 7122,
		PARAM_NOTFIND_bizAppId = 7123,
		PARAM_NOTFIND_bidPrice = 7124,
		PARAM_NOTFIND_appInfo = 7125,
		PARAM_NOTFIND_slotId = 7126,
		PARAM_NOTFIND_slotInfo = 7127,
		PARAM_NOTFIND_userId = 7128,
		PARAM_NOTFIND_adAmount = 7129,
		PARAM_NOTFIND_adChannelId = 7130,
		LOADDLL_WSWrapPlugin_FAILD = 7200,
		APP_INSTALLING = 7201,
		APP_INSTALLED = 7202,
	}

	public class LenovoSdkException : Exception
	{
		/// <summary>
		/// Only the int constructor sets this. After either string constructor it stays 0, the same
		/// value as LenovoErrorCode.SUCCESS.
		/// </summary>
		public int ErrorCode { get; set; }
		/// <summary>
		/// Keyed by the int value of each enum member, so codes that arrive as plain ints from the
		/// native layer can be looked up without a cast. Every LenovoErrorCode member has an entry.
		/// The initializer uses the indexer rather than Add, so a repeated key would quietly
		/// overwrite the earlier text instead of throwing at type initialization.
		/// </summary>
		private static readonly Dictionary<int, string> ErrorMessages = new Dictionary<int, string>
		{
			[(int)LenovoErrorCode.SUCCESS] = "成功",
			[(int)LenovoErrorCode.NETERR] = "网络错误",
			[(int)LenovoErrorCode.ERRCODE_IN_PARAM] = "获取广告失败",
			[(int)LenovoErrorCode.LOADDLL_FAILD] = "load LsfSdk.dll 失败",
			[(int)LenovoErrorCode.GETLSFFUNPOINT_FAILD] = "未进行初始化，函数指针为空",
			[(int)LenovoErrorCode.PARAM_INVALID] = "参数错误",
			[(int)LenovoErrorCode.BUFFER_NOTENOUGH] = "缓存不足",
			[(int)LenovoErrorCode.AUTHORIZE_ERR] = "后台认证失败",
			[(int)LenovoErrorCode.SIGN_ERR] = "私钥签名失败",
			[(int)LenovoErrorCode.GETDEVICEID_NULLUUIDNULLSN] = "获取sn uuid 失败",
			[(int)LenovoErrorCode.GETDEVICEID_SHA256] = "计算sha256失败",
			[(int)LenovoErrorCode.LOADDLL_LUDP_FAILD] = "load ludp.dll 失败",
			[(int)LenovoErrorCode.GETLSFFUNPOINT_LUDP_FAILD] = "LUDP 函数指针为空",
			[(int)LenovoErrorCode.RESPOND_JSON_FAILD] = "返回的json数据格式错误",
			[(int)LenovoErrorCode.PAYING_EXIT_FAILD] = "存在进行在进行中的支付",
			[(int)LenovoErrorCode.PAYING_CODE_FAILD] = "支付请求返回code错误",
			[(int)LenovoErrorCode.CREATORDER_FAILED] = "创单失败",
			[(int)LenovoErrorCode.AD_REQUESTID_NOTEXIST] = "根据请求ID未找到对应的广告记录",
			[(int)LenovoErrorCode.AD_REQUESTID_EXPIRED] = "广告请求ID过期，超过2小时了",
			[(int)LenovoErrorCode.PARAM_REQUESTID_ALREADPLAY] = "广告信息请求ID已使用，不能重复播放",
			[(int)LenovoErrorCode.WEBVIEW2RUNTIME_NOTINSTALL] = "webview2运行时未安装",
			[(int)LenovoErrorCode.PARAM_CreativeIDINVALID] = "广告信息创意ID无效",
			[(int)LenovoErrorCode.PARAM_AdChannelIDINVALID] = "广告信息广告渠道ID无效",
			[(int)LenovoErrorCode.PARAM_AdAmountINVALID] = "广告信息广告金额无效",
			[(int)LenovoErrorCode.PAYCOMPLETED] = "完成支付",
			[(int)LenovoErrorCode.PAYCANCEL] = "未支付",
			[(int)LenovoErrorCode.PARAM_NOTFIND_mchId] = "缺少参数: mchId",
			[(int)LenovoErrorCode.PARAM_NOTFIND_appId] = "缺少参数: appId",
			[(int)LenovoErrorCode.PARAM_NOTFIND_notifyUrl] = "缺少参数: notifyUrl",
			[(int)LenovoErrorCode.PARAM_NOTFIND_deviceId] = "缺少参数: deviceId",
			[(int)LenovoErrorCode.PARAM_NOTFIND_activityId] = "缺少参数: activityId",
			[(int)LenovoErrorCode.PARAM_NOTFIND_requestId] = "缺少参数: requestId",
			[(int)LenovoErrorCode.PARAM_NOTFIND_taskId] = "缺少参数: taskId",
			[(int)LenovoErrorCode.PARAM_NOTFIND_slotValue] = "缺少参数: slotValue",
			[(int)LenovoErrorCode.PARAM_NOTFIND_rewardAmount] = "缺少参数: rewardAmount",
			[(int)LenovoErrorCode.PARAM_NOTFIND_rewardName] = "缺少参数: rewardName",
			[(int)LenovoErrorCode.PARAM_NOTFIND_bizMchId] = "缺少参数: bizMchId",
			[(int)LenovoErrorCode.PARAM_NOTFIND_bizAppId] = "缺少参数: bizAppId",
			[(int)LenovoErrorCode.PARAM_NOTFIND_bidPrice] = "缺少参数: bidPrice",
			[(int)LenovoErrorCode.PARAM_NOTFIND_appInfo] = "缺少参数: appInfo",
			[(int)LenovoErrorCode.PARAM_NOTFIND_slotId] = "缺少参数: slotId",
			[(int)LenovoErrorCode.PARAM_NOTFIND_slotInfo] = "缺少参数: slotInfo",
			[(int)LenovoErrorCode.PARAM_NOTFIND_userId] = "缺少参数: userId",
			[(int)LenovoErrorCode.PARAM_NOTFIND_adAmount] = "缺少参数: adAmount",
			[(int)LenovoErrorCode.PARAM_NOTFIND_adChannelId] = "缺少参数: adChannelId",
			[(int)LenovoErrorCode.LOADDLL_WSWrapPlugin_FAILD] = "load WSWrapPlugin.dll 失败",
			[(int)LenovoErrorCode.APP_INSTALLING] = "应用安装中",
			[(int)LenovoErrorCode.APP_INSTALLED] = "应用已安装"
		};

		/// <summary>
		/// For example, 7006 yields "Lenovo SDK Error [7006]: 私钥签名失败". A code with no entry, such
		/// as 1234, falls through to the 未知的内部错误 text, so construction never fails on an unknown
		/// code.
		/// </summary>
		private static string GetErrorMessage(int errorCode)
		{
			if (ErrorMessages.TryGetValue(errorCode, out var message)) {
				return $"Lenovo SDK Error [{errorCode}]: {message}";
			}

			return $"Lenovo SDK Error [{errorCode}]: 未知的内部错误。";
		}

		/// <summary>
		/// GetErrorMessage runs as the argument to the base constructor, before this body executes.
		/// That is why it has to be static and cannot read instance state.
		/// </summary>
		public LenovoSdkException(int errorCode) : base(GetErrorMessage(errorCode))
		{
			ErrorCode = errorCode;
		}

		/// <summary>
		/// Neither this constructor nor the next one assigns ErrorCode. Code that branches on
		/// ErrorCode therefore sees 0 for exceptions built from a message.
		/// </summary>
		public LenovoSdkException(string message, Exception innerException) : base(message, innerException)
		{
		}

		public LenovoSdkException(string message) : base(message)
		{
		}
	}
}
