/*
 * Login window that the user can drag with the left mouse button.
 */
using System.Windows;
using System.Windows.Input;

namespace MelreTix.Views
{
    public partial class LoginView : Window
    {
        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
            // OnMouseDown fires for every button, so this check limits DragMove to the left one.
            if (e.LeftButton == MouseButtonState.Pressed)
                DragMove();
        }
    }
}
