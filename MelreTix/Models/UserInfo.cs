/*
 * Holds the signed-in user's state as exposed by PayManager.CurrentUser. The setters are internal,
 * so only code in this assembly can change it.
 */
using System.Windows.Controls;

namespace MelreTix.Models
{
	public class UserInfo
	{
		/// <summary>
		/// 用户ID
		/// </summary>
		public string UserID { get; internal set; }
		/// <summary>
		/// 用户登录方式
		/// </summary>
		public LoginWay LoginWay { get; internal set; }
		/// <summary>
		/// 用户登录状态
		/// </summary>
		public LoginStatus LoginStatus { get; internal set; }
		/// <summary>
		/// 显示名称
		/// </summary>
		public string DisplayName { get; internal set; }
		/// <summary>
		/// 是否是VIP
		/// </summary>
		public bool IsVip { get; internal set; }
		/// <summary>
		/// 会员到期时间
		/// </summary>
		public string VipExpiryDate { get; internal set; }
		/// <summary>
		/// token
		/// </summary>
		public string AccessToken { get; internal set; }

		/// <summary>
		/// Resets everything except LoginWay and marks the login as Fail. GetUserInfoAsync calls it
		/// on every unsuccessful path; Fail also ends the wait that other lookups perform while the
		/// status is Loading.
		/// </summary>
		public void Clear()
		{
			UserID = null;
			DisplayName = null;
			IsVip = false;
			VipExpiryDate = null;
			AccessToken = null;
			LoginStatus = LoginStatus.Fail;
		}
	}
}
