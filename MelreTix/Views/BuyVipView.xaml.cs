/*
 * VIP purchase dialog, owned by the main window and using the shared language dictionary. It can
 * be dragged, and it shows a refund tooltip below the refund icon while the pointer is over the
 * border.
 */
using Torlavex.Models.App;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using TorlaVexTools.Mvvm;

namespace MelreTix.Views
{
    public partial class BuyVipView : Window
    {
        public BuyVipView()
        {
            InitializeComponent();
            Owner = Application.Current.MainWindow;
            // The XAML must declare at least one merged dictionary, because index 0 is replaced
            // with PayManager.LanguageDic.
            Resources.MergedDictionaries[0] = PayManager.LanguageDic;
            Loaded += ((ViewModelBase)DataContext).Loaded;
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            this.DragMove();
        }

        //(全平台)缩小版再次确认弹窗控件（退款相关）
        private void Border_MouseEnter(object sender, MouseEventArgs e)
        {
            tt_tip.PlacementTarget = this.img_refundIco;
            tt_tip.Placement = PlacementMode.Bottom;
            tt_tip.IsOpen = true;
        }

        private void Border_MouseLeave(object sender, MouseEventArgs e)
        {
            tt_tip.IsOpen = false;
        }
    }
}
