using System;
using System.Linq;
using System.Net;
using RalreVo;
using RalreVo.Models;

namespace MelreTix.Models.Json
{
    public sealed class LantanexRequestInfo
    {
        public string userId;
        public string appid;
        public string app_id;
        public string total_fee;
        public string total_amount;
        public string body;
        public string attach;
        public string spbill_create_ip;
        public string subject;
        public int vipType;
        public string platformType;
        public string loginPlatform;
        public string sign;
        public string accessToken;
        public string packageName;
        public string timestamp;
        public string noncestr;
        public string openId;
        public string aliUserId;

        public string[] functionIds;
        public string fileName;
        public string geo;
        public string lanIp;
        public string textData;
        public string changeImgUrl;
        public string originalImgUrl;
        public string suffix;
        public Head head;
        public LantanexRequestInfo()
        {
            geo = "china";
            lanIp = Dns.GetHostEntry(Dns.GetHostName()).AddressList.FirstOrDefault(a => a.AddressFamily.ToString().Equals("InterNetwork")).ToString();
            suffix = Guid.NewGuid().ToString();
            platformType = "windows";
            spbill_create_ip = "192.168.11.84";

            noncestr = Guid.NewGuid().ToString("N");
            timestamp = new DateTimeOffset(DateTime.Now).ToUnixTimeSeconds().ToString();
            userId = PayManager.CurrentUser.UserID;
            accessToken = PayManager.CurrentUser.AccessToken;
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
                default:
                    break;
            }
            packageName = CommonHelper.CurrentPackage.PackageName;
            sign = SignCreator.Create(noncestr, timestamp);

            head = new Head()
            {
                 flavorName= "windows",
                 packagename= CommonHelper.CurrentPackage.PackageName,
                 versioncode= PackageHelper.CurrentVersion,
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
    }
}
