namespace Torlavex.Models.App
{
    public enum AccountType
    {
        Microsoft,
        LenovoId,
        LenovoDeviceId
    }

    public enum PayType
    {
        微软,
        微信,
        支付宝,
        Wechat = 微信,
        Alipay = 支付宝
    }

    /// <summary>
    /// The numbers are the VIP lengths the servers and the Store's offer tokens use (months; 13 for life).
    /// </summary>
    public enum VipType
    {
        天 = 0,
        月 = 1,
        季 = 3,
        年 = 12,
        永久 = 13,
        Month = 月,
        Year = 年,
        Life = 永久
    }

    public enum GoodsType
    {
        VIP
    }

    public enum PublishPlatform
    {
        LantanexStore,
        MicrosoftStore,
        OfficialWebsite,
        LenovoStore,
        Pan2993,
        MacOS_x64,
        WholeSaleMdm
    }
}
