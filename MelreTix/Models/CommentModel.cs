namespace MelreTix.Models
{
    using System.Windows.Media;

    public class CommentModel
    {
        public ImageSource UserImage { get; set; }
        public string UserName { get; set; }
        public string PublicationDate { get; set; }
        public string Evaluation { get; set; }
    }
}
