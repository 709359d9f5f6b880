namespace MelreTix.Utils
{
    using System.Collections.Generic;

    public class SendToNetPowAnalysis
    {
        public static void ReportButton_Click(string eventName, string EventProperties, string EventParameters, bool isvip)
        {
            var arg = new List<KeyValuePair<string, object>>();
            if (!string.IsNullOrEmpty(EventProperties))
            {
                arg.Add(new KeyValuePair<string, object>(EventProperties, EventParameters));
            }
        }
    }
}
