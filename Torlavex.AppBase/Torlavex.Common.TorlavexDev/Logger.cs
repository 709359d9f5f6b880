using System;
using System.IO;
using Torlavex.AppBase;

namespace Torlavex.Common.TorlavexDev
{
    /// <summary>
    /// The program's log, a text file in its folder under the user's local application data.
    /// </summary>
    public static class Logger
    {
        private static readonly object s_lock = new object();

        public static void Debug(object message) => Write("DEBUG", message);

        public static void Warn(object message) => Write("WARN", message);

        public static void Error(object message) => Write("ERROR", message);

        private static void Write(string level, object message)
        {
            try
            {
                lock (s_lock)
                {
                    File.AppendAllText(AppData.GetPath("log.txt"), $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{level}] {message}{Environment.NewLine}");
                }
            }
            catch (IOException)
            {
            }
        }
    }
}
