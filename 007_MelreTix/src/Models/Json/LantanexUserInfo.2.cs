namespace MelreTix.Models.Json
{
    public sealed class LantanexUserInfo
    {
        public string timeExpire;
        public string timeStart;
        public string mobile;
        public bool isR;
        public string accessToken;
        public string userId;
        public bool isSync;
        public string createDate;
    }
}
