namespace Torlavex.Models.App
{
    public class GoodsInfo
    {
        public string Id { get; set; }
        public GoodsType GoodsType { get; set; }
        public int BuyCount { get; set; }
        public string Name { get; set; }
        public string OrgName { get; set; }
        public decimal Price { get; set; }
        public decimal OrgPrice { get; set; }
        public bool Recommended { get; set; }
        public string Unit { get; set; }
        public VipType VipType { get; set; }
        public string FormattedPrice { get; set; }
        public string Desc1 { get; set; }
        public string Desc2 { get; set; }
    }
}
