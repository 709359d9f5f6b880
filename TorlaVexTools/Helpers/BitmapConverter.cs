using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace TorlaVexTools.Helpers
{
    public static class BitmapConverter
    {
        /// <summary>
        /// An image from a pack URI such as pack://application:,,,/Assembly;component/Resources/a.png.
        /// </summary>
        public static ImageSource GetBitImageSource(string uri)
        {
            return new BitmapImage(new Uri(uri, UriKind.RelativeOrAbsolute));
        }
    }
}
