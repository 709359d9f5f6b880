using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace AlarmClock.Tests
{
    public class LauncherTests
    {
        [Fact]
        public void LauncherStartsAlarmClockWithAutostartInItsOwnFolder()
        {
            var folder = Directory.CreateTempSubdirectory("launcher-").FullName;
            var elsewhere = Directory.CreateTempSubdirectory("cwd-").FullName;
            try
            {
                var launcher = Path.Combine(AppContext.BaseDirectory, "AlarmClockLaunch.dll");
                foreach (var file in new[] { launcher, Path.ChangeExtension(launcher, ".runtimeconfig.json") })
                {
                    File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
                }
                var record = Path.Combine(folder, "started.txt");
                var standIn = Path.Combine(folder, "AlarmClock.exe");
                File.WriteAllText(standIn, "#!/bin/sh\necho \"$@\" > started.tmp\npwd >> started.tmp\nmv started.tmp started.txt\n");
                File.SetUnixFileMode(standIn, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);

                var start = new ProcessStartInfo("dotnet") { WorkingDirectory = elsewhere };
                start.ArgumentList.Add(Path.Combine(folder, Path.GetFileName(launcher)));
                using (var process = Process.Start(start))
                {
                    Assert.True(process.WaitForExit(30000));
                    Assert.Equal(0, process.ExitCode);
                }
                for (var i = 0; i < 100 && !File.Exists(record); i++)
                {
                    Thread.Sleep(100);
                }

                var lines = File.ReadAllLines(record);
                Assert.Equal("autostart", lines[0]);
                Assert.Equal(folder, lines[1]);
            }
            finally
            {
                Directory.Delete(folder, true);
                Directory.Delete(elsewhere, true);
            }
        }
    }
}
