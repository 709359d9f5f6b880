namespace MelreTix.Models
{
    public enum VipType
    {
        None,
        Week = 7,
        Month = 1,
        Quarter = 3,
        Year = 12,
        Permanent = 13,
    }
}
