using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelreTix.Models.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RalreVo;
using RalreVo.Models;
using TorlaVexTools.Web;

namespace MelreTix.Models
{
    public static class LantanexHelper
    {
        public const string GetUserInfoUrl = "https://pay.camoryapps.example/appPay/api/user/info/threePartiesLogin";
        public const string GetPriceUrl = "https://pay.camoryapps.example/appPay/api/pay/price/getPrice";
        public const string CancellationUrl = "https://pay.camoryapps.example/appPay/api/user/info/theCancellation";
        public const string LogUploadingURL = "https://appother.camoryapps.example/appOther/api/spleeter/audioseparation/uploadData";
        public static Task<bool> GetUserInfoAsync()
        {
            return Task.Run(() =>
            {
                while (PayManager.CurrentUser.LoginStatus==LoginStatus.Waiting) ;
                PayManager.CurrentUser.LoginStatus = LoginStatus.Waiting;
                if (!string.IsNullOrWhiteSpace(PayManager.CurrentUser.UserID))
                {
                    var info = new LantanexRequestInfo();
                    var settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
                    var jsonInfo = JsonConvert.SerializeObject(info, settings);
                    using (var client = new HttpWebClient())
                    {
                        if (client.Post(GetUserInfoUrl, jsonInfo, out string result, out Exception ex))
                        {
                            if (IsResultOK(result))
                            {
                                var userInfo = JsonConvert.DeserializeObject<LantanexUserInfo>(JObject.Parse(result)["data"].ToString());
                                CommonHelper.CurrentUserName = PayManager.CurrentUser.DisplayName = userInfo.userId;
                                PayManager.CurrentUser.IsVip = userInfo.isR;
                                PayManager.CurrentUser.AccessToken = userInfo.accessToken;
                                PayManager.CurrentUser.LoginStatus = LoginStatus.Success;
                                if (PayManager.CurrentUser.IsVip && DateTime.TryParse(userInfo.timeExpire, out DateTime expiryDate))
                                {
                                    PayManager.CurrentUser.VipExpiryDate = expiryDate.ToString("yyyy-MM-dd");
                                }
                                return true;
                            }
                            else
                            {
                                ex = new Exception(string.Join(
                                    Environment.NewLine, new string[] { "获取用户信息", GetUserInfoUrl, jsonInfo, result }));
                            }
                        }
                        PayManager.ReportExcetionAction?.Invoke(ex);
                    }
                }
                PayManager.CurrentUser.Clear();
                return false;
            });
        }

        public static Task<List<VipProduct>> GetVipProductsAsync()
        {
            return Task.Run(() =>
            {
                var info = new LantanexRequestInfo()
                {
                     functionIds=CommonHelper.CurrentPackage.VipPriceIDs,
                };
                var settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
                var jsonInfo = JsonConvert.SerializeObject(info, settings);
                using (var client = new HttpWebClient())
                {
                    if (client.Post(GetPriceUrl, jsonInfo, out string result, out Exception ex))
                    {
                        if (IsResultOK(result))
                        {
                            var vipProductInfos = JsonConvert.DeserializeObject<List<VipProductInfo>>(
                                JObject.Parse(result)["data"].ToString());
                            var products = new List<VipProduct>();
                            foreach (var vipProductInfo in vipProductInfos)
                            {
                                var newProduct = new VipProduct()
                                {
                                    ProductTitle = vipProductInfo.subject,
                                    OriginalPrice = vipProductInfo.price,
                                    VipType = (VipType)vipProductInfo.buyCount,
                                    ProductID = vipProductInfo.functionId,
                                    Unit = "CNY"
                                };
                                var exist = products.Find(p => p.VipType == newProduct.VipType);
                                if (exist != null)
                                {
                                    exist.CouponPrice = Math.Abs(exist.OriginalPrice - newProduct.OriginalPrice);
                                    exist.OriginalPrice = Math.Max(exist.OriginalPrice, newProduct.OriginalPrice);
                                }
                                else
                                {
                                    products.Add(newProduct);
                                }
                            }
                            foreach (var newProduct in products)
                            {
                                newProduct.DisplayOriginalPrice = "￥" + newProduct.OriginalPrice.ToString();
                                newProduct.DisplayCouponPrice = "￥" + newProduct.CouponPrice.ToString();
                                newProduct.DisplayPrice = "￥" + newProduct.Price.ToString();
                            }
                            products.Sort((p1, p2) => (int)(p2.Price - p1.Price));
                            return products;
                        }
                        else
                        {
                            ex = new Exception(string.Join(
                                Environment.NewLine, new string[] { "获取VIP商品信息", GetPriceUrl, jsonInfo, result }));
                        }
                    }
                    PayManager.ReportExcetionAction?.Invoke(ex);
                }
                return null;
            });
        }

