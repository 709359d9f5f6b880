namespace Torlavex.AppBase.Ratings
{
    public interface IRating
    {
        void OpenRatingWindow();
    }
}
