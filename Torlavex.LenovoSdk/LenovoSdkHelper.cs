using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Torlavex.LenovoSdk.Models;
using Torlavex.LenovoSdk.Models.Distribution;
using Torlavex.LenovoSdk.Native;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Torlavex.LenovoSdk
{
    public static class LenovoSdkHelper
    {
        private static bool s_initialized = false;
        private static readonly object s_r_lock = new object();
        private static readonly object s_r_deviceLock = new object();
        private static LenovoSdkConfig s_config;
        private static TaskCompletionSource<LenovoSdkLoginInfoData> s_login_tcs;
        private static TaskCompletionSource<int> s_logout_tcs;
        private static GCHandle s_loginCallback_handle;
        private static GCHandle s_logoutCallback_handle;

        private static string _cacheDeviceId;
        private static string _testDeviceId;


        /// <summary>
        /// sdk是否已经初始化
        /// </summary>
        public static bool IsInit => s_initialized;


        /// <summary>
        /// 最后一次操作SDK所得的返回码
        /// </summary>
        public static int LastResultCode { get; private set; } = -1;


        /// <summary>
        /// 设置配置参数
        /// </summary>
        /// <param name="config"></param>
        public static void SetConfig(LenovoSdkConfig config)
        {
            s_config = config;
        }


        /// <summary>
        /// 初始化SDK
        /// </summary>
        /// <exception cref="Exception"></exception>
        [MethodTest]
        public static bool Init([SaveFlag]LenovoSdkConfig config)
        {
            lock (s_r_lock)
            {
                if (s_initialized) { return true; }

                s_config = config;

                var appInfo = new LenovoSdkAppInfo();
                appInfo.AppId = s_config.AppId.ToString();
                appInfo.MchId = s_config.MchId.ToString();
                appInfo.Key = s_config.Key;

                var logincb = new LYSDK_LOGIN_CALLBACK(LoginCallback);
                s_loginCallback_handle = GCHandle.Alloc(logincb);
                var logoutcb = new LYSDK_LOGOUT_CALLBACK(LogoutCallback);
                s_logoutCallback_handle = GCHandle.Alloc(logoutcb);

                //初始化
                var ret = Native.LenovoSdkWrapper.LYSDK_LidInit(appInfo.ToJson(), logincb, logoutcb);
                LastResultCode = ret;
                s_initialized = ret == 0;
                return s_initialized;
            }
        }

        private static void LoginCallback(string loginInfo)
        {
            try
            {
                var info = new LenovoSdkLoginInfo();
                info.FromJson(loginInfo);
                s_login_tcs?.SetResult(info.Data);
            }
            catch (Exception e)
            {
                s_login_tcs?.SetException(e);
            }
        }

        private static void LogoutCallback(int errorCode)
        {
            try
            {
                s_logout_tcs?.SetResult(errorCode);
            }
            catch (Exception e)
            {
                s_logout_tcs?.SetException(e);
            }
        }

        /// <summary>
        /// 关闭SDK
        /// </summary>
        [MethodTest]
        public static bool Close()
        {
            if (s_initialized is false) 
            {
                LastResultCode = -99;
                return false; 
            }

            s_initialized = false;

            //反初始化
            var ret = Native.LenovoSdkWrapper.LYSDK_LidClose();
            LastResultCode = ret;

            try
            {
                if (s_loginCallback_handle.IsAllocated)
                {
                    s_loginCallback_handle.Free();
                }
                if (s_logoutCallback_handle.IsAllocated)
                {
                    s_logoutCallback_handle.Free();
                }
            }
            catch { }
            return ret == 0;
        }

        /// <summary>
        /// 获取当前登录用户的信息
        /// </summary>
        /// <returns></returns>
        [MethodTest]
        public static LenovoSdkLoginInfoData GetLoginInfo()
        {
            //获取账户信息
            string infoJson = "";
            LastResultCode = Native.LenovoSdkWrapper.LYSDK_LidGetLoginStatus(ref infoJson);

            var info = new LenovoSdkLoginInfo();
            info.FromJson(infoJson);
            return info.Data;
        }


        /// <summary>
        /// 异步 leid登录
        /// </summary>
        /// <param name="hwndParent">父窗体句柄，默认为IntPtr.Zero</param>
        /// <returns></returns>
        [MethodTest]
        public static Task<LenovoSdkLoginInfoData> LoginAsync(IntPtr hwndParent = default)
        {
            var currInfo = GetLoginInfo();
            if (currInfo != null && currInfo.LoginStatus)
            {
                return Task.FromResult(currInfo);
            }

            s_login_tcs = new TaskCompletionSource<LenovoSdkLoginInfoData>();
            var ret = Native.LenovoSdkWrapper.LYSDK_LidLogin(hwndParent);
            LastResultCode = ret;
            if (ret != 0)
            {
                s_login_tcs.SetException(new LenovoSdkException(ret));
            }

            return s_login_tcs.Task;
        }



        /// <summary>
        /// 异步 leid退出
        /// 退出指将高通账号与本机设备做解绑，本机登出后默认会使用设备账户
        /// </summary>
        /// <returns></returns>
        [MethodTest]
        public async static Task LogoutAsync()
        {
            s_logout_tcs = new TaskCompletionSource<int>();
            var ret = Native.LenovoSdkWrapper.LYSDK_LidLogout();
            LastResultCode = ret;
            if (ret != 0)
            {
                s_logout_tcs.SetException(new LenovoSdkException(ret));
            }

            ret = await s_logout_tcs.Task.ConfigureAwait(false);
            if (ret != 0)
            {
                throw new LenovoSdkException(ret);
            }
        }

        [MethodTest]
        public static Task TryLogoutAsync()
        {
            try
            {
                return LogoutAsync();
            }
            catch { }
            return Task.CompletedTask;
        }



        /// <summary>
        /// 处理支付参数
        /// 未设置的参数则设置默认值
        /// 参数编码
        /// </summary>
        /// <param name="params"></param>
        private static void ProcessPayParams(LenovoSdkOrderParams_Base @params)
        {
            if (@params.AppId <= 0)
            {
                @params.AppId = s_config.AppId;
            }
            if (@params.MchId <= 0)
            {
                @params.MchId = s_config.MchId;
            }

            @params.GoodsCode = WebUtility.UrlEncode(@params.GoodsCode);
            if (@params.GoodsCode.Length > 128)
            {
                throw new LenovoSdkException("UrlEncode(GoodsCode) <= 128");
            }

            @params.GoodsName = WebUtility.UrlEncode(@params.GoodsName);
            if (@params.GoodsName.Length > 128)
            {
                throw new LenovoSdkException("UrlEncode(GoodsName) <= 128");
            }

            if (@params.GoodsDes != null)
            {
                @params.GoodsDes = WebUtility.UrlEncode(@params.GoodsDes);
                if (@params.GoodsDes.Length > 128)
                {
                    throw new LenovoSdkException("UrlEncode(GoodsDes) <= 128");
                }
            }

            if (@params.Attach != null)
            {
                @params.Attach = WebUtility.UrlEncode(@params.Attach);
                if (@params.Attach.Length > 128)
                {
                    throw new LenovoSdkException("UrlEncode(Attach) <= 128");
                }
            }
        }

        /// <summary>
        /// 异步发起带登录态支付
        /// </summary>
        /// <param name="params"></param>
        /// <param name="hwndParent">父窗体句柄，默认为 IntPtr.Zero</param>
        /// <returns></returns>
        [MethodTest]
        public static Task<LenovoSdkOrderResult> PayByTokenAsync([SaveFlag]LenovoSdkOrderParams_PayByToken @params, IntPtr hwndParent = default)
        {
            if (string.IsNullOrWhiteSpace(s_config?.Key))
            {
                throw new LenovoSdkException("uninit");
            }

            var loginInfo = GetLoginInfo();
            if (loginInfo == null || loginInfo.LoginStatus == false)
            {
                throw new LenovoSdkException("unlogin");
            }

            var tcs = new TaskCompletionSource<LenovoSdkOrderResult>();
            var callback_handle = default(GCHandle);

            bool callbackInvoked = false;
            var paystatus_callback = new LYSDK_PAYSTATUS_CALLBACK((nRetCode, orderNum) =>
            {
                callbackInvoked = true;
                try
                {
                    tcs.SetResult(new LenovoSdkOrderResult()
                    {
                        PayStatus = (LenovoSdkPayStatus)nRetCode,
                        OrderNo = orderNum
                    });
                }
                catch { }
                finally
                {
                    callback_handle.Free();
                }
            });
            callback_handle = GCHandle.Alloc(paystatus_callback);

            string pOrderNum = "";
            try
            {
                ProcessPayParams(@params);
                var paramsJson = @params.ToJson();
                LastResultCode = Native.LenovoSdkWrapper.LYSDK_PayByToken(hwndParent, s_config.Key, paramsJson, loginInfo.Token, ref pOrderNum, paystatus_callback);
                if (callbackInvoked == false)
                {
                    callback_handle.Free();
                    tcs.SetException(new LenovoSdkException("in_params error"));
                }
            }
            catch (Exception e)
            {
                callback_handle.Free();
                tcs.SetException(new LenovoSdkException(e.Message, e));
            }
            return tcs.Task;
        }



        /// <summary>
        /// 异步发起带登录态支付(二维码支付)
        /// </summary>
        /// <param name="params"></param>
        /// <returns></returns>
        [MethodTest]
        public static Task<LenovoSdkQrcodeOrderResult> QrcodePayByTokenAsync([SaveFlag]LenovoSdkOrderParams_PayByToken @params)
        {
            if (string.IsNullOrWhiteSpace(s_config?.Key))
            {
                throw new LenovoSdkException("uninit");
            }

            var loginInfo = GetLoginInfo();
            if (loginInfo == null || loginInfo.LoginStatus == false)
            {
                throw new LenovoSdkException("unlogin");
            }

            return Task.Run(() =>
            {
                string orderJsonResult = "";
                try
                {
                    ProcessPayParams(@params);
                    var paramsJson = @params.ToJson();
                    var ret = Native.LenovoSdkWrapper.LYSDK_PayByToken(IntPtr.Zero, s_config.Key, paramsJson, loginInfo.Token, ref orderJsonResult, null);
                    LastResultCode = ret;

                    if (ret != 0)
                    {
                        throw new LenovoSdkException("qrcode pay error");
                    }

                    var orderResult = JsonConvert.DeserializeObject<JObject>(orderJsonResult);
                    if (orderResult.Value<int>("code") != 10000)
                    {
                        throw new LenovoSdkException(orderJsonResult);
                    }

                    var tradeNo = orderResult.SelectToken("data.tradeNo");
                    var tradeUrl = orderResult.SelectToken("data.tradeUrl");
                    return new LenovoSdkQrcodeOrderResult()
                    {
                        TradeNo = tradeNo.ToString(),
                        Qrcode = tradeUrl.ToString()
                    };
                }
                catch (Exception e)
                {
                    throw new LenovoSdkException(e.Message, e);
                }
            });
        }


        /// <summary>
        /// 异步发起支付
        /// </summary>
        /// <param name="params"></param>
        /// <param name="hwndParent">父窗体句柄，默认为 IntPtr.Zero</param>
        /// <returns></returns>
        [MethodTest]
        public static Task<LenovoSdkOrderResult> PayAsync([SaveFlag]LenovoSdkOrderParams_Pay @params, IntPtr hwndParent = default)
        {
            if (string.IsNullOrWhiteSpace(s_config?.Key))
            {
                throw new LenovoSdkException("uninit");
            }

            var tcs = new TaskCompletionSource<LenovoSdkOrderResult>();
            var callback_handle = default(GCHandle);

            bool callbackInvoked = false;
            var paystatus_callback = new LYSDK_PAYSTATUS_CALLBACK((nRetCode, orderNum) =>
            {
                callbackInvoked = true;
                try
                {
                    tcs.SetResult(new LenovoSdkOrderResult()
                    {
                        PayStatus = (LenovoSdkPayStatus)nRetCode,
                        OrderNo = orderNum
                    });
                }
                catch { }
                finally
                {
                    callback_handle.Free();
                }
            });
            callback_handle = GCHandle.Alloc(paystatus_callback);

            string pOrderNum = "";
            try
            {
                ProcessPayParams(@params);
                var paramsJson = @params.ToJson();
                LastResultCode = Native.LenovoSdkWrapper.LYSDK_Pay(hwndParent, s_config.Key, paramsJson, ref pOrderNum, paystatus_callback);
                if (callbackInvoked == false)
                {
                    callback_handle.Free();
                    tcs.SetException(new LenovoSdkException("in_params error"));
                }
            }
            catch (Exception e)
            {
                callback_handle.Free();
                tcs.SetException(new LenovoSdkException(e.Message, e));
            }
            return tcs.Task;
        }


        /// <summary>
        /// 异步发起支付(二维码支付)
        /// </summary>
        /// <param name="params"></param>
        /// <returns></returns>
        [MethodTest]
        public static Task<LenovoSdkQrcodeOrderResult> QrcodePayAsync([SaveFlag]LenovoSdkOrderParams_Pay @params)
        {
            if (string.IsNullOrWhiteSpace(s_config?.Key))
            {
                throw new LenovoSdkException("uninit");
            }

            return Task.Run(() => 
            {
                string orderJsonResult = "";
                try
                {
                    ProcessPayParams(@params);
                    var paramsJson = @params.ToJson();
                    var ret = Native.LenovoSdkWrapper.LYSDK_Pay(IntPtr.Zero, s_config.Key, paramsJson, ref orderJsonResult, null);
                    LastResultCode = ret;

                    if (ret != 0)
                    {
                        throw new LenovoSdkException("qrcode pay error");
                    }

                    var orderResult = JsonConvert.DeserializeObject<JObject>(orderJsonResult);
                    if (orderResult.Value<int>("code") != 10000)
                    {
                        throw new LenovoSdkException(orderJsonResult);
                    }

                    var tradeNo = orderResult.SelectToken("data.tradeNo");
                    var tradeUrl = orderResult.SelectToken("data.tradeUrl");
                    return new LenovoSdkQrcodeOrderResult()
                    {
                        TradeNo = tradeNo.ToString(),
                        Qrcode = tradeUrl.ToString()
                    };
                }
                catch (Exception e)
                {
                    throw new LenovoSdkException(e.Message, e);
                }
            });
        }

        /// <summary>
        /// 异步发起支付(DeviceID)
        /// </summary>
        /// <param name="params"></param>
        /// <param name="hwndParent">父窗体句柄，默认为 IntPtr.Zero</param>
        /// <returns></returns>
        [MethodTest]
        public static Task<LenovoSdkOrderResult> PayByDeviceIDAsync([SaveFlag]LenovoSdkOrderParams_PayByDeviceID @params, IntPtr hwndParent = default)
        {
            if (string.IsNullOrWhiteSpace(s_config?.Key))
            {
                throw new LenovoSdkException("uninit");
            }

            var tcs = new TaskCompletionSource<LenovoSdkOrderResult>();
            var callback_handle = default(GCHandle);

            bool callbackInvoked = false;
            var paystatus_callback = new LYSDK_PAYSTATUS_CALLBACK((nRetCode, orderNum) =>
            {
                callbackInvoked = true;
                try
                {
                    tcs.SetResult(new LenovoSdkOrderResult()
                    {
                        PayStatus = (LenovoSdkPayStatus)nRetCode,
                        OrderNo = orderNum
                    });
                }
                catch { }
                finally
                {
                    callback_handle.Free();
                }
            });
            callback_handle = GCHandle.Alloc(paystatus_callback);

            string pOrderNum = "";
            try
            {
                ProcessPayParams(@params);

                var paramsJson = @params.ToJson();
                LastResultCode = Native.LenovoSdkWrapper.LYSDK_PayByDeviceID(hwndParent, s_config.Key, paramsJson, ref pOrderNum, paystatus_callback);
                if (callbackInvoked == false)
                {
                    callback_handle.Free();
                    tcs.SetException(new LenovoSdkException("in_params error"));
                }
            }
            catch (Exception e)
            {
                callback_handle.Free();
                tcs.SetException(new LenovoSdkException(e.Message, e));
            }
            return tcs.Task;
        }

        /// <summary>
        /// 异步发起支付(DeviceID, 二维码支付)
        /// </summary>
        /// <param name="params"></param>
        /// <returns></returns>
        [MethodTest]
        public static Task<LenovoSdkQrcodeOrderResult> QrcodePayByDeviceIDAsync([SaveFlag]LenovoSdkOrderParams_PayByDeviceID @params)
        {
            if (string.IsNullOrWhiteSpace(s_config?.Key))
            {
                throw new LenovoSdkException("uninit");
            }

            return Task.Run(() =>
            {
                string orderJsonResult = "";
                try
                {
                    ProcessPayParams(@params);

                    var paramsJson = @params.ToJson();
                    var ret = Native.LenovoSdkWrapper.LYSDK_PayByDeviceID(IntPtr.Zero, s_config.Key, paramsJson, ref orderJsonResult, null);
                    LastResultCode = ret;

                    if (ret != 0)
                    {
                        throw new LenovoSdkException("qrcode pay error");
                    }

                    var orderResult = JsonConvert.DeserializeObject<JObject>(orderJsonResult);
                    if (orderResult.Value<int>("code") != 10000)
                    {
                        throw new LenovoSdkException(orderJsonResult);
                    }

                    var tradeNo = orderResult.SelectToken("data.tradeNo");
                    var tradeUrl = orderResult.SelectToken("data.tradeUrl");
                    return new LenovoSdkQrcodeOrderResult()
                    {
                        TradeNo = tradeNo.ToString(),
                        Qrcode = tradeUrl.ToString()
                    };
                }
                catch (Exception e)
                {
                    throw new LenovoSdkException(e.Message, e);
                }
            });
        }

        private static void ProcessDistributionParams(LenovoSdkDistributionParams_Base @params)
        {
            if (@params == null)
            {
                throw new LenovoSdkException("params is null");
            }

            if (s_config == null)
            {
                throw new LenovoSdkException("uninit");
            }

            if (string.IsNullOrWhiteSpace(@params.AppId))
            {
                @params.AppId = s_config.AppId.ToString();
            }

            if (string.IsNullOrWhiteSpace(@params.MchId))
            {
                @params.MchId = s_config.MchId.ToString();
            }
        }

        private static LenovoSdkException CreateDistributionApiNotFoundException(string apiName, EntryPointNotFoundException innerException)
        {
            return new LenovoSdkException($"当前 LYSDK2.dll 未导出 {apiName}，请替换为包含联运分发接口的 SDK DLL。", innerException);
        }

        /// <summary>
        /// 检查是否存在支持联运的应用商店。
        /// </summary>
        /// <param name="params">应用列表请求参数；AppId 和 MchId 可不填，SDK 会取已配置值。</param>
        /// <returns>true 表示已安装联想应用商店；false 表示未安装。</returns>
        [MethodTest]
        public static bool IsLeAppStoreInstalled([SaveFlag]LenovoSdkPromotionalAppListParams @params)
        {
            ProcessDistributionParams(@params);

            int ret;
            bool installed;
            try
            {
                ret = Native.LenovoSdkWrapper.LYSDK_IsLeAppStoreInstalled(@params.ToJson(), out installed);
            }
            catch (EntryPointNotFoundException e)
            {
                throw CreateDistributionApiNotFoundException("LYSDK_IsLeAppStoreInstalled", e);
            }

            LastResultCode = ret;
            if (ret != 0)
            {
                throw new LenovoSdkException(ret);
            }

            return installed;
        }

        /// <summary>
        /// 获取当前联想应用商店中支持联运的应用列表，并返回原始 JSON。
        /// SDK 当前不会返回数组长度，请通过 bufferLength 提供足够大的 JSON 缓冲区。
        /// </summary>
        /// <param name="params">应用列表请求参数；AppId 和 MchId 可不填，SDK 会取已配置值。</param>
        /// <param name="bufferLength">应用列表 JSON 缓冲区长度，单位为字符。</param>
        /// <returns>应用列表 JSON 字符串。</returns>
        [MethodTest]
        public static string GetPromotionalAppListJson([SaveFlag]LenovoSdkPromotionalAppListParams @params, int bufferLength = 1048576)
        {
            if (string.IsNullOrWhiteSpace(s_config?.Key))
            {
                throw new LenovoSdkException("uninit");
            }

            ProcessDistributionParams(@params);

            var appListJson = "";
            int ret;
            try
            {
                ret = Native.LenovoSdkWrapper.LYSDK_GetPromotionalApplist(@params.ToJson(), s_config.Key, ref appListJson, bufferLength);
            }
            catch (EntryPointNotFoundException e)
            {
                throw CreateDistributionApiNotFoundException("LYSDK_GetPromotionalApplist", e);
            }

            LastResultCode = ret;
            if (ret != 0)
            {
                throw new LenovoSdkException(ret);
            }

            return appListJson;
        }

        /// <summary>
        /// 获取当前联想应用商店中支持联运的应用列表。
        /// </summary>
        /// <param name="params">应用列表请求参数；AppId 和 MchId 可不填，SDK 会取已配置值。</param>
        /// <param name="bufferLength">应用列表 JSON 缓冲区长度，单位为字符。</param>
        /// <returns>支持联运的应用列表。</returns>
        [MethodTest]
        public static List<LenovoDistributionPromotionalApp> GetPromotionalAppList([SaveFlag]LenovoSdkPromotionalAppListParams @params, int bufferLength = 1048576)
        {
            var appListJson = GetPromotionalAppListJson(@params, bufferLength);
            try
            {
                return JsonConvert.DeserializeObject<List<LenovoDistributionPromotionalApp>>(appListJson) ?? new List<LenovoDistributionPromotionalApp>();
            }
            catch (Exception e)
            {
                throw new LenovoSdkException(e.Message, e);
            }
        }

        /// <summary>
        /// 跳转联想应用商店下载指定应用。
        /// </summary>
        /// <param name="params">文档中的 DataPlatDownloadAppData，其中包含类型、packageName/jumpUrl、来源和透传数据。</param>
        /// <param name="hwndParent">父窗体句柄；0 表示无父窗口。</param>
        /// <param name="installParam">安装参数；可填普通文本、HTML 转义文本或 Base 64 转义文本。</param>
        /// <returns>成功返回 true；失败抛出 C 层返回码对应异常。</returns>
        [MethodTest]
        public static bool DownloadApp([SaveFlag]LenovoSdkDownloadAppParams @params, IntPtr hwndParent, string installParam = "")
        {
            if (string.IsNullOrWhiteSpace(s_config?.Key))
            {
                throw new LenovoSdkException("uninit");
            }

            ProcessDistributionParams(@params);

            int ret;
            try
            {
                ret = Native.LenovoSdkWrapper.LYSDK_DownloadApp(hwndParent, @params.ToJson(), s_config.Key, installParam);
            }
            catch (EntryPointNotFoundException e)
            {
                throw CreateDistributionApiNotFoundException("LYSDK_DownloadApp", e);
            }

            LastResultCode = ret;
            if (ret != 0)
            {
                throw new LenovoSdkException(ret);
            }

            return true;
        }


        /// <summary>
        /// 设置测试用的 DeviceID
        /// </summary>
        /// <param name="deviceId"></param>
        public static void SetTestDeviceID(string deviceId)
        {
            _testDeviceId = deviceId;
        }

        /// <summary>
        /// 获取设备唯一标识(ANDROID_ID)
        /// </summary>
        /// <returns></returns>
        [MethodTest]
        public static string GetDeviceID()
        {
            if (string.IsNullOrWhiteSpace(_testDeviceId) == false)
            {
                return _testDeviceId;
            }

            //先尝试使用缓存值
            if (string.IsNullOrWhiteSpace(_cacheDeviceId) == false)
            {
                return _cacheDeviceId;
            }
            lock (s_r_deviceLock)
            {
                if (string.IsNullOrWhiteSpace(_cacheDeviceId) == false)
                {
                    return _cacheDeviceId;
                }

                var info = new LenovoSdkAppInfo();
                info.AppId = s_config.AppId.ToString();
                info.MchId = s_config.MchId.ToString();
                info.Key = s_config.Key;
                string deviceId = "";
                LastResultCode = Native.LenovoSdkWrapper.LYSDK_GetDeviceID(info.ToJson(), ref deviceId);

                _cacheDeviceId = deviceId;
                return deviceId;
            }
        }
    }
}
