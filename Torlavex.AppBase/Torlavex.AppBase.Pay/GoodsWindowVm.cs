using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Torlavex.Common.TorlavexDev;
using Torlavex.Models.App;
using Torlavex.UI.Mvvm;
using TorlaVexTools.Mvvm;

namespace Torlavex.AppBase.Pay
{
    public class PayTypeInfo
    {
        public PayType PayType { get; set; }
    }

    /// <summary>
    /// Base of the view models of goods windows. When a window whose DataContext it is loads, it takes that window
    /// as its Window and loads the goods; in QR mode a change of goods or pay type loads the QR code; BuyCommand
    /// opens the pay window.
    /// </summary>
    public abstract class GoodsWindowVm : UIVm
    {
        static GoodsWindowVm()
        {
            EventManager.RegisterClassHandler(typeof(Window), FrameworkElement.LoadedEvent, new RoutedEventHandler(OnWindowLoaded));
        }

        private static async void OnWindowLoaded(object sender, RoutedEventArgs e)
        {
            var window = (Window)sender;
            if (window.DataContext is GoodsWindowVm vm && vm.Window == null)
            {
                vm.Window = window;
                try
                {
                    await vm.LoadGoodsAsync();
                }
                catch (System.Exception exception)
                {
                    Logger.Error(exception);
                }
            }
        }

        protected GoodsWindowVm()
        {
            BuyCommand = new RelayCommand(async () => await OpenPayWindow());
        }

        public virtual string WindowName => "";

        /// <summary>
        /// The window that shows this view model.
        /// </summary>
        public Window Window { get; private set; }

        /// <summary>
        /// Where the purchase started.
        /// </summary>
        public string Source { get; set; }

        public ObservableCollection<GoodsInfo> GoodsCollection { get; } = new ObservableCollection<GoodsInfo>();

        public ICommand BuyCommand { get; }

        private GoodsInfo _selectedGoods;
        public GoodsInfo SelectedGoods
        {
            get => _selectedGoods;
            set
            {
                if (SetValue(ref _selectedGoods, value) && IsQrcodePayMode)
                {
                    _ = LoadQrcodeAsync();
                }
            }
        }

        private PayTypeInfo _selectedPayTypeInfo = new PayTypeInfo();
        public PayTypeInfo SelectedPayTypeInfo
        {
            get => _selectedPayTypeInfo;
            set
            {
                if (SetValue(ref _selectedPayTypeInfo, value) && IsQrcodePayMode)
                {
                    _ = LoadQrcodeAsync();
                }
            }
        }

        private bool _isGoodsLoading;
        public bool IsGoodsLoading { get => _isGoodsLoading; set => SetValue(ref _isGoodsLoading, value); }

        private bool _isQrcodePayMode;
        public bool IsQrcodePayMode { get => _isQrcodePayMode; set => SetValue(ref _isQrcodePayMode, value); }

        private bool _isQrcodeLoading;
        public bool IsQrcodeLoading { get => _isQrcodeLoading; set => SetValue(ref _isQrcodeLoading, value); }

        private bool _qrcodeError;
        public bool QrcodeError { get => _qrcodeError; set => SetValue(ref _qrcodeError, value); }

        private ImageSource _qrcodeImage;
        public ImageSource QrcodeImage { get => _qrcodeImage; set => SetValue(ref _qrcodeImage, value); }

        protected virtual Task LoadGoodsAsync()
        {
            return Task.CompletedTask;
        }

        protected virtual Task LoadQrcodeAsync()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Sells the selected goods with the selected pay type; does nothing without goods.
        /// </summary>
        protected virtual async Task OpenPayWindow()
        {
            if (string.IsNullOrWhiteSpace(SelectedGoods?.Id))
            {
                return;
            }
            try
            {
                await AppManager.Current.Payment.OpenPayWindowAsync(new OrderInfo
                {
                    GoodsId = SelectedGoods.Id,
                    PayType = SelectedPayTypeInfo.PayType,
                    Price = SelectedGoods.Price,
                    Source = Source
                }, Window);
            }
            catch (System.Exception e)
            {
                Logger.Error(e);
            }
        }

        /// <summary>
        /// Shown when the goods could not be loaded: nothing is buyable.
        /// </summary>
        protected void ShowDemoGoods()
        {
            GoodsCollection.Clear();
            SelectedGoods = null;
        }
    }
}
