/*
 * Opens the rating page by launching Options.Url through the shell. Any failure to start it is
 * logged and swallowed, so callers get no error.
 */
using Torlavex.AppBase.Ratings;
using Torlavex.Common.TorlavexDev;
using System;
using System.Diagnostics;

namespace Torlavex.AppBase.Microsoft
{
    public class MicrosoftStoreRating : IRating
    {
        public MicrosoftStoreRatingOptions Options { get; }

        public MicrosoftStoreRating(MicrosoftStoreRatingOptions options)
        {
            Options = options;
        }
        /// <summary>
        /// 启动Ms商店程序并带上对应的商品链接
        /// </summary>
        public void OpenRatingWindow()
        {
            try
            {
                using (var p = new Process())
                {
                    // UseShellExecute lets a URL or protocol link start its registered handler
                    // instead of being run as an executable.
                    p.StartInfo = new ProcessStartInfo(Options.Url) { UseShellExecute = true };
                    p.Start();
                }
            }
            catch (Exception e)
            {
                Logger.Error($"打开微软商店评分窗口失败：{e}");
            }
        }
    }
}
