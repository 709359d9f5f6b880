/*
 * Holds the link that MicrosoftStoreRating opens through the shell.
 */
namespace Torlavex.AppBase.Microsoft
{
    public class MicrosoftStoreRatingOptions
    {
        public string Url { get; set; }
    }
}
