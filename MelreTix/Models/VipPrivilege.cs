/*
 * Holds a title, a description and an image for one membership privilege.
 */
using System.Windows.Media;

namespace MelreTix.Models
{
	public class VipPrivilege
	{
		public string Title { get; set; }
		public string Description { get; set; }
        public ImageSource ImageSource { get; set; }
	}
}
