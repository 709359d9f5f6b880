/*
 * Holds the address that OpenRatingWindow hands to ShellExecute.
 */
namespace Torlavex.AppBase.LenovoAccount
{
    public class LenovoStoreRatingOptions
    {
        public string Url { get; set; }
    }
}
