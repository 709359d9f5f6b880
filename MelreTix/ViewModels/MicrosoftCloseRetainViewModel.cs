/*
 * Backs the retention offer shown on close, through overrides of the GoodsWindowVm hooks. Loading
 * fills the inherited GoodsCollection with the retention trial goods and preselects the first one.
 * Opening payment places a WeChat order for that selection, and the close command closes the
 * owning window.
 */
using System;
using Torlavex.AppBase;
using Torlavex.AppBase.Account;
using Torlavex.AppBase.Pay;
using Torlavex.Models.App;
using Torlavex.UI.Mvvm;
using MelreTix.Config;
using TorlaVexTools.Mvvm;
using AlarmClock.AnalysisReport;
using System.Threading.Tasks;
using System.Linq;
using MelreTix.Models;
using MelreTix.Models.Json;
using MelreTix.Utils;
using MelreTix.Views;
using System.Windows;

namespace MelreTix.ViewModels
{
    public class MicrosoftCloseRetainViewModel : GoodsWindowVm
    {
        public MicrosoftCloseRetainViewModel()
        {
            CloseCommand = new RelayCommand(Close);
        }

        public RelayCommand CloseCommand { get; }

        protected override async Task LoadGoodsAsync()
        {
            IsGoodsLoading = true;

            try
            {
                // The list is cleared first, so a repeated load replaces the goods instead of
                // appending to them. If the fetch then fails, ShowDemoGoods gets the emptied list.
                GoodsCollection.Clear();
                foreach (GoodsInfo good in await AppManager.Current.Payment.GetGoodsByIdsAsync(AccountConfig.GetRetentionGoodsIDTrialMicrosoft()))
                {
                    GoodsCollection.Add(good);
                }
                // This is null when no goods came back, which makes OpenPayWindow do nothing.
                SelectedGoods = GoodsCollection.FirstOrDefault();
            }
            catch
            {
                ShowDemoGoods();
            }
            finally
            {
                IsGoodsLoading = false;
            }
        }

        protected override async Task OpenPayWindow()
        {
            // The event is sent on every call, before the goods check, so it also fires when no
            // payment window opens.
            AnalysisReportHelper.ReportPageLoadEvent("Microsoft_CloseRetainView");
            if (!string.IsNullOrWhiteSpace(SelectedGoods?.Id))
            {
                try
                {
                    // The order carries the selection's price and PayManager.SourceName. Any
                    // exception from the payment call is swallowed, and the method simply returns.
                    var res = await AppManager.Current.Payment.OpenPayWindowAsync(new OrderInfo
                    {
                        PayType = PayType.微信,
                        GoodsId = SelectedGoods.Id,
                        Price = SelectedGoods.Price,
                        Source = PayManager.SourceName
                    }, Window);
                }
                catch (Exception ex)
                {

                }
            }
        }

        private void Close()
        {
            Window?.Close();
        }
    }
}
