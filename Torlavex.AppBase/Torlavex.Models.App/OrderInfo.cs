using System.Windows.Media;

namespace Torlavex.Models.App
{
    public class OrderInfo
    {
        public string RefOrderId { get; set; }
        public string GoodsId { get; set; }
        public PayType PayType { get; set; }
        public decimal Price { get; set; }
        /// <summary>
        /// Where the purchase started.
        /// </summary>
        public string Source { get; set; }
        /// <summary>
        /// The QR code of a QR order.
        /// </summary>
        public ImageSource QrcodeImage { get; set; }
    }
}
