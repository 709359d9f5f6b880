/*
 * Payment order result. GetPayUrlInfoAsync fills it from the server's data member, or, for
 * PayWay.LenovoLY, sets only out_trade_no and code_url.
 */
namespace MelreTix.Models.Json
{
    public class PayUrlInfo
    {
        public string outTradeId;
        public string code_url;
        public string qr_code;
        public string trade_type;
        public string prepay_id;
        public string out_trade_no;
    }
}
