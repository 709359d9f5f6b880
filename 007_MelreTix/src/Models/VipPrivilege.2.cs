using System.Windows.Media;

namespace MelreTix.Models
{
    public sealed class VipPrivilege
    {
        public string Title { get; set; }

        public string Description { get; set; }

        public ImageSource ImageSource { get; set; }
    }
}
