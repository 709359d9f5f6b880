/*
 * Builds analytics events from the clock app's user actions and passes each one to the analysis
 * service on AppManager.Current. Each Report_ method puts its arguments into a dictionary under
 * fixed keys and routes it through SendCustomEvent. SendCustomEvent copies those entries into a
 * fresh CustomEventData. Page loads take a separate path: ReportPageLoadEvent builds
 * PageLoadEventParams and calls SendPageLoadEvent. No state is kept between calls, so reports can
 * be sent in any order.
 */
using Torlavex.Analysis.Models;
using Torlavex.AppBase;
using System.Collections.Generic;

namespace AlarmClock.AnalysisReport
{
    /// <summary>
    /// 数据采集类
    /// </summary>
    public static class AnalysisReportHelper
    {
        #region 互动区

        public static void Report_OperateClock(OperateClockEnum _OperateClock, string _ClockValue)
        {
            // OperateType carries the raw enum value and OperateTypeString carries its
            // PaymentSuffixAttribute text. For example, Cartoon sends 2 alongside that member's
            // label. The label is null if the member has no such attribute.
            SendCustomEvent("OperateClock", new Dictionary<string, object> { ["OperateType"] = _OperateClock, ["OperateTypeString"] = _OperateClock.GetOperateClockSuffix(), ["ClockValue"] = _ClockValue });
        }
        public static void Report_SetAsClick()
        {
            SendCustomEvent("SetAsClick");
        }
        public static void Report_UserHelper(string helperType)
        {
            SendCustomEvent("UserHelper", new Dictionary<string, object> { ["HelperType"] = helperType });
        }
        public static void Report_SettingOption(SettingEnum _SettingEnum, string _SettingValue)
        {
            // The setting is sent both as the enum value and as its attribute label, because
            // members such as SettingOption_3 are named only by number.
            SendCustomEvent("SettingOption", new Dictionary<string, object> { ["SettingType"] = _SettingEnum, ["SettingTypeString"] = _SettingEnum.GetSettingEnumSuffix(), ["SettingValue"] = _SettingValue });
        }
        #endregion

        #region 会员区
        /// <summary>
        /// 开通 会员
        /// </summary>
        public static void Report_OpenVIP()
        {
            SendCustomEvent("OpenVIP");
        }
        /// <summary>
        /// 开通 续费弹窗 VIP
        /// </summary>
        public static void Report_OpenRetentionVIP()
        {
            SendCustomEvent("OpenRetentionVIP");
        }
        /// <summary>
        /// 访问 vip 次数
        /// </summary>
        public static void Report_AccessVip(string sourceName)
        {
            // The event name here is Vip_Access, not the method name, and sourceName is stored
            // under Location.
            SendCustomEvent("Vip_Access", new Dictionary<string, object> { ["Location"] = sourceName });
        }
        #endregion

        #region 问卷区

        /// <summary>
        /// Starts a new list holding one pair. The extension overload below appends to that same
        /// list and returns it, so AddKeyValue("a", 1).AddKeyValue("b", 2) yields two pairs in call
        /// order. A list does not merge duplicate keys.
        /// </summary>
        public static List<KeyValuePair<string, object>> AddKeyValue(string key, object value)
        {
            List<KeyValuePair<string, object>> list = new List<KeyValuePair<string, object>>();
            list.Add(new KeyValuePair<string, object>(key, value));
            return list;
        }
        public static List<KeyValuePair<string, object>> AddKeyValue(this List<KeyValuePair<string, object>> list, string key, object value)
        {
            list.Add(new KeyValuePair<string, object>(key, value));
            return list;
        }

        public static void SendCustomEvent(string eventName, IDictionary<string, object> @params = null)
        {
            var eventData = new CustomEventData();
            eventData.EventName = eventName;
            eventData.Params = new CustomEventParams();
            if (@params != null)
            {
                foreach (var param in @params)
                {
                    eventData.Params.Add(param.Key, param.Value);
                }
            }
            // AppManager.Current must already be set, since every report in this class ends at
            // this call.
            AppManager.Current.Analysis.SendEvent(eventData);
        }

        public static void Report_CloseReasons(string choiceName)
        {
            // Each questionnaire report sends a single Choice parameter, and the event name alone
            // tells the questions apart.
            SendCustomEvent("Question_CloseReasons", new Dictionary<string, object> { ["Choice"] = choiceName });
        }
        public static void Report_CloseReasonsOthers(string choiceName)
        {
            SendCustomEvent("Question_CloseReasonsOthers", new Dictionary<string, object> { ["Choice"] = choiceName });
        }
        public static void Report_VipKnowledge(string choiceName)
        {
            SendCustomEvent("Question_VipKnowledge", new Dictionary<string, object> { ["Choice"] = choiceName });
        }

        public static void Report_PaymentFactors(string choiceName)
        {
            SendCustomEvent("Question_PaymentFactors", new Dictionary<string, object> { ["Choice"] = choiceName });
        }

        public static void Report_Suggestions(string choiceName)
        {
            SendCustomEvent("Question_Suggestions", new Dictionary<string, object> { ["Choice"] = choiceName });
        }
        #endregion

        #region 页面加载埋点
        /// <summary>
        /// This mirrors SendCustomEvent, but the parameters are added straight onto the
        /// PageLoadEventParams object next to PageName, and it goes out through SendPageLoadEvent.
        /// </summary>
        public static void ReportPageLoadEvent(string pageName, IDictionary<string, object> @params = null)
        {
            var loadEvent = new PageLoadEventParams();
            loadEvent.PageName = pageName;
            if (@params != null)
            {
                foreach (var param in @params)
                {
                    loadEvent.Add(param.Key, param.Value);
                }
            }
            AppManager.Current.Analysis.SendPageLoadEvent(loadEvent);
        }
        #endregion

        #region 右下角推送

        public static void Report_RightLowPupWindow(string eventName)
        {
            // The event name stays fixed as PubLowWindow, and the caller's eventName becomes a
            // parameter key with a null value. Different pop-up actions are therefore told apart
            // by which key is present.
            SendCustomEvent("PubLowWindow", new Dictionary<string, object> { [eventName] = null });
        }
        #endregion

    }
}
