/*
 * Plain user info window that its button closes.
 */
using System.Windows;

namespace MelreTix.Views
{
    public partial class NewUserInfoView : Window
    {
        public NewUserInfoView()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
