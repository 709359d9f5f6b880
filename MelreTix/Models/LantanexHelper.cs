/*
 * Talks to the payment server for the membership flow. Every request body is a LantanexRequestInfo,
 * whose constructor fills user identity, nonce, timestamp and signature from
 * PayManager.CurrentUser; the body is serialized with nulls dropped and POSTed. Each response is
 * checked by IsResultOK, and its "data" member is deserialized. GetUserInfoAsync turns the saved
 * UserID into full user state, so ReadLoginInfo must run first. GetPayUrlInfoAsync reads
 * PayManager.SelectedVipProduct, so a product must be chosen before it runs. Failures go to
 * PayManager.RaiseReportExcetionEvent as an exception whose message joins the step name, URL,
 * request and response.
 */
using Torlavex.Models.App;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RalreVo;
using MelreTix.Enums;
using MelreTix.Models.Json;
using MelreTix.Properties;
using TorlaVexTools.Web;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalreVo.Models;

namespace MelreTix.Models
{
	public class LantanexHelper
	{
        /// <summary>
        /// The user lookup, price, QR and cancellation endpoints all take a POSTed JSON
        /// LantanexRequestInfo and answer with a body that carries a "data" member.
        /// </summary>
        public const string GetUserInfoUrl = "https://pay.vendorapps.example/appPay/api/user/info/threePartiesLogin";
		public const string GetPriceUrl = "https://pay.vendorapps.example/appPay/api/pay/price/getPrice";
		public const string WechatPayUrl = "https://pay.vendorapps.example/appPay/api/weixin/order/getQrCode";
		public const string AliPayUrl = "https://pay.vendorapps.example/appPay/api/alipay/order/getQrCode";
		/// <summary>
		/// Used only by the PayWay.LenovoLY branch of GetPayUrlInfoAsync, which posts a
		/// CreatePaymentModel instead of a LantanexRequestInfo.
		/// </summary>
		public static string CreatePaymentUrl = "https://pay.vendorapps.example/appPay/api/lenovo/order/trade";
        public const string CancellationUrl = "https://pay.vendorapps.example/appPay/api/user/info/theCancellation";
        public const string LogUploadingURL = "https://appother.camoryapps.example/appOther/api/spleeter/audioseparation/uploadData";
        /// <summary>
        /// 获取用户信息
        /// </summary>
        /// <returns></returns>
		public static Task<bool> GetUserInfoAsync()
		{
			// Runs on a thread-pool thread because HttpWebClient.Post works through out
			// parameters. It resolves to true only when the server confirms the user; every other
			// path clears CurrentUser and resolves to false.
			return Task.Run(() =>
			{
				// Waits while another lookup holds the user in Loading, then claims that state.
				// Every exit below replaces Loading with Success or, through Clear, with Fail.
				while (PayManager.CurrentUser.LoginStatus == LoginStatus.Loading) { }
				PayManager.CurrentUser.LoginStatus = LoginStatus.Loading;
				// An empty UserID, such as nothing read by ReadLoginInfo, skips the request and
				// goes straight to Clear.
				if (!string.IsNullOrWhiteSpace(PayManager.CurrentUser.UserID))
				{
					// The constructor copies UserID, AccessToken and LoginWay from CurrentUser and
					// signs the request, so it has to be built after those values are set.
					var lantanexRequestInfo = new LantanexRequestInfo();
					var serializerSettings = new JsonSerializerSettings()
					{
						NullValueHandling = NullValueHandling.Ignore
					};
					// NullValueHandling.Ignore drops fields that this call leaves unset, such as
					// total_fee and functionIds, from the body.
					var jsonStr = JsonConvert.SerializeObject(lantanexRequestInfo, serializerSettings);
					using var webClient = new HttpWebClient();
					// Post returning false means a transport failure with ex set. Returning true
					// only means a body arrived, and that body still has to pass IsResultOK.
					if (webClient.Post(GetUserInfoUrl, jsonStr, out string result, out Exception ex))
					{
						// A body without a data object is rejected like any other failed answer.
						if (IsResultOK(result) && JObject.Parse(result)["data"] is JObject userData)
						{
                            var userInfo = userData.ToObject<LantanexUserInfo>();
                            // The server's userId becomes the display name both here and in
                            // CommonHelper.CurrentUserName. UserID itself keeps the saved login
                            // id.
                            CommonHelper.CurrentUserName = PayManager.CurrentUser.DisplayName = userInfo.userId;
							PayManager.CurrentUser.IsVip = userInfo.isR;
							PayManager.CurrentUser.AccessToken = userInfo.accessToken;
							PayManager.CurrentUser.LoginStatus = LoginStatus.Success;
							// The expiry is stored only for members whose timeExpire parses, and
							// it is reformatted to a year-month-day string without the time.
							// Otherwise VipExpiryDate keeps its previous value.
							if (PayManager.CurrentUser.IsVip && DateTime.TryParse(userInfo.timeExpire, out DateTime vipDate))
							{
								PayManager.CurrentUser.VipExpiryDate = vipDate.ToString("yyyy-MM-dd");
							}
							return true;
						}
						else
						{
							// The server answered but rejected the call, so a new exception is
							// built to carry the step name, URL, request and response for the
							// report below.
							ex = new Exception(string.Join(Environment.NewLine, new[] { "获取用户信息", GetUserInfoUrl, jsonStr, result }));
						}
					}
					PayManager.RaiseReportExcetionEvent(ex);
				}
				// Reached for an empty UserID, a transport failure or a rejected response. Clear
				// resets the identity and sets LoginStatus to Fail.
				PayManager.CurrentUser.Clear();
				return false;
			});
		}

