/*
 * Sends each SDK call to the 64-bit or 32-bit native export according to
 * Environment.Is64BitProcess, so callers never choose the DLL themselves. Calls that return text
 * allocate a fixed-size buffer and pass its capacity to the native side. They then return the text
 * through a ref string and the native status code as the method's return value. Login, pay and
 * device-id calls marshal strings with StringBuilder. The app-store and distribution calls instead
 * pass null-terminated UTF-8 byte arrays built by ToUtf8Bytes and decoded by FromUtf8Buffer.
 */
using System;
using System.Text;

namespace Torlavex.LenovoSdk.Native
{
	public static class LenovoSdkWrapper
	{
		public static int LYSDK_LidInit(string appInfo, LYSDK_LOGIN_CALLBACK login_listener, LYSDK_LOGOUT_CALLBACK logout_listener)
		{
			// The bitness test must match the library that can load into this process, because a
			// 32-bit process cannot load the x64 DLL.
			if (Environment.Is64BitProcess) {
				return LenovoSdkx64.LYSDK_LidInit(appInfo, login_listener, logout_listener);
			}
			else {
				return LenovoSdkx86.LYSDK_LidInit(appInfo, login_listener, logout_listener);
			}
		}

		public static int LYSDK_LidClose()
		{
			if (Environment.Is64BitProcess) {
				return LenovoSdkx64.LYSDK_LidClose();
			}
			else {
				return LenovoSdkx86.LYSDK_LidClose();
			}
		}

		public static int LYSDK_LidGetLoginStatus(ref string loginInfo)
		{
			int ret = -1;
			// The capacity of 10 * 1024 = 10240 characters is passed as bufLen. loginInfo is
			// assigned whether or not ret signals success, so callers should check ret before
			// parsing it.
			var buffer = new StringBuilder(10 * 1024);
			if (Environment.Is64BitProcess) {
				ret = LenovoSdkx64.LYSDK_LidGetLoginStatus(buffer, buffer.Capacity);
			}
			else {
				ret = LenovoSdkx86.LYSDK_LidGetLoginStatus(buffer, buffer.Capacity);
			}
			loginInfo = buffer.ToString();
			return ret;
		}

		/// <summary>
		/// Passing default (IntPtr.Zero) gives the native login no parent window handle.
		/// </summary>
		public static int LYSDK_LidLogin(IntPtr hwndParent = default)
		{
			if (Environment.Is64BitProcess) {
				return LenovoSdkx64.LYSDK_LidLogin(hwndParent);
			}
			else {
				return LenovoSdkx86.LYSDK_LidLogin(hwndParent);
			}
		}
		public static int LYSDK_LidLogout()
		{
			if (Environment.Is64BitProcess) {
				return LenovoSdkx64.LYSDK_LidLogout();
			}
			else {
				return LenovoSdkx86.LYSDK_LidLogout();
			}
		}

		/// <summary>
		/// The callback is marshalled to a native function pointer that stays valid only while the
		/// delegate is alive. The caller must keep its own reference to the delegate for as long as
		/// native code may still report pay status through it.
		/// </summary>
		public static int LYSDK_PayByToken(IntPtr hwndParent, string prikey, string in_param, string token, ref string outbufer, LYSDK_PAYSTATUS_CALLBACK payStatus_callback)
		{
			int ret = -1;
			// The pay output buffer holds 1024 characters, a tenth of the login-status and
			// device-id buffers.
			var buffer = new StringBuilder(1024);
			if (Environment.Is64BitProcess) {
				ret = LenovoSdkx64.LYSDK_PayByToken(hwndParent, prikey, in_param, token, buffer, buffer.Capacity, payStatus_callback);
			}
			else {
				ret = LenovoSdkx86.LYSDK_PayByToken(hwndParent, prikey, in_param, token, buffer, buffer.Capacity, payStatus_callback);
			}
			outbufer = buffer.ToString();
			return ret;
		}

		public static int LYSDK_Pay(IntPtr hwndParent, string prikey, string in_param, ref string outbufer, LYSDK_PAYSTATUS_CALLBACK payStatus_callback)
		{
			int ret = -1;
			var buffer = new StringBuilder(1024);
			if (Environment.Is64BitProcess) {
				ret = LenovoSdkx64.LYSDK_Pay(hwndParent, prikey, in_param, buffer, buffer.Capacity, payStatus_callback);
			}
			else {
				ret = LenovoSdkx86.LYSDK_Pay(hwndParent, prikey, in_param, buffer, buffer.Capacity, payStatus_callback);
			}
			outbufer = buffer.ToString();
			return ret;
		}

