/*
 * Starts AlarmClock.exe with the autostart argument from the launcher's own folder, then exits
 * without waiting for it.
 */
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace AlarmClockLaunch
{
    class Program
    {
        static void Main(string[] args)
        {
            // Задаем параметры запуска программы
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = "AlarmClock.exe";
            startInfo.UseShellExecute = true;
            startInfo.Arguments = "autostart";

            // Устанавливаем рабочую папку программы
            string executableDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // With shell execution, this folder is also where the relative AlarmClock.exe name is
            // looked up, whatever directory the launcher was started from.
            startInfo.WorkingDirectory = executableDirectory;

            // Запускаем программу
            Process.Start(startInfo);
        }
    }
}
