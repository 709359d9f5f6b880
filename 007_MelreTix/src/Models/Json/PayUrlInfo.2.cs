namespace MelreTix.Models.Json
{
    public sealed class PayUrlInfo
    {
        public string outTradeId;
        public string code_url;
        public string qr_code;
        public string trade_type;
        public string prepay_id;
        public string out_trade_no;
    }
}
