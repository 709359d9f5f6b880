/*
 * Purchase confirmation dialog, owned by the main window, using the shared language dictionary and
 * draggable with the left button.
 */
using System.Windows;
using System.Windows.Input;

namespace MelreTix.Views
{
    public partial class PurchasedMsgView : Window
    {
        public PurchasedMsgView()
        {
            InitializeComponent();
            Owner = Application.Current.MainWindow;
            // Replaces the first merged dictionary, so the XAML must declare one.
            this.Resources.MergedDictionaries[0] = MelreTix.PayManager.LanguageDic;
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            this.DragMove();
        }
    }
}
