/*
 * Implements IRating by opening the options' Url through the Windows shell, but only after the
 * registry shows an installed store client of version 8.7 or later. The version check reads the
 * uninstall entry under HKLM in the 32-bit view, then in the 64-bit view. Any failure along the
 * way is logged rather than thrown.
 */
using Torlavex.AppBase.Ratings;
using Torlavex.Common.TorlavexDev;
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Torlavex.AppBase.LenovoAccount
{
    public class LenovoStoreRating : IRating
    {
        [DllImport("shell32.dll", EntryPoint = "ShellExecute", SetLastError = true)]
        private static extern IntPtr ShellExecute(IntPtr hwnd,
                                   string lpOperation,
                                   string lpFile,
                                   string lpParameters,
                                   string lpDirectory,
                                   int nShowCmd);

        private const int SW_SHOWNORMAL = 1;

        private readonly Version r_minVer = new Version(8, 7, 0, 0);
        public LenovoStoreRating(LenovoStoreRatingOptions options)
        {
            Options = options;
        }
        public LenovoStoreRatingOptions Options { get; }

        private bool IsAppstoreVersion_8_7_OrLater(RegistryKey baseReg)
        {
            // A missing key means the client is not registered in this view, so returning false
            // lets the caller try the other view.
            using (var lastVersionKey = baseReg.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\LenovoAppStore_is1"))
            {
                if (lastVersionKey == null)
                {
                    return false;
                }

                // A DisplayVersion that is absent, not a string, or unparsable also counts as too
                // old.
                if (Version.TryParse(lastVersionKey.GetValue("DisplayVersion") as string, out var ver))
                {
                    return ver >= r_minVer;
                }
            }

            return false;
        }

        private bool IsAppstoreVersion_8_7_OrLater()
        {
            // Both registry views are checked because, on 64-bit Windows, an uninstall entry can
            // sit under either one.
            using (var baseKeyx32 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
            {
                if (IsAppstoreVersion_8_7_OrLater(baseKeyx32))
                {
                    return true;
                }
            }
            using (var baseKeyx64 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            {
                if (IsAppstoreVersion_8_7_OrLater(baseKeyx64))
                {
                    return true;
                }
            }

            return false;
        }

        public void OpenRatingWindow()
        {
            try
            {
                if (!IsAppstoreVersion_8_7_OrLater())
                {
                    TorlavexDev.Logger.Warn("联想商店版本过低，无法打开评分窗口");
                    return;
                }

                // The shell opens Url with its registered handler, and no owner window handle is
                // passed.
                var result = ShellExecute(IntPtr.Zero, "open", Options.Url, "", "", SW_SHOWNORMAL);
                // ShellExecute reports errors as values of 32 or less and success as larger
                // values, so only those low values are logged as failures.
                if (result.ToInt32() <= 32)
                {
                    TorlavexDev.Logger.Error($"打开联想商店评分窗口失败，Error code: {result}");
                }
            }
            catch (Exception e)
            {
                TorlavexDev.Logger.Error($"打开联想商店评分窗口失败：{e}");
            }
        }
    }
}
