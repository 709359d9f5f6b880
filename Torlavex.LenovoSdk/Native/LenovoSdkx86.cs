using System;
using System.Runtime.InteropServices;
using System.Text;


namespace Torlavex.LenovoSdk.Native
{
    /// <summary> x86 sdk文件参照：LenovoSdk\x86\LYSDK2.dll </summary>
    public static class LenovoSdkx86
    {
        private const string SDKFileName = "LenovoSdk\\x86\\LYSDK2.dll";

        #region SDK

        /// <summary> 注册LenovoId Sdk的回调函数 </summary>
        /// <param name="appInfo">json格式的应用包名、签名等信息，参照:参见6.2，示例:{"AppKey":"&lt;app-key&gt;","AppSecret":"&lt;app-secret&gt;","IapAppId":"&lt;iap-app-id&gt;","Version":"&lt;version&gt;"}</param>
        /// <param name="login_listener">登录成功的回调函数</param>
        /// <param name="logout_listener">登出成功的回调函数</param>
        /// <returns>参考: <seealso cref="Torlavex.LenovoSdk.Native.ApiResult"/></returns>
        [DllImport(SDKFileName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int LYSDK_LidInit([In] string appInfo,
                                               [In] Torlavex.LenovoSdk.Native.LYSDK_LOGIN_CALLBACK login_listener,
                                               [In] Torlavex.LenovoSdk.Native.LYSDK_LOGOUT_CALLBACK logout_listener);

        /// <summary> 关闭并释放注册的回调事件 </summary>
        /// <returns>参考: <seealso cref="Torlavex.LenovoSdk.Native.ApiResult"/></returns>
        [DllImport(SDKFileName)]
        public static extern int LYSDK_LidClose();

        /// <summary> 获取登录状态信息 </summary>
        /// <param name="loginInfo">UTF-8格式的字符串，存储json格式的登录账号信息，参见1.5. 登录账号信息。存储内容至少为证书的长度，最大显示为4096个字符</param>
        /// <param name="bufLen">缓冲区大小，视账户信息证书长度而定，建议至少为4096个字符</param>
        /// <returns>参考: <seealso cref="ApiResult"/></returns>
        [DllImport(SDKFileName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int LYSDK_LidGetLoginStatus([Out] StringBuilder loginInfo, [In] int bufLen);

        /// <summary> 弹出登录界面，指定登录界面的父窗体 </summary>
        /// <param name="hwndParent">父窗口句柄</param>
        /// <returns>参考: <seealso cref="ApiResult"/></returns>
        [DllImport(SDKFileName)]
        public static extern int LYSDK_LidLogin([In] IntPtr hwndParent = default);

        /// <summary> 登出 </summary>
        /// <returns>参考: <seealso cref="ApiResult"/></returns>
        [DllImport(SDKFileName)]
        public static extern int LYSDK_LidLogout();

        /// <summary> 通过token支付接口 </summary>
        /// <param name="hwndParent">[IN] 调用界面的窗口句柄</param>
        /// <param name="prikey">[IN] utf-8编码的产品私钥限制安装的Key设置为NULL,私钥参见5.1.2</param>
        /// <param name="in_param">[IN] UTF-8编码支付参数结构体，参见5.1.1</param>
        /// <param name="token"> 由LYSDK_GetPayToken获得</param>
        /// <param name="outbufer">[OUT] 支付结果输出结构，详见5.1.3</param>
        /// <param name="bufLen">[IN]  outbuffer缓冲区长度</param>
        /// <param name="payStatus_callback">支付状态通用回调函数接口</param>
        /// <returns>参考: <seealso cref="ApiResult"/></returns>
        [DllImport(SDKFileName)]
        public static extern int LYSDK_PayByToken([In] IntPtr hwndParent,
                                                  [In] string prikey,
                                                  [In] string in_param,
                                                  [In] string token,
                                                  [Out] StringBuilder outbufer,
                                                  [In] int bufLen,
                                                  [In] Torlavex.LenovoSdk.Native.LYSDK_PAYSTATUS_CALLBACK payStatus_callback);

        /// <summary> 支付接口 </summary>
        /// <param name="hwndParent">[IN]调用界面的窗口句柄</param>
        /// <param name="prikey">[IN]utf-8编码的产品私钥限制安装的Key设置为NULL,私钥参见5.1.2</param>
        /// <param name="in_param">[IN]UTF-8编码支付参数结构体，参见5.1.1</param>
        /// <param name="outbufer">[OUT]支付结果输出结构，详见5.1.3</param>
        /// <param name="bufLen">[IN]outbuffer缓冲区长度</param>
        /// <param name="payStatus_callback">支付状态通用回调函数接口</param>
        /// <returns>参考: <seealso cref="ApiResult"/></returns>
        [DllImport(SDKFileName)]
        public static extern int LYSDK_Pay([In] IntPtr hwndParent,
                                           [In] string prikey,
                                           [In] string in_param,
                                           [Out] StringBuilder outbufer,
                                           [In] int bufLen,
                                           [In] Torlavex.LenovoSdk.Native.LYSDK_PAYSTATUS_CALLBACK payStatus_callback);

        /// <summary> 支付返回deviceId接口 </summary>
        /// <param name="hwndParent">[IN] 调用界面的窗口句柄</param>
        /// <param name="prikey">[IN] utf-8编码的产品私钥限制安装的Key设置为NULL,私钥参见5.1.2</param>
        /// <param name="in_param">[IN] UTF-8编码支付参数结构体，参见5.1.1</param>
        /// <param name="outbufer">[OUT] 支付结果输出结构，详见5.1.5</param>
        /// <param name="bufLen">[IN]  outbuffer缓冲区长度</param>
        /// <param name="payStatus_callback">支付状态通用回调函数接口</param>
        /// <returns>参考: <seealso cref="ApiResult"/></returns>
        [DllImport(SDKFileName)]
        public static extern int LYSDK_PayByDeviceID([In] IntPtr hwndParent,
                                                     [In] string prikey,
                                                     [In] string in_param,
                                                     [Out] StringBuilder outbufer,
                                                     [In] int bufLen,
                                                     [In] Torlavex.LenovoSdk.Native.LYSDK_PAYSTATUS_CALLBACK payStatus_callback);

        /// <summary> 检查乐商店或游戏中心是否安装 </summary>
        /// <param name="in_param">UTF-8编码的安装参数结构体，参照:1.1.2</param>
        [DllImport(SDKFileName, CallingConvention = CallingConvention.StdCall)]
        public static extern int LYSDK_IsLeAppStoreInstalled([In] byte[] in_param, [MarshalAs(UnmanagedType.I1)] out bool installed);

        /// <summary> 获取推广的应用列表 </summary>
        /// <param name="in_param">UFT-8编码的安装参数，参照1.1.3</param>
        /// <param name="prikey">UTF-8编码的产品私钥，参照:1.1.4限制安装Key设置为NULL</param>
        /// <param name="outbufer">
        /// char* 类型缓冲区，UTF-8编码存储Json数组，json数据详细格式参照1.1.6，
        /// 请先调用1.1.5能获得缓冲区长度，注意分配足够长度的缓冲区</param>
        /// <param name="bufLen">缓 冲区大小outbuf长度，通过1.1.5获得</param>
        /// <returns>0：成功 负数：失败（-1为参数输入错误、-2为获取Json数组长度失败、-3未初始化、-4参数加密失败、-5未登陆、-6网络异常、-7签名验证失败、-8返 回参数为0、-9未实名认证）</returns>
        [DllImport(SDKFileName, CallingConvention = CallingConvention.StdCall)]
        public static extern int LYSDK_GetPromotionalApplist([In] byte[] in_param, [In] byte[] prikey, [Out] byte[] outbufer, [In] int bufLen);

        /// <summary> 下载应用 </summary>
        /// <param name="hwnd">调用界面的窗口句柄</param>
        /// <param name="in_param">UTF-8编码的安装参数，参照1.1.3</param>
        /// <param name="prikey">UTF-8编码的产品私钥，参照:1.1.4限制安装Key设置为NULL</param>
        /// <param name="install_param">UTF-8编码的约定安装参数结构体，参照：1.1.7</param>
        /// <returns>错误码，请参考常见错误码部分</returns>
        [DllImport(SDKFileName, CallingConvention = CallingConvention.StdCall)]
        public static extern int LYSDK_DownloadApp([In] IntPtr hwnd, [In] byte[] in_param, [In] byte[] prikey, [In] byte[] install_param);

        /// <summary> 获取设备的Device id </summary>
        /// <param name="appInfo">UTF-8编码的安装参数，参照1.1.3</param>
        /// <param name="cDeviceID">
        /// UTF-8编码的Deviceid，如"LYSDK_DeviceId":"&lt;device-id&gt;"，
        /// 返回缓冲区长度应不小于48字节，返回前64个字节有值</param>
        /// <param name="bufLen">缓冲区大小 cDeviceID长度</param>
        /// <returns>错误码，请参考常见错误码部分</returns>
        [DllImport(SDKFileName)]
        public static extern int LYSDK_GetDeviceID([In] string appInfo, [Out] StringBuilder cDeviceID, [In] int bufLen);

        #endregion
    }
}
