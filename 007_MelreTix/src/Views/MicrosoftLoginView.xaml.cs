/*
 * Microsoft login window that can be moved by dragging anywhere with the left button.
 */
using System.Windows;
using System.Windows.Input;

namespace MelreTix.Views
{
    public partial class MicrosoftLoginView : Window
    {
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            this.DragMove();
        }
    }
}
