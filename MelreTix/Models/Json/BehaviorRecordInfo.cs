/*
 * Data carrier of eight string properties with no logic or checks; times and statuses stay
 * strings, so callers own their format.
 */
namespace MelreTix.Models.Json
{
    public class BehaviorRecordInfo
    {
        public string UserId { get; set; }

        public string OperatingTime { get; set; }

        public string InternalNetwork { get; set; }

        public string PublicNetwork { get; set; }

        public string DeviceIdentifier { get; set; }

        public string TextContent { get; set; }

        public string SubsequentActions { get; set; }

        public string AuditStatus { get; set; }
    }
}
