using System;
using System.IO;
using System.Linq;

namespace TorlaVexTools.Helpers
{
    public static class BadWordHelper
    {
        /// <summary>
        /// The word list shipped as a resource of this assembly, one word a line.
        /// </summary>
        private static readonly Lazy<string[]> words = new Lazy<string[]>(() =>
        {
            using (var stream = typeof(BadWordHelper).Assembly.GetManifestResourceStream("TorlaVexTools.Resources.BadWords.txt"))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(word => word.Trim()).Where(word => word.Length > 0).ToArray();
            }
        });

        public static bool HasBadWord(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }
            return words.Value.Any(word => text.IndexOf(word, StringComparison.OrdinalIgnoreCase) >= 0);
        }
    }
}