		public static int LYSDK_PayByDeviceID(IntPtr hwndParent, string prikey, string in_param, ref string outbufer, LYSDK_PAYSTATUS_CALLBACK payStatus_callback)
		{
			int ret = -1;
			var buffer = new StringBuilder(1024);
			if (Environment.Is64BitProcess) {
				ret = LenovoSdkx64.LYSDK_PayByDeviceID(hwndParent, prikey, in_param, buffer, buffer.Capacity, payStatus_callback);
			}
			else {
				ret = LenovoSdkx86.LYSDK_PayByDeviceID(hwndParent, prikey, in_param, buffer, buffer.Capacity, payStatus_callback);
			}
			outbufer = buffer.ToString();
			return ret;
		}

		/// <summary>
		/// Appends the terminator before encoding, so "ab" becomes the bytes 61 62 00. Non-ASCII
		/// text keeps its full UTF-8 encoding instead of going through ANSI string marshalling.
		/// </summary>
		static byte[] ToUtf8Bytes(string value)
		{
			return Encoding.UTF8.GetBytes(value + "\0");
		}

		/// <summary>
		/// Decodes up to the first zero byte, or the whole array if there is none. For example, a 1
		/// MB buffer holding "{}" followed by zeros decodes to "{}".
		/// </summary>
		static string FromUtf8Buffer(byte[] buffer)
		{
			int end = Array.IndexOf(buffer, (byte)0);
			if (end < 0) {
				end = buffer.Length;
			}
			return Encoding.UTF8.GetString(buffer, 0, end);
		}

		public static int LYSDK_IsLeAppStoreInstalled(string in_param, out bool installed)
		{
			if (Environment.Is64BitProcess) {
				return LenovoSdkx64.LYSDK_IsLeAppStoreInstalled(ToUtf8Bytes(in_param), out installed);
			}
			else {
				return LenovoSdkx86.LYSDK_IsLeAppStoreInstalled(ToUtf8Bytes(in_param), out installed);
			}
		}

		/// <summary>
		/// The default bufLen is 1024 * 1024 = 1,048,576 bytes. It counts bytes rather than
		/// characters because the output is UTF-8. outbufer is decoded even when ret reports
		/// failure.
		/// </summary>
		public static int LYSDK_GetPromotionalApplist(string in_param, string prikey, ref string outbufer, int bufLen = 1024 * 1024)
		{
			int ret = -1;
			var buffer = new byte[bufLen];
			if (Environment.Is64BitProcess) {
				ret = LenovoSdkx64.LYSDK_GetPromotionalApplist(ToUtf8Bytes(in_param), ToUtf8Bytes(prikey), buffer, buffer.Length);
			}
			else {
				ret = LenovoSdkx86.LYSDK_GetPromotionalApplist(ToUtf8Bytes(in_param), ToUtf8Bytes(prikey), buffer, buffer.Length);
			}
			outbufer = FromUtf8Buffer(buffer);
			return ret;
		}

		/// <summary>
		/// An empty install_param still sends a single zero byte, not a null pointer.
		/// </summary>
		public static int LYSDK_DownloadApp(IntPtr hwnd, string in_param, string prikey, string install_param = "")
		{
			if (Environment.Is64BitProcess) {
				return LenovoSdkx64.LYSDK_DownloadApp(hwnd, ToUtf8Bytes(in_param), ToUtf8Bytes(prikey), ToUtf8Bytes(install_param));
			}
			else {
				return LenovoSdkx86.LYSDK_DownloadApp(hwnd, ToUtf8Bytes(in_param), ToUtf8Bytes(prikey), ToUtf8Bytes(install_param));
			}
		}

		/// <summary>
		/// appInfo uses default string marshalling, unlike the UTF-8 byte calls. deviceID is
		/// assigned even when ret reports an error.
		/// </summary>
		public static int LYSDK_GetDeviceID(string appInfo, ref string deviceID)
		{
			int ret = -1;
			var buffer = new StringBuilder(10 * 1024);
			if (Environment.Is64BitProcess) {
				ret = LenovoSdkx64.LYSDK_GetDeviceID(appInfo, buffer, buffer.Capacity);
			}
			else {
				ret = LenovoSdkx86.LYSDK_GetDeviceID(appInfo, buffer, buffer.Capacity);
			}
			deviceID = buffer.ToString();
			return ret;
		}
	}
}
