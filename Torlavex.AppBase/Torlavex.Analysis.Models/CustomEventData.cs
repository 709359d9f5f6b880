using System.Collections.Generic;

namespace Torlavex.Analysis.Models
{
    public class CustomEventData
    {
        public string EventName { get; set; }
        public CustomEventParams Params { get; set; }
    }

    public class CustomEventParams : Dictionary<string, object>
    {
    }

    public class PageLoadEventParams : CustomEventParams
    {
        public string PageName { get; set; }
    }
}
