/*
 * Keeps one shared user record and drives the login, VIP check and purchase flows against it,
 * choosing the backend call by CurrentUser.LoginWay. The public entry points
 * (LoadUserInfoAsync(bool), IsVipNowAsync, ShowBuyVipAsync, ShowUserInfoAsync) all go through the
 * private silent loader, which refreshes CurrentUser. A retrying variant adds login dialogs when
 * that load fails. The purchase dialogs then reread the same CurrentUser to decide what to show
 * next. Windows merge LanguageDic, which SwitchLanguage repoints and which the static constructor
 * fills from the UI culture on first use. The LenovoLY channel gets its token through the LYSDK
 * calls and a signed POST in GetLenovoId.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using Torlavex.AppBase;
using MelreTix.ApiSign;
using MelreTix.Enums;
using MelreTix.Models;
using MelreTix.Models.Json;
using MelreTix.Views;
using TorlaVexTools.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static MelreTix.Models.LyHelper;

namespace MelreTix
{
    /// <summary>
    /// All state is static and shared by every caller. CurrentUser is a single instance that is
    /// changed in place and never replaced.
    /// </summary>
    public static class PayManager
    {
        /// <summary>
        /// 当前活动类型
        /// </summary>
        public static ActivityType CurrentActivityType = ActivityType.None;

        #region 公开属性
        /// <summary>
        /// 当前用户信息
        /// （信息可能没有被刷新，如有必要，请使用 <see cref="LoadUserInfoAsync(bool)"/> 进行刷新）
        /// </summary>
        public static UserInfo CurrentUser { get; } = new UserInfo();
        /// <summary>
        /// 用户注销操作
        /// </summary>
        public static Action UserLogoutAction { get; set; }
        /// <summary>
        /// 购买Vip操作
        /// 当选择多渠道购买，
        /// 微教育渠道用户自动未调用 LoadUserInfoAsync，可设置该属性，
        /// 在购买完成后进行反馈。
        /// </summary>
        public static Action ShowBuyVipAction { get; set; }
        /// <summary>
        /// 购买限时权限说明
        /// （如不设置，默认使用弹窗（TorlaVexView.WinBuyDescription），该方法设置一种用法示例：默认打开网页）
        /// </summary>
        public static Action ShowBuyDescriptionAction { get; set; }
        /// <summary>
        /// 当用户登录状态改变时触发
        /// </summary>
        public static event Action LoginStatusChanged;
        /// <summary>
        /// 用于给研发部和统计部发送统计信息的账号注销状态方法
        /// </summary>
        public static Func<bool> CancelAccountFunc { get; set; }
        /// <summary>
        /// 购买来源：打开Vip窗口的位置，由打开者设置
        /// </summary>
        public static string SourceName { get; set; }
        #endregion

        #region 公开事件
        /// <summary>
        /// 报告加载用户时发生的异常
        /// </summary>
        public static event Action<Exception> ReportExcetion;
        /// <summary>
        /// 购买结果通知反馈
        /// </summary>
        public static event Action<PayResult> ReportPayResult;
        #endregion

        #region 全局静态变量
        /// <summary>
        /// Microsoft渠道设置：设置是否强制要求用户登录微软账户
        /// </summary>
        public static bool MustLoginMicrosoftAccount { get; set; } = false;
        /// <summary>
        /// 设置查看Vip权益界面样式
        /// 默认整身界面为组件 <see cref="VipPrivilegesView"/> 自带样式
        /// 该属性延用闹钟绑定方式包括 <see cref="VipPrivilegesView"/> * <see cref="VipPrivilegesView.TargetStyle"/>
        /// </summary>
        /// <remarks>
        /// 如果要绑定该属性，在设置样式之前，请确保已引用包含 "MelreTix.Views.VipPrivilegesView.xaml" 的项目路径，以免查找不到资源字典
        /// </remarks>
        public static Style VipPrivilegesViewStyle { get; set; } = null;
        /// <summary>
        /// 设置调试模式下是否为Vip用户
        /// 判断条件为: Debugger.IsAttached && IsVipWhenDebugging
        /// 适合用于调试Vip功能
        /// </summary>
        public static bool IsVipWhenDebugging { get; set; } = false;
        #endregion
        /// <summary>
        /// 使用多个ResourceDictionary会导致，
        /// 当前主程序如没有引用 <see cref="PayManager.LanguageDic"/> 里的资源文件会出现意外样式异常，
        /// 故单例化后统一通过 <see cref="SwitchLanguage(string)"/> 方法进行语言设置。
        /// </summary>
        internal static ResourceDictionary LanguageDic { get; } = new ResourceDictionary();
        /// <summary>
        /// 检查当前语言是否是简体中文
        /// </summary>
        internal static bool LanguageIsChinese { get; set; } = false;
        /// <summary>
        /// 保存当前选中的，需要购买的Vip产品类型
        /// </summary>
        internal static VipProduct SelectedVipProduct { get; set; } = null;
        /// <summary>
        /// 获取和设置微软支付会根据区域自动把货币进行换算后，在区域里显示实际支付金额。
        /// 该属性目的是为了记录折扣金额，并与真实支付金额结合来计算支付日志是否正常记录支付。
        /// </summary>
        internal static double PermanentMemberPrice { get; set; } = 0;
        #region 初始化
        /// <summary>
        /// 初始化PayManager的做作用
        /// </summary>
        static PayManager()
        {
            // Runs before any member is first used, so LanguageDic already has a source when the
            // first window merges it.
            SwitchLanguage(CultureInfo.CurrentUICulture.Name);
        }
        /// <summary>
        /// 为支付UI显示添加默认操作，如有自定义过，仍然会保留自定义信息
        /// </summary>
        public static void InitializeDefaultUIActions()
        {
            // 添加默认的权限说明界面
            ShowBuyDescriptionAction ??= () => new BuyDescriptionView().ShowDialog();
        }
        #endregion

        #region 支付接口实现
        /// <summary>
        /// 检查和加载用户信息
        /// </summary>
        public static async Task<bool> LoadUserInfoAsync(bool showLoginWindow)
        {
            var ret = false;
            if (showLoginWindow)
            {
                ret = await TryLoadUserInfoAsync();
            }
            else
            {
                ret = await LoadUserInfoAsync();
            }

            // Raised after both paths, whether or not the load succeeded. In this class only this
            // overload and LogoutUserInfo raise it, so the refreshes made inside IsVipNowAsync and
            // ShowBuyVipAsync raise no event.
            LoginStatusChanged?.Invoke();
            return ret;
        }

        /// <summary>
        /// Dispatches on the saved login way and returns false for any way not listed in the
        /// switch.
        /// </summary>
        private static async Task<bool> LoadUserInfoAsync()
        {
            var success = false;

            switch (CurrentUser.LoginWay)
            {
                case LoginWay.Wechat:
                case LoginWay.Alipay:
                    success = await LantanexHelper.GetUserInfoAsync();
                    break;

                case LoginWay.LenovoLY:
                    // When either the id or the token is missing, GetLenovoId runs synchronously
                    // first. Its bool result is ignored, so the following fetch runs whatever it
                    // returned.
                    if (string.IsNullOrEmpty(CurrentUser.UserID) ||
                        string.IsNullOrEmpty(CurrentUser.AccessToken))
                    {
                        //读取本地保存的id，如果没保存，就去登录获取
                        GetLenovoId();
                    }
                    success = await LantanexHelper.GetUserInfoAsync();
                    break;

                case LoginWay.Microsoft:
                    success = await MicrosoftHelper.GetUserInfoAsync();
                    break;
            }

            // 特殊情况，当处于调试状态且 IsVipWhenDebugging 为 True 的时候，
            // 将用户转换为Vip
            if (success)
            {
                // Applies only after a successful load. The override is written into CurrentUser,
                // so every later IsVip read sees it, not just this return value.
                if (Debugger.IsAttached && IsVipWhenDebugging)
                    CurrentUser.IsVip = true;
            }
            return success;
        }

        /// <summary>
        /// Calls the silent loader first and shows UI only when that load fails.
        /// </summary>
        private static async Task<bool> TryLoadUserInfoAsync()
        {
            // 如未成功获取用户信息, 说明当前未登录
            if (!await LoadUserInfoAsync())
            {
                switch (CurrentUser.LoginWay)
                {
                    case LoginWay.Wechat:
                    case LoginWay.Alipay:
                        // A confirmed login dialog retries the whole method recursively, so the
                        // user keeps being asked until a load succeeds or the dialog returns
                        // false. ShowDialog's nullable result is read with .Value.
                        if (new LoginView().ShowDialog().Value)
                            return await TryLoadUserInfoAsync();
                        break;

                    case LoginWay.Microsoft:
                        // Microsoft failures are reported through ReportExcetion instead of a
                        // dialog, while LenovoLY failures produce nothing at all.
                        ReportExcetion?.Invoke(new Exception("微软渠道用户信息获取失败"));
                        break;

                    case LoginWay.LenovoLY:
                        break;
                }
            }

            // 如已登录成功，
            if (CurrentUser.LoginStatus == LoginStatus.Success)
            {
                // 对微软渠道处理
                if (CurrentUser.LoginWay == LoginWay.Microsoft &&
                    MustLoginMicrosoftAccount && 
                    string.IsNullOrWhiteSpace(CurrentUser.UserID))
                {
                    // Reached only when the load succeeded on the Microsoft channel,
                    // MustLoginMicrosoftAccount is set and there is no user id. The method returns
                    // false after this dialog closes whatever happened in it, so callers must call
                    // again to see the new state.
                    new MicrosoftLoginView().ShowDialog();
                    return false;
                }

                return true;
            }

            // The decision above reads LoginStatus rather than the loader's result, so a
            // LoginStatus left at Success by an earlier load still counts as logged in.
            return false;
        }

        /// <summary>
        /// 判断当前用户是不是Vip，如果用户未设置支付渠道，立即弹出选择框
        /// </summary>
        /// <param name="tryLogin">尝试登录后，再判断是否Vip</param>
        /// <param name="showBuyVip">如果非Vip，显示Vip购买</param>
        public static async Task<bool> IsVipNowAsync(bool tryLogin, bool showBuyVip)
        {
            // Each branch short-circuits, so IsVip is read only after a successful load. With
            // tryLogin set, login dialogs may appear.
            var isVip = tryLogin ? await TryLoadUserInfoAsync() && CurrentUser.IsVip :
                                   await LoadUserInfoAsync() && CurrentUser.IsVip;
            // When the user is not VIP and showBuyVip is set, the result becomes ShowBuyVipAsync's
            // return, that is CurrentUser.IsVip after the purchase flow, instead of false.
            if (!isVip & showBuyVip) return await ShowBuyVipAsync(false);
            return isVip;
        }

        /// <summary>
        /// 显示用户信息，如果用户未设置支付渠道，立即弹出选择框
        /// </summary>
        public static async Task<bool> ShowUserInfoAsync()
        {
            // Uses the public overload with dialogs, so LoginStatusChanged has fired before the
            // info window opens.
            if (await LoadUserInfoAsync(true))
            {
                new UserInfoView().ShowDialog();
                return true;
            }

            return false;
        }

        /// <summary>
        /// 显示购买Vip信息，如不先读取支付用户信息
        /// </summary>
        /// <param name="preJudgeIsVip">先判断当前用户是否是Vip</param>
        public static async Task<bool> ShowBuyVipAsync(bool preJudgeIsVip)
        {
            var isVip = false;

            // With preJudgeIsVip set, an existing VIP skips the buy dialog and goes straight to
            // the purchased message. The check may show login dialogs but never the buy dialog,
            // because showBuyVip is passed as false.
            if (preJudgeIsVip && await IsVipNowAsync(true, false))
                isVip = true;
            else if (new BuyVipView().ShowDialog().Value)
                switch (CurrentUser.LoginWay)
                {
                    case LoginWay.Wechat:
                    case LoginWay.Alipay:
                    case LoginWay.LenovoLY:
                        // Login is checked again after the product choice so the QR payment is
                        // tied to a logged-in account. The QR dialog is skipped when that refresh
                        // already reports VIP.
                        if (await TryLoadUserInfoAsync())
                        {
                            if (!CurrentUser.IsVip)
                                new QRCodePayView().ShowDialog();
                            // Read after the QR dialog closes, so it reflects whatever that dialog
                            // left in CurrentUser.
                            isVip = CurrentUser.IsVip;
                        }

                        break;

                    case LoginWay.Microsoft:
                        isVip = await MicrosoftHelper.ShowPayPageAsync(); //微软不支持后台调用支付接口
                        break;
                }

            // The message depends on the local flag, which on the Microsoft path comes from
            // ShowPayPageAsync, while the return value is always CurrentUser.IsVip. For example, a
            // cancelled buy dialog leaves the flag false, shows no message, and returns IsVip
            // unchanged.
            if (isVip)
                new PurchasedMsgView().ShowDialog();

            return CurrentUser.IsVip;
        }

        /// <summary>
        /// 注销并清除登录信息
        /// （影响 CurrentUser.LoginStatus === Torlavex.Pay.Models.LoginStatus.Success）
        /// </summary>
        public static void LogoutUserInfo()
        {
            // Stored login data is cleared only when the user is currently logged in, but the
            // event below is raised either way.
            if (CurrentUser.LoginStatus == LoginStatus.Success)
            {
                CurrentUser.Clear();
                // CurrentUser is cleared first, then the persisted login data is deleted through
                // LantanexHelper.
                LantanexHelper.DeleteLoginInfo();
            }

            LoginStatusChanged?.Invoke();
        }

        #endregion

        #region UI界面实现
        /// <summary>
        /// 切换语言
        /// </summary>
        /// <param name="languageName"></param>
        public static void SwitchLanguage(string languageName)
        {
            // The order of this list matters, because the first entry that contains the requested
            // name wins.
            var languages = new List<string>
            {
                "de-DE", "en-US", "es-ES", "fr-FR", "ja-JP", "ko-KR", "pt-PT", "ru-RU", "th-TH", "vi-VN", "zh-CN"
            };

            // Contains is a case-sensitive substring test of each full tag against the given name.
            // For example, "fr" or "fr-FR" gives "fr-FR", while "en-GB" or "zh-TW" matches nothing
            // and yields null.
            languageName = languages.FirstOrDefault(name => name.Contains(languageName));
            // The flag is set only for zh-CN. When no entry matched, zh-CN is loaded below.
            LanguageIsChinese = languageName == "zh-CN";

            if (string.IsNullOrEmpty(languageName))
                languageName = "zh-CN";

            // Load language
            var currentAssemblyName = Assembly.GetExecutingAssembly().GetName().Name;
            // The URI is built from this assembly's own name, so each listed tag needs a XAML
            // resource of that name under Resources/Languages.
            LanguageDic.Source = new Uri($"/{currentAssemblyName};component/Resources/Languages/{languageName}.xaml",
                UriKind.Relative);
        }
        #endregion

        #region 微雪渠道
        /// <summary>
        /// A process-wide flag that is never reset after the first call sets it.
        /// </summary>
        private static bool getLenovoIdOnce = false;
        // 获取当前登录的联想id，并保存
        public static bool GetLenovoId()
        {
            // With no internet connection, returns false without touching CurrentUser.
            if (CheckNetworkHelper.IsConnectInternet())
            {
                bool isLogin;
                // Only the first call per process passes isLogin as true without asking the SDK.
                // Later calls take it from LYSDKGetLoginStatus.
                if (!getLenovoIdOnce)
                {
                    getLenovoIdOnce = true;
                    isLogin = true;
                }
                else
                {
                    isLogin = Convert.ToBoolean(LYSDKGetLoginStatus());
                }

                //调用微教育登陆接口
                LoginParamInfo paramInfo = new LoginParamInfo();

                string loginJson = JsonConvert.SerializeObject(paramInfo);
                // The callback stores the token in CurrentUser as a side effect and returns true.
                // Continuing below needs both status 0 and a non-empty token.
                int statusCode = LYSDKLogin(loginJson, (token) =>
                {
                    CurrentUser.AccessToken = token;
                    return true;
                }, isLogin);

                if (statusCode == 0 && !string.IsNullOrEmpty(CurrentUser.AccessToken))
                {
                    HttpWebClient http = new HttpWebClient();
                    // The token from the callback authenticates this request through a header.
                    http.Headers.Add("token", CurrentUser.AccessToken);
                    http.Headers.Add("realm", "pcapp.lenovomm.com");
                    LYBaseInfo para = new LYBaseInfo();

                    string unsignedPostdata = JsonConvert.SerializeObject(para);
                    // Round-tripping LYBaseInfo through JSON turns its serialized properties into
                    // a key-sorted string map, which is the form the signer takes.
                    SortedDictionary<string, string> parameters =
                        JsonConvert.DeserializeObject<SortedDictionary<string, string>>(unsignedPostdata);

                    // The signature is computed before sign is assigned. The object is then
                    // serialized again so the posted body carries it.
                    para.sign = SignGenereate.CreateRequestMySign(parameters);
                    string postdata = JsonConvert.SerializeObject(para);
                    string result = "";
                    // Uses the response body from the first out value and discards the second.
                    if (http.Post(GetLenovoIDUrl, postdata, out result, out _) && !string.IsNullOrEmpty(result))
                    {
                        // The response's data field, rendered as a string, becomes
                        // CurrentUser.UserID.
                        JToken data = null;
                        try
                        {
                            data = JObject.Parse(result)["data"];
                        }
                        catch (JsonReaderException)
                        {
                        }
                        if (data != null)
                        {
                            CurrentUser.UserID = data.ToString();
                            return true;
                        }
                    }
                    // A failed post, an empty body, a body that is not JSON or one without data
                    // returns false, but the token already stored by the callback stays in
                    // CurrentUser.
                    return false;
                }
            }
            return false;
        }
        #endregion

        #region 内部方法
        /// <summary>
        /// Lets other types in the assembly raise these events, since only the declaring class can
        /// invoke an event directly.
        /// </summary>
        internal static void RaiseReportExcetionEvent(Exception e)
        {
            ReportExcetion?.Invoke(e);
        }
        internal static void RaiseReportPayResultEvent(PayResult p)
        {
            ReportPayResult?.Invoke(p);
        }
        #endregion
    }
}
