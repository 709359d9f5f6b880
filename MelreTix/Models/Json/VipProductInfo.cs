/*
 * One price entry from the price endpoint. GetVipProductsAsync uses subject, price, functionId and
 * buyCount, and casts buyCount to VipType.
 */
namespace MelreTix.Models.Json
{
	public class VipProductInfo
	{
		/// <summary>
		/// 消费类型
		/// </summary>
		public string purchasingType;
		/// <summary>
		/// 商品ID
		/// </summary>
		public string functionId;
		/// <summary>
		/// 购买数量
		/// </summary>
		public int buyCount;
		/// <summary>
		/// 价格
		/// </summary>
		public double price;
		/// <summary>
		/// 标题
		/// </summary>
		public string subject;
		/// <summary>
		/// 折扣
		/// </summary>
		public double discount;
		/// <summary>
		/// 推荐
		/// </summary>
		public string recommended;
	}
}