        public static Task<PayUrlInfo> GetPayUrlInfoAsync(PayWay payWay)
        {
            return Task.Run(() =>
            {
                var info = new LantanexRequestInfo
                {
                     total_amount= PayManager.SelectedVipProduct.Price.ToString(),
                     total_fee = PayManager.SelectedVipProduct.Price.ToString(),
                    vipType = (int)PayManager.SelectedVipProduct.VipType
                };
                var body = PayManager.SelectedVipProduct.ProductTitle + " - " + OrderHelper.GetChannelSuffix();
                info.subject = info.body = body;
                var firstTime = PackageHelper.FirstInstallTime;
                var lastTime = PackageHelper.LastUpdateTime;
                var timeStart = firstTime.ToString("yyyy-MM-dd HH:mm:ss");
                var timeExpire = lastTime.ToString("yyyy-MM-dd HH:mm:ss");
                var attach = timeStart + "-" + timeExpire;
                var url = string.Empty;
                switch (payWay)
                {
                    case PayWay.Wechat:
                        info.attach = attach;
                        url = "https://pay.camoryapps.example/appPay/api/weixin/order/getQrCode";
                        break;
                    case PayWay.Alipay:
                        info.body = attach;
                        url = "https://pay.camoryapps.example/appPay/api/alipay/order/getQrCode";
                        break;
                    default:
                        break;
                }

                var settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
                var jsonInfo = JsonConvert.SerializeObject(info, settings);
                using (var client = new HttpWebClient())
                {
                    if (client.Post(url, jsonInfo, out string result, out Exception ex))
                    {
                        if (IsResultOK(result))
                        {
                            var payUrlInfo = JsonConvert.DeserializeObject<PayUrlInfo>(JObject.Parse(result)["data"].ToString());
                            return payUrlInfo;
                        }
                        else
                        {
                            ex = new Exception(string.Join(
                                Environment.NewLine, new string[] { "获取支付链接", url, jsonInfo, result }));
                        }
                    }
                    PayManager.ReportExcetionAction?.Invoke(ex);
                }
                return null;
            });
        }
        /// <summary>
        /// 上传修改痕迹
        /// </summary>
        public static Task<bool> UploadInfo(string operationalStyle,string textdata="null",string originalur="null",string changeurl="null",string originafileName="null",string auditStatus="")
        {
            return Task.Run(() =>
            {
                var info = new LantanexRequestInfo
                {
                   
                };
                var settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };

                var userInfo = new BehaviorRecordInfo()
                {
                    UserId=PayManager.CurrentUser.UserID,
                    OperatingTime = DateTime.Now.ToString(),
                    InternalNetwork="",//内网IP
                    PublicNetwork="",//外网IP
                    DeviceIdentifier="",
                    TextContent=textdata,//修改后的文字
                    SubsequentActions= operationalStyle,
                    AuditStatus=auditStatus
                };
              
           
                info.textData = JsonConvert.SerializeObject(userInfo, settings);
                info.originalImgUrl = originalur;
                info.changeImgUrl = changeurl;
                info.fileName = originafileName;
                var jsonInfo = JsonConvert.SerializeObject(info, settings);
                using (var client = new HttpWebClient())
                {
                    if (client.Post(LogUploadingURL, jsonInfo, out string result, out Exception ex))
                    {
                        return IsResultOK(result);
                    }
                   
                    PayManager.ReportExcetionAction?.Invoke(ex);
                }
                return false;
            });
        }
        public static void SaveLoginInfo()
        {
            var config = Properties.Settings.Default;
            if (config.UserID != PayManager.CurrentUser.UserID)
            {
                config.UserID = PayManager.CurrentUser.UserID;
                config.LoginWay = PayManager.CurrentUser.LoginWay.ToString();
                config.Save();
            }
        }

        public static void ReadLoginInfo()
        {
            var config = Properties.Settings.Default;
            PayManager.CurrentUser.UserID = config.UserID;
            switch (config.LoginWay)
            {
                case "Wechat":
                    PayManager.CurrentUser.LoginWay = LoginWay.Wechat;
                    break;
                case "Alipay":
                    PayManager.CurrentUser.LoginWay = LoginWay.Alipay;
                    break;
                default:
                    break;
            }
        }

        public static void DeleteLoginInfo()
        {
            var config = Properties.Settings.Default;
            config.UserID = null;
            config.LoginWay = null;
            config.Save();
        }

        public static void CancelAccount()
        {
            var info = new LantanexRequestInfo();
            var settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
            var jsonInfo = JsonConvert.SerializeObject(info, settings);
            using (var client = new HttpWebClient())
            {
                if (client.Post(CancellationUrl, jsonInfo, out string result, out Exception ex))
                {
                    if (!IsResultOK(result))
                    {
                        ex = new Exception(string.Join(
                            Environment.NewLine, new string[] { "注销账号", CancellationUrl, jsonInfo, result }));
                    }
                }
                if (ex != null)
                {
                    PayManager.ReportExcetionAction?.Invoke(ex);
                }
            }
        }

        public static bool IsResultOK(string result)
        {
            if (string.IsNullOrWhiteSpace(result))
            {
                return false;
            }
            var obj = JObject.Parse(result);
            var saveStatus = result.Contains("succ");
            return saveStatus ? Convert.ToBoolean(obj["succ"]) : true;
        }
    }
}
