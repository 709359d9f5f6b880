/*
 * Turns members of the two enums below into readable labels for analytics parameters. Each member
 * carries both a Description and a PaymentSuffixAttribute holding the same text, but only the
 * PaymentSuffixAttribute is read here. The extension methods use reflection: they turn the value
 * into its member name, look up that field, and return the first PaymentSuffixAttribute's Value.
 * AnalysisReportHelper uses them to fill OperateTypeString and SettingTypeString.
 */
using Torlavex.Models.App;
using System.Linq;

namespace AlarmClock.AnalysisReport
{
    public static class EnumHelper
    {
        /// <summary>
        /// For example, Cyber gives "Cyber" from ToString, GetMember finds that field, and
        /// GetCustomAttributes with inherit false returns its PaymentSuffixAttribute, whose Value
        /// is returned.
        /// </summary>
        public static string GetOperateClockSuffix(this OperateClockEnum operateClock)
        {
            var attribute = typeof(OperateClockEnum).GetMember(operateClock.ToString()).FirstOrDefault()
                .GetCustomAttributes(typeof(PaymentSuffixAttribute), false);

            // GetCustomAttributes returns an array, so a member without the attribute yields an
            // empty array, and the method falls through to null.
            if (attribute != null && attribute.Length > 0)
            {
                if (attribute[0] is PaymentSuffixAttribute suffix) return suffix.Value;
            }
            return null;
        }
        /// <summary>
        /// This repeats the lookup above, bound to SettingEnum instead of OperateClockEnum.
        /// </summary>
        public static string GetSettingEnumSuffix(this SettingEnum setting)
        {
            var attribute = typeof(SettingEnum).GetMember(setting.ToString()).FirstOrDefault()
                .GetCustomAttributes(typeof(PaymentSuffixAttribute), false);

            if (attribute != null && attribute.Length > 0)
            {
                if (attribute[0] is PaymentSuffixAttribute suffix) return suffix.Value;
            }
            return null;
        }
    }
    /// <summary>
    /// 操作闹钟枚举
    /// </summary>
    public enum OperateClockEnum
    {
        /// <summary>
        /// A new member needs a PaymentSuffixAttribute. Without one, its reports send null as
        /// OperateTypeString.
        /// </summary>
        [System.ComponentModel.Description("默认")]
        [PaymentSuffixAttribute("默认")]
        None = 0,
        [System.ComponentModel.Description("经典")]
        [PaymentSuffixAttribute("经典")]
        Classics = 1,
        [System.ComponentModel.Description("卡通")]
        [PaymentSuffixAttribute("卡通")]
        Cartoon = 2,
        [System.ComponentModel.Description("宠物")]
        [PaymentSuffixAttribute("宠物")]
        PetAnimal = 3,

        [System.ComponentModel.Description("其他")]
        [PaymentSuffixAttribute("其他")]
        Else = 4,
        [System.ComponentModel.Description("可爱")]
        [PaymentSuffixAttribute("可爱")]
        Cute = 5,
        [System.ComponentModel.Description("赛博")]
        [PaymentSuffixAttribute("赛博")]
        Cyber = 6,
    }
    /// <summary>
    /// Options are identified only by number, so the attribute text is the only readable name that
    /// reaches reports. Renumbering a member changes the SettingType value recorded for it.
    /// </summary>
    public enum SettingEnum
    {
        [System.ComponentModel.Description("默认")]
        [PaymentSuffixAttribute("默认")]
        None = 0,
        [System.ComponentModel.Description("代办事项")]
        [PaymentSuffixAttribute("代办事项")]
        SettingOption_1 = 1,
        [System.ComponentModel.Description("倒计时")]
        [PaymentSuffixAttribute("倒计时")]
        SettingOption_2 = 2,
        [System.ComponentModel.Description("闹钟")]
        [PaymentSuffixAttribute("闹钟")]
        SettingOption_3 = 3,
        [System.ComponentModel.Description("番茄时钟")]
        [PaymentSuffixAttribute("番茄时钟")]
        SettingOption_4 = 4,
        [System.ComponentModel.Description("显示秒表")]
        [PaymentSuffixAttribute("显示秒表")]
        SettingOption_5 = 5,
        [System.ComponentModel.Description("屏幕休眠")]
        [PaymentSuffixAttribute("屏幕休眠")]
        SettingOption_6 = 6,
        [System.ComponentModel.Description("桌面挂件")]
        [PaymentSuffixAttribute("桌面挂件")]
        SettingOption_7 = 7,
        [System.ComponentModel.Description("12小时制")]
        [PaymentSuffixAttribute("12小时制")]
        SettingOption_8 = 8,
        [System.ComponentModel.Description("不透明度")]
        [PaymentSuffixAttribute("不透明度")]
        SettingOption_9 = 9,
        [System.ComponentModel.Description("恢复默认设置")]
        [PaymentSuffixAttribute("恢复默认设置")]
        SettingOption_10 = 10,
        [System.ComponentModel.Description("置顶")]
        [PaymentSuffixAttribute("置顶")]
        SettingOption_11 = 11,
        [System.ComponentModel.Description("多时区")]
        [PaymentSuffixAttribute("多时区")]
        SettingOption_12 = 12,
    }
}
