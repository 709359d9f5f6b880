namespace MelreTix.Models
{
    public sealed class UserInfo
    {
        public string UserID { get; internal set; }

        public LoginWay LoginWay { get; internal set; }

        public LoginStatus LoginStatus { get; internal set; }

        public string DisplayName { get; internal set; }

        public bool IsVip { get; internal set; }

        public string VipExpiryDate { get; internal set; }

        public string AccessToken { get; internal set; }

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
