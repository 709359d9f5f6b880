/*
 * Account cancellation dialog whose confirm button unlocks only when the typed text matches the
 * TextBox Tag. Separate handlers show and collapse the inner confirm panel.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MelreTix.Views
{
    public partial class CancelAccountView : Window
    {
        public CancelAccountView()
        {
            InitializeComponent();
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            this.DragMove();
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            var textBox = sender as TextBox;
            // String equality here is ordinal and case-sensitive, so any difference in case or
            // spacing keeps the button disabled.
            btnConfirm.IsEnabled = textBox.Tag.Equals(textBox.Text);
        }

        private void ShowConfirmDialog(object sender, RoutedEventArgs e)
        {
            this.confirmDialog.Visibility = Visibility.Visible;
        }

        private void CloseConfirmDialog(object sender, RoutedEventArgs e)
        {
            this.confirmDialog.Visibility = Visibility.Collapsed;
        }

        private void Confirm_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
