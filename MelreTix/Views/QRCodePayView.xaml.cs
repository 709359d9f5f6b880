/*
 * The QR code payment window of QRCodePayViewModel, owned by the main window and draggable.
 */
using System.Windows;
using System.Windows.Input;

namespace MelreTix.Views
{
    public partial class QRCodePayView : Window
    {
        public QRCodePayView()
        {
            InitializeComponent();
            Owner = Application.Current.MainWindow;
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            DragMove();
        }
    }
}
