using System;
using System.IO;
using System.Reflection;

namespace Torlavex.AppBase
{
    /// <summary>
    /// The program's folder under the user's local application data.
    /// </summary>
    internal static class AppData
    {
        public static string GetPath(string fileName)
        {
            var name = Assembly.GetEntryAssembly()?.GetName().Name ?? "Torlavex";
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), name);
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, fileName);
        }
    }
}
