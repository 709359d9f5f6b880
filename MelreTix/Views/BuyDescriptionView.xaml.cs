/*
 * A draggable dialog: pressing the left button anywhere moves the window, and the button handler
 * closes it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MelreTix.Views
{
    public partial class BuyDescriptionView : Window
    {
        public BuyDescriptionView()
        {
            InitializeComponent();
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            this.DragMove();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
