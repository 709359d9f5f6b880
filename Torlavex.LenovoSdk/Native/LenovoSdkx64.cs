/*
 * Declares the P/Invoke entry points of the 64-bit LYSDK2.dll, along with the delegate types that
 * native code calls back into. LenovoSdkWrapper uses this class in 64-bit processes. The login,
 * pay and device-id functions rely on default marshalling, with ANSI strings and StringBuilder
 * outputs. The app-store and distribution functions take raw byte arrays and declare StdCall
 * explicitly. On x64 Windows there is one native calling convention, so the StdCall settings make
 * no difference in this class.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Torlavex.LenovoSdk.Native
{
	// In SDK, the CallingConvention of functions exported are all `__stdcall`, except for LYSDK_LidInit and LYSDK_LidGetLoginStatus.
	public delegate void LYSDK_LOGIN_CALLBACK([Out] string loginInfo);
	/// <summary>
	/// Native code calls these delegates with values it supplies. For the string parameters, the
	/// marshaller builds a managed string from the native pointer on each call.
	/// </summary>
	public delegate void LYSDK_LOGOUT_CALLBACK([Out] int errorCode);
	// loop state enum
	// LYSDK_PAYCOMPLETED 7110 //完成支付
	// LYSDK_PAYCANCEL   7111 //未支付
	public delegate void LYSDK_PAYSTATUS_CALLBACK([Out] int nRetCode, [Out] string orderNum);

	public static class LenovoSdkx64
	{
		/// <summary>
		/// This is a relative path, so the DLL loads only if the LenovoSdk\x64 folder can be
		/// reached from the loader's search locations.
		/// </summary>
		private const string SDKFileName = "LenovoSdk\\x64\\LYSDK2.dll";

		[DllImport(SDKFileName, EntryPoint = "LYSDK_LidInit")]
		public static extern int LYSDK_LidInit([In] string appInfo, [In] LYSDK_LOGIN_CALLBACK login_listener, [In] LYSDK_LOGOUT_CALLBACK logout_listener);

		[DllImport(SDKFileName, EntryPoint = "LYSDK_LidClose")]
		public static extern int LYSDK_LidClose();

		[DllImport(SDKFileName, EntryPoint = "LYSDK_LidGetLoginStatus")]
		public static extern int LYSDK_LidGetLoginStatus([Out] StringBuilder loginInfo, [In] int bufLen);

		[DllImport(SDKFileName, EntryPoint = "LYSDK_LidLogin")]
		public static extern int LYSDK_LidLogin([In] IntPtr hwndParent = default);

		[DllImport(SDKFileName, EntryPoint = "LYSDK_LidLogout")]
		public static extern int LYSDK_LidLogout();

		[DllImport(SDKFileName, EntryPoint = "LYSDK_PayByToken")]
		public static extern int LYSDK_PayByToken([In] IntPtr hwndParent, [In] string prikey, [In] string in_param, [In] string token, [Out] StringBuilder outbufer,
			[In] int bufLen, [In] LYSDK_PAYSTATUS_CALLBACK payStatus_callback);

		[DllImport(SDKFileName, EntryPoint = "LYSDK_Pay")]
		public static extern int LYSDK_Pay([In] IntPtr hwndParent, [In] string prikey, [In] string in_param, [Out] StringBuilder outbufer,
			[In] int bufLen, [In] LYSDK_PAYSTATUS_CALLBACK payStatus_callback);

		[DllImport(SDKFileName, EntryPoint = "LYSDK_PayByDeviceID")]
		public static extern int LYSDK_PayByDeviceID([In] IntPtr hwndParent, [In] string prikey, [In] string in_param, [Out] StringBuilder outbufer,
			[In] int bufLen, [In] LYSDK_PAYSTATUS_CALLBACK payStatus_callback);

		/// <summary>
		/// MarshalAs I1 marshals installed as a one-byte bool. Without it, the marshaller would
		/// expect a four-byte Win32 BOOL.
		/// </summary>
		[DllImport(SDKFileName, EntryPoint = "LYSDK_IsLeAppStoreInstalled", CallingConvention = CallingConvention.StdCall)]
		public static extern int LYSDK_IsLeAppStoreInstalled([In] byte[] in_param, [Out] [MarshalAs(UnmanagedType.I1)] out bool installed);

		/// <summary>
		/// The byte arrays are passed as pointers to their data. [Out] on outbufer makes sure the
		/// native writes end up in the managed array the wrapper then decodes.
		/// </summary>
		[DllImport(SDKFileName, EntryPoint = "LYSDK_GetPromotionalApplist", CallingConvention = CallingConvention.StdCall)]
		public static extern int LYSDK_GetPromotionalApplist([In] byte[] in_param, [In] byte[] prikey, [Out] byte[] outbufer,
			[In] int bufLen);

		[DllImport(SDKFileName, EntryPoint = "LYSDK_DownloadApp", CallingConvention = CallingConvention.StdCall)]
		public static extern int LYSDK_DownloadApp([In] IntPtr hwnd, [In] byte[] in_param, [In] byte[] prikey,
			[In] byte[] install_param);

		/// <summary>
		/// Uses default string marshalling, like the login calls, rather than the UTF-8 byte arrays
		/// of the distribution calls.
		/// </summary>
		[DllImport(SDKFileName, EntryPoint = "LYSDK_GetDeviceID")]
		public static extern int LYSDK_GetDeviceID([In] string appInfo, [Out] StringBuilder cDeviceID, [In] int bufLen);
	}
}
