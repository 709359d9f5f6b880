/*
 * The user's window: name, VIP state and expiry of PayManager.CurrentUser, with log out, buy VIP,
 * cancel account, contact us and close.
 */
using System.Windows;
using System.Windows.Input;
using TorlaVexTools.Mvvm;

namespace MelreTix.Views
{
    public partial class UserInfoView : Window
    {
        public UserInfoView()
        {
            InitializeComponent();
            Owner = Application.Current.MainWindow;
            Loaded += ((ViewModelBase)DataContext).Loaded;
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            DragMove();
        }
    }
}
