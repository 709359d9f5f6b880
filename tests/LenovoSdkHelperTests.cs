using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Torlavex.LenovoSdk;
using Torlavex.LenovoSdk.Models;
using Torlavex.LenovoSdk.Models.Distribution;
using Xunit;

namespace AlarmClock.Tests
{
    /// <summary>
    /// LenovoSdkHelper is static and the native stand-in keeps its state: these tests run one at a time.
    /// </summary>
    [CollectionDefinition("LenovoSdkHelper", DisableParallelization = true)]
    public class LenovoSdkHelperCollection { }

    [Collection("LenovoSdkHelper")]
    public class LenovoSdkHelperTests : IDisposable
    {
        private static readonly LenovoSdkConfig Config = new LenovoSdkConfig { AppId = 1001, MchId = 2002, Key = "private-key" };

        public LenovoSdkHelperTests()
        {
            Assert.True(LenovoSdkHelper.Init(Config), $"init {LenovoSdkHelper.LastResultCode}");
        }

        public void Dispose()
        {
            LenovoSdkHelper.Close();
            unsetenv("LYSDK_APPSTORE_CATALOG");
        }

        // The native stand-in reads the process environment, which Environment.SetEnvironmentVariable leaves alone.
        [DllImport("libc")]
        private static extern int setenv(string name, string value, int overwrite);

        [DllImport("libc")]
        private static extern int unsetenv(string name);

        private static LenovoSdkOrderParams_Pay Order(string mchNo) =>
            new LenovoSdkOrderParams_Pay { MchNo = mchNo, GoodsCode = "vip year", GoodsName = "VIP", PayAmount = 1800 };

        [Fact]
        public async Task SignInLogsInReadsTheUserAndLogsOut()
        {
            Assert.False(LenovoSdkHelper.GetLoginInfo().LoginStatus);

            var info = await LenovoSdkHelper.LoginAsync();
            Assert.True(info.LoginStatus);
            Assert.False(string.IsNullOrEmpty(info.Token));

            var current = LenovoSdkHelper.GetLoginInfo();
            Assert.True(current.LoginStatus);
            Assert.Equal(info.Token, current.Token);

            await LenovoSdkHelper.LogoutAsync();
            Assert.False(LenovoSdkHelper.GetLoginInfo().LoginStatus);

            Assert.True(LenovoSdkHelper.Close());
            Assert.False(LenovoSdkHelper.IsInit);
        }

        [Fact]
        public async Task PayGivesUnpaidWithTheOrderNumberAndQrcodeGivesTheTrade()
        {
            var paid = await LenovoSdkHelper.PayAsync(Order("M1"));
            Assert.Equal(LenovoSdkPayStatus.Unpaid, paid.PayStatus);
            Assert.Equal("M1", paid.OrderNo);

            var byDevice = await LenovoSdkHelper.PayByDeviceIDAsync(new LenovoSdkOrderParams_PayByDeviceID
            { MchNo = "M2", GoodsCode = "vip", GoodsName = "VIP", PayAmount = 600, DeviceId = "device-1" });
            Assert.Equal(LenovoSdkPayStatus.Unpaid, byDevice.PayStatus);
            Assert.Equal("M2", byDevice.OrderNo);

            await LenovoSdkHelper.LoginAsync();
            var byToken = await LenovoSdkHelper.PayByTokenAsync(new LenovoSdkOrderParams_PayByToken
            { MchNo = "M3", GoodsCode = "vip", GoodsName = "VIP", PayAmount = 600 });
            Assert.Equal(LenovoSdkPayStatus.Unpaid, byToken.PayStatus);
            Assert.Equal("M3", byToken.OrderNo);

            var qrcode = await LenovoSdkHelper.QrcodePayAsync(Order("M4"));
            Assert.False(string.IsNullOrEmpty(qrcode.TradeNo));
            Assert.Contains(qrcode.TradeNo, qrcode.Qrcode);
        }

