using System;
using MelreTix.Properties;

namespace MelreTix.Models
{
    /// <summary>
    /// Whether the startup discount popup has shown, kept in MelreTix's user settings.
    /// </summary>
    public static class StartupDiscountConfig
    {
        /// <summary>
        /// True once the popup showed today, and for good once the user chose not to see it again.
        /// </summary>
        public static bool HasShownToday()
        {
            var settings = Settings.Default;
            return settings.StartupDiscountDontShowAgain || settings.StartupDiscountShownDate == DateTime.Today.ToString("yyyy-MM-dd");
        }

        public static void RecordPopupShown()
        {
            Settings.Default.StartupDiscountShownDate = DateTime.Today.ToString("yyyy-MM-dd");
            Settings.Default.Save();
        }

        public static void RecordUserChoice(bool dontShowAgain)
        {
            Settings.Default.StartupDiscountDontShowAgain = dontShowAgain;
            Settings.Default.Save();
        }
    }
}