        /// <summary>
        /// 获取会员商品
        /// </summary>
        /// <returns></returns>
        public static async Task<List<VipProduct>> GetVipProductsAsync()
        {
            return await Task.Run(() =>
            {
                // functionIds tells the server which products to price; the list comes from the
                // current package's VipPriceIDs.
                var lantanexRequestInfo = new LantanexRequestInfo
                {
                    functionIds = CommonHelper.CurrentPackage.VipPriceIDs
                };
                var serializerSettings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
                var jsonStr = JsonConvert.SerializeObject(lantanexRequestInfo, serializerSettings);
                using var webClient = new HttpWebClient();
                if (webClient.Post(GetPriceUrl, jsonStr, out string priceResult, out Exception ex))
                {
                    if (IsResultOK(priceResult))
                    {
                        List<VipProduct> products = new List<VipProduct>();
                        var dataJson = JObject.Parse(priceResult)["data"].ToString();

                        // Each VipProductInfo becomes a VipProduct. buyCount is cast straight to
                        // VipType, so the server's counts must match the enum's numeric values.
                        List<VipProductInfo> infos = JsonConvert.DeserializeObject<List<VipProductInfo>>(dataJson);
                        foreach (var item in infos)
                        {
                            VipProduct newProduct = new VipProduct()
                            {
                                ProductTitle = item.subject,
                                OriginalPrice = item.price,
                                VipType = (VipType)item.buyCount,
                                Unit = "CNY",
                                ProductID = item.functionId
                            };
                            // Entries that share a VipType are merged into one product, and the
                            // activity decides how their prices combine. Any ActivityType other
                            // than the three handled here adds nothing to the list. Example under
                            // TenCoupon: entries of 98 then 88 give OriginalPrice 98 and
                            // CouponPrice 10, so Price is 88.
                            if (PayManager.CurrentActivityType == ActivityType.TenCoupon)
                            {
                                var product = products.Find((VipProduct p) => p.VipType == newProduct.VipType);
                                if (product != null)
                                {
                                    product.CouponPrice = Math.Abs(product.OriginalPrice - newProduct.OriginalPrice);
                                    product.OriginalPrice = Math.Max(product.OriginalPrice, newProduct.OriginalPrice);
                                }
                                else
                                {
                                    products.Add(newProduct);
                                }
                            }
                            else if (PayManager.CurrentActivityType == ActivityType.DoubleEleven)
                            {
                                var product = products.Find((VipProduct p) => p.VipType == newProduct.VipType);
                                // DoubleEleven halves the price. A single 120 entry gets
                                // CouponPrice 60 and Price 60. For entries of 98 then 88, the kept
                                // product takes half of 88 (44) as its coupon and 98 as its
                                // original price, so Price is 54.
                                newProduct.CouponPrice = newProduct.OriginalPrice / 2;
                                if (product != null)
                                {
                                    product.CouponPrice = newProduct.OriginalPrice / 2;
                                    product.OriginalPrice = Math.Max(product.OriginalPrice, newProduct.OriginalPrice);
                                }
                                else
                                {
                                    products.Add(newProduct);
                                }
                            }
                            else if(PayManager.CurrentActivityType == ActivityType.None)
                            {
                                // With no activity, duplicates keep only the higher price and get
                                // no coupon.
                                var product = products.Find((VipProduct p) => p.VipType == newProduct.VipType);
                                if (product != null)
                                {
                                    product.OriginalPrice = Math.Max(product.OriginalPrice, newProduct.OriginalPrice);
                                }
                                else
                                {
                                    products.Add(newProduct);
                                }
                            }
                        }
                        // Display strings are formatted only after merging, so they show the final
                        // prices. Price is OriginalPrice minus CouponPrice.
                        foreach (var item in products)
                        {
                            item.DisplayOriginalPrice = $"￥{item.OriginalPrice}";
                            item.DisplayCouponPrice = $"￥{item.CouponPrice}";
                            item.DisplayPrice = $"￥{item.Price}";
                            if (item.VipType == VipType.Permanent)
                            {
                                // Publishes the permanent product's discounted price through
                                // PayManager.
                                PayManager.PermanentMemberPrice = item.Price;
                            }
                        }

                        // Sorts by OriginalPrice, highest first.
                        products.Sort((p1, p2) => p2.OriginalPrice.CompareTo(p1.OriginalPrice));
                        return products;
                    }
                    // Reached when the server rejects the request. On a transport failure, the
                    // exception from Post is kept instead.
                    ex = new Exception(string.Join(Environment.NewLine, new[] { "获取VIP商品信息", GetPriceUrl, jsonStr, priceResult }));
                }
                PayManager.RaiseReportExcetionEvent(ex);
                // Callers receive null, not an empty list, when the prices could not be fetched.
                return null;
            });
        }

