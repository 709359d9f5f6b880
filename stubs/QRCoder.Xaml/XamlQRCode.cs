/*
 * Stand-in for the package QRCoder.Xaml, which is not served: only what QRCodePayViewModel calls.
 * It draws QRCoder's module matrix as a WPF DrawingImage.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace QRCoder.Xaml
{
    public class XamlQRCode : IDisposable
    {
        /// <summary>
        /// The quiet zone that QRCoder's module matrix holds on each side, in modules.
        /// </summary>
        private const int QuietZone = 4;

        private QRCodeData _data;

        public XamlQRCode(QRCodeData data)
        {
            _data = data;
        }

        /// <summary>
        /// The code as an image of the given size: dark modules on a light background, with or without the quiet zone.
        /// </summary>
        public DrawingImage GetGraphic(Size viewBox, Brush darkBrush, Brush lightBrush, bool drawQuietZones)
        {
            var matrix = _data.ModuleMatrix;
            var skip = drawQuietZones ? 0 : QuietZone;
            var modules = matrix.Count - 2 * skip;
            var moduleSize = Math.Min(viewBox.Width, viewBox.Height) / modules;

            var dark = new GeometryGroup();
            for (var y = 0; y < modules; y++)
            {
                for (var x = 0; x < modules; x++)
                {
                    if (matrix[y + skip][x + skip])
                    {
                        dark.Children.Add(new RectangleGeometry(new Rect(x * moduleSize, y * moduleSize, moduleSize, moduleSize)));
                    }
                }
            }

            var drawing = new DrawingGroup();
            drawing.Children.Add(new GeometryDrawing(lightBrush, null, new RectangleGeometry(new Rect(0, 0, modules * moduleSize, modules * moduleSize))));
            drawing.Children.Add(new GeometryDrawing(darkBrush, null, dark));
            return new DrawingImage(drawing);
        }

        public void Dispose()
        {
            _data = null;
        }
    }
}