        [Fact]
        public void AppStoreListsTheCatalogueAndDownloadsOnlyItsApps()
        {
            var catalog = Path.Combine(Path.GetTempPath(), $"lysdk-catalog-{Guid.NewGuid():N}.json");
            setenv("LYSDK_APPSTORE_CATALOG", catalog, 1);
            Assert.False(LenovoSdkHelper.IsLeAppStoreInstalled(new LenovoSdkPromotionalAppListParams()));

            File.WriteAllText(catalog, "[{\"softId\":\"s1\",\"softName\":\"Clock\",\"imPkgId\":\"p1\",\"pkgDesc\":\"d\",\"installParamStr\":\"\"}," +
                                       "{\"softId\":\"s2\",\"softName\":\"Notes\"}]");
            try
            {
                Assert.True(LenovoSdkHelper.IsLeAppStoreInstalled(new LenovoSdkPromotionalAppListParams()));

                var apps = LenovoSdkHelper.GetPromotionalAppList(new LenovoSdkPromotionalAppListParams());
                Assert.Equal(new[] { "s1", "s2" }, apps.ConvertAll(a => a.SoftId));
                Assert.Equal("Clock", apps[0].SoftName);

                Assert.True(LenovoSdkHelper.DownloadApp(new LenovoSdkDownloadAppParams { SoftId = "s2" }, IntPtr.Zero));
                var error = Assert.Throws<LenovoSdkException>(() =>
                    LenovoSdkHelper.DownloadApp(new LenovoSdkDownloadAppParams { SoftId = "s3" }, IntPtr.Zero));
                Assert.Equal((int)LenovoErrorCode.PARAM_INVALID, error.ErrorCode);
                Assert.Equal("Lenovo SDK Error [7003]: 参数错误", error.Message);
            }
            finally
            {
                File.Delete(catalog);
            }
        }

        [Fact]
        public void DeviceIdIsStableAndTheTestIdOverridesIt()
        {
            var id = LenovoSdkHelper.GetDeviceID();
            Assert.False(string.IsNullOrWhiteSpace(id));
            Assert.Equal(id, LenovoSdkHelper.GetDeviceID());

            LenovoSdkHelper.SetTestDeviceID("test-device");
            try
            {
                Assert.Equal("test-device", LenovoSdkHelper.GetDeviceID());
            }
            finally
            {
                LenovoSdkHelper.SetTestDeviceID(null);
            }
            Assert.Equal(id, LenovoSdkHelper.GetDeviceID());
        }

        [Fact]
        public async Task PayParamsAreUrlEncodedAndLimitedTo128Characters()
        {
            var qrcode = await LenovoSdkHelper.QrcodePayAsync(Order("M5"));
            Assert.Contains("goodsCode=vip+year", qrcode.Qrcode);

            var tooLong = Order("M6");
            tooLong.GoodsName = new string('月', 20);
            var error = await Assert.ThrowsAsync<LenovoSdkException>(() => LenovoSdkHelper.PayAsync(tooLong));
            Assert.Equal("UrlEncode(GoodsName) <= 128", error.Message);

            var tooLongAttach = Order("M7");
            tooLongAttach.Attach = new string('a', 129);
            error = await Assert.ThrowsAsync<LenovoSdkException>(() => LenovoSdkHelper.QrcodePayAsync(tooLongAttach));
            Assert.Equal("UrlEncode(Attach) <= 128", error.Message);
        }

        [Fact]
        public async Task UninitAndUnloginAreRefused()
        {
            await LenovoSdkHelper.LogoutAsync();
            var error = await Assert.ThrowsAsync<LenovoSdkException>(() => LenovoSdkHelper.PayByTokenAsync(new LenovoSdkOrderParams_PayByToken()));
            Assert.Equal("unlogin", error.Message);

            LenovoSdkHelper.SetConfig(new LenovoSdkConfig());
            error = await Assert.ThrowsAsync<LenovoSdkException>(() => LenovoSdkHelper.PayAsync(Order("M8")));
            Assert.Equal("uninit", error.Message);
            LenovoSdkHelper.SetConfig(Config);
        }

        [Fact]
        public async Task FailingReturnCodesBecomeExceptionsWithTheirMessage()
        {
            var noDevice = await Assert.ThrowsAsync<LenovoSdkException>(() => LenovoSdkHelper.PayByDeviceIDAsync(
                new LenovoSdkOrderParams_PayByDeviceID { MchNo = "M9", GoodsCode = "vip", GoodsName = "VIP", PayAmount = 600 }));
            Assert.Equal("in_params error", noDevice.Message);
            Assert.Equal((int)LenovoErrorCode.PARAM_NOTFIND_deviceId, LenovoSdkHelper.LastResultCode);

            LenovoSdkHelper.Close();
            var uninit = await Assert.ThrowsAsync<LenovoSdkException>(() => LenovoSdkHelper.LoginAsync());
            Assert.Equal((int)LenovoErrorCode.GETLSFFUNPOINT_FAILD, uninit.ErrorCode);
            Assert.Equal("Lenovo SDK Error [7002]: 未进行初始化，函数指针为空", uninit.Message);
        }
    }
}