		/// <summary>
		/// Builds a payment request for PayManager.SelectedVipProduct and returns its trade number
		/// and code URL, or null on any failure. PayWay.LenovoLY posts a CreatePaymentModel to
		/// CreatePaymentUrl; Wechat and Alipay post a signed LantanexRequestInfo to their own QR
		/// endpoints.
		/// </summary>
		public static async Task<PayUrlInfo> GetPayUrlInfoAsync(PayWay payWay)
		{
			// 获取支付二维码
			return await Task.Run(() =>
			{
				// total_fee and total_amount both carry the discounted Price, and the two QR
				// endpoints read different ones. vipType sends the enum's numeric value.
				var lantanexRequestInfo = new LantanexRequestInfo
				{
					total_fee = PayManager.SelectedVipProduct.Price.ToString(),
					total_amount = PayManager.SelectedVipProduct.Price.ToString(),
					vipType = (int)PayManager.SelectedVipProduct.VipType,
				};
				var body = PayManager.SelectedVipProduct.ProductTitle + " - " + OrderHelper.GetChannelSuffix();
				lantanexRequestInfo.body = lantanexRequestInfo.subject = body;
				string firstInstallTime = PackageHelper.FirstInstallTime.ToString("yyyy-MM-dd HH:mm:ss");
				string lastUpdateTime = PackageHelper.LastUpdateTime.ToString("yyyy-MM-dd HH:mm:ss");
				// attach joins the first-install and last-update times, each formatted as
				// yyyy-MM-dd HH:mm:ss, with a hyphen. Wechat receives it as attach; for Alipay it
				// replaces the product body.
				var attach = firstInstallTime + "-" + lastUpdateTime;
				if (payWay == PayWay.LenovoLY)
				{
					//支持联想数字钱包
					string channelSuffix = OrderHelper.GetChannelSuffix();
					LyHelper.LYSDKGetToken();
					using var client = new HttpWebClient();
					// partnerOrder is the local time to the millisecond (17 digits) followed by a
					// random number from 1000 to 9998, giving a 21-character id.
					var createPaymentModel = new CreatePaymentModel
					{
						userId = PayManager.CurrentUser.UserID,
						token = PayManager.CurrentUser.AccessToken,
						partnerOrder = DateTime.Now.ToString("yyyyMMddHHmmssfff") + new Random().Next(1000, 9999).ToString(),
						functionId = PayManager.SelectedVipProduct.ProductID,
						productName = PayManager.SelectedVipProduct.ProductTitle + "-" + channelSuffix,
						productDesc = PayManager.SelectedVipProduct.ProductTitle + "-" + channelSuffix,
						vipLength = (int)PayManager.SelectedVipProduct.VipType,
						price = PayManager.SelectedVipProduct.Price,
						prices = PayManager.SelectedVipProduct.Price.ToString(),
						packageName = CommonHelper.CurrentPackage.PackageName,
						installDate = firstInstallTime,
						ver = PackageHelper.CurrentVersion
					};

					// This body is serialized without NullValueHandling.Ignore, so unset string
					// fields are sent as null.
					var posted = client.Post(CreatePaymentUrl, JsonConvert.SerializeObject(createPaymentModel), out string orderResult, out Exception ex);
					if (posted && IsResultOK(orderResult))
					{
						// tradeNo and tradeUrl are read from data into out_trade_no and code_url.
						// A missing data member or key leaves the field null instead of throwing.
						var jsonObj = JObject.Parse(orderResult);
                        var data = jsonObj["data"];
						return new PayUrlInfo()
						{
						    out_trade_no = data?["tradeNo"]?.ToString(),
                            code_url = data?["tradeUrl"]?.ToString()
						};
					}
					PayManager.RaiseReportExcetionEvent(ex ?? new Exception(string.Join(Environment.NewLine,
						new[] { "获取支付链接", CreatePaymentUrl, JsonConvert.SerializeObject(createPaymentModel), orderResult })));
				}
				else
				{
					var url = string.Empty;
					switch (payWay)
					{
						case PayWay.Wechat:
							lantanexRequestInfo.attach = attach;
							url = WechatPayUrl;
							break;
						case PayWay.Alipay:
							lantanexRequestInfo.body = attach;
							url = AliPayUrl;
							break;
					}

					var serializerSettings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
					var jsonStr = JsonConvert.SerializeObject(lantanexRequestInfo, serializerSettings);
					using var webClient = new HttpWebClient();
					if (webClient.Post(url, jsonStr, out string result, out Exception ex))
					{
						if (IsResultOK(result))
						{
							// data is deserialized straight into PayUrlInfo, so its field names
							// must match the server's keys.
							var urlInfoStr = JObject.Parse(result)["data"].ToString();
							return JsonConvert.DeserializeObject<PayUrlInfo>(urlInfoStr);
						}
						else
						{
							ex = new Exception(string.Join(Environment.NewLine,
							   new[]
							   {
									"获取支付链接",
									url,
									jsonStr,
									result
							   }));
						}
					}
					PayManager.RaiseReportExcetionEvent(ex);
				}
				// Shared null result for every failure path in both branches.
				return null;
			});
		}

