using System.Windows;
using System.Windows.Interop;
using RalreVo;
using RalreVo.Models;

namespace AlarmClock
{
    public partial class App : Application
    {
        /// <summary>
        /// The build's channel: AccountConfig.PackageChannel of MelreTix (LenovoStore) until MelreTix is in the build.
        /// </summary>
        private const PackageChannel Channel = PackageChannel.Lenovo;

        /// <summary>
        /// The launcher starts the program with the argument "autostart"; the start is the same either way.
        /// </summary>
        protected override async void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            CommonHelper.Initialize("AlarmClock", Channel);

            // The shared dialogs take the main window as their owner, which needs a handle before it shows.
            var window = new MainWindow();
            MainWindow = window;
            new WindowInteropHelper(window).EnsureHandle();

            if (!await CommonHelper.IsAgreePotocolAndPolicy())
            {
                Shutdown();
                return;
            }
            window.Show();
        }
    }
}
