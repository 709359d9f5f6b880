/*
 * Request body that GetPayUrlInfoAsync posts for PayWay.LenovoLY orders. It is serialized with
 * every field, including nulls.
 */
namespace MelreTix.Models.Json
{
	public class CreatePaymentModel
	{
		public string userId { get; set; }
		public string token { get; set; }
		public string packageName { get; set; }
		public string partnerOrder { get; set; }
		public string functionId { get; set; }
		public string productName { get; set; }
		public string productDesc { get; set; }
		public int vipLength { get; set; }
		public double price { get; set; }
		public string prices { get; set; }
		/// <summary>
		/// Unless a caller changes them, every order sends one unit, the "subscrible" purchasing
		/// type from the inline list of accepted values, and a fixed realm.
		/// </summary>
		public int count { get; set; } = 1;
		public string purchasingType { get; set; } = "subscrible";//consumable、non-consumable、subscrible（默认）
		public string realm { get; set; } = "pcapp.lenovomm.com";
		public string installDate { get; set; }
		public string ver { get; set; }
	}
}
