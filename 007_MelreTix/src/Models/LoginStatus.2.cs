namespace MelreTix.Models
{
    public enum LoginStatus
    {
        Fail,
        Waiting,
        Success,
    }
}
