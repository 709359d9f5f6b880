using System.Windows;

namespace AlarmClock
{
    public partial class App : Application
    {
        /// <summary>
        /// The launcher starts the program with the argument "autostart"; the start is the same either way.
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            MainWindow = new MainWindow();
            MainWindow.Show();
        }
    }
}