		/// <summary>
		/// 保存登录信息到本地
		/// </summary>
		public static void SaveLoginInfo()
		{
			var settings = Settings.Default;
			// Writes only when the id has changed. LoginWay is stored by its enum name so that
			// ReadLoginInfo can match it.
			if (settings.UserID != PayManager.CurrentUser.UserID)
			{
				settings.UserID = PayManager.CurrentUser.UserID;
				settings.LoginWay = PayManager.CurrentUser.LoginWay.ToString();
				settings.Save();
			}
		}

		/// <summary>
		/// 读取本地登录信息
		/// </summary>
		public static void ReadLoginInfo()
		{
			var settings = Settings.Default;
			PayManager.CurrentUser.UserID = settings.UserID;
			// Only the Wechat and Alipay names are mapped. Any other stored value, including null
			// after DeleteLoginInfo, leaves LoginWay as it was.
			switch (settings.LoginWay)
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

		/// <summary>
		/// After this, the next ReadLoginInfo yields an empty UserID, and GetUserInfoAsync returns
		/// false without sending a request. CurrentUser itself is not changed here.
		/// </summary>
		public static void DeleteLoginInfo()
		{
			var settings = Settings.Default;
			settings.UserID = null;
			settings.LoginWay = null;
			settings.Save();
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
                   
                    PayManager.RaiseReportExcetionEvent(ex);
                }
                return false;
            });
        }
		/// <summary>
		/// 注销账号
		/// </summary>
		public static void CancelAccount()
		{
			// Runs on the caller's thread, unlike the other requests. The account is identified
			// from CurrentUser through the LantanexRequestInfo constructor, and local login
			// settings are left untouched.
			var lantanexRequestInfo = new LantanexRequestInfo();
			var serializerSettings = new JsonSerializerSettings()
			{
				NullValueHandling = NullValueHandling.Ignore
			};
			var jsonStr = JsonConvert.SerializeObject(lantanexRequestInfo, serializerSettings);
			using var webClient = new HttpWebClient();
			if (webClient.Post(CancellationUrl, jsonStr, out string result, out Exception ex))
			{
				if (!IsResultOK(result))
					ex = new Exception(string.Join(Environment.NewLine, new[] { "注销账号", CancellationUrl, jsonStr, result }));
			}
			// ex is null only when the post succeeded and IsResultOK accepted the body, so only
			// failures are reported.
			if (ex != null)
				PayManager.RaiseReportExcetionEvent(ex);
		}

		/// <summary>
		/// 返回是否视为成功
		/// </summary>
		/// <param name="result"></param>
		/// <returns></returns>
		internal static bool IsResultOK(string result)
		{
			// Empty or whitespace bodies fail, and so does a body that is not a JSON object.
			if (string.IsNullOrWhiteSpace(result))
				return false;
			else
			{
				JObject jsonObj;
				try
				{
					jsonObj = JObject.Parse(result);
				}
				catch (JsonReaderException)
				{
					return false;
				}
				// A body with no top-level "succ" key counts as success, e.g. {"data":[]} returns true.
				// Otherwise the top-level succ value decides, e.g. {"succ":false} returns false.
				if (jsonObj.ContainsKey("succ"))
				{
					return Convert.ToBoolean(jsonObj["succ"]);
				}
				else
					return true;
			}
		}
	}
}
