/*
 * Microsoft login window that can be moved by dragging anywhere with the left button.
 */
using System.Windows;
using System.Windows.Input;
using TorlaVexTools.Mvvm;

namespace MelreTix.Views
{
    public partial class MicrosoftLoginView : Window
    {
        public MicrosoftLoginView()
        {
            InitializeComponent();
            Loaded += ((ViewModelBase)DataContext).Loaded;
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            this.DragMove();
        }
    }
}
