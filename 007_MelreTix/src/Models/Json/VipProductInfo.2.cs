namespace MelreTix.Models.Json
{
    public sealed class VipProductInfo
    {
        public string purchasingType;
        public string functionId;
        public int buyCount;
        public double price;
        public string subject;
        public double discount;
        public string recommended;
    }
}
