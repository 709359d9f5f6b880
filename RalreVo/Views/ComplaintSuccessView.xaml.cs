/*
 * Borderless success notice shown after a complaint is sent. It is owned by the main window, and a
 * left-button press anywhere on it drags it around.
 */
using System.Windows;
using System.Windows.Input;

namespace RalreVo.Views
{
    /// <summary>
    /// ComplaintSuccessView.xaml 的交互逻辑
    /// </summary>
    public sealed partial class ComplaintSuccessView : Window
    {
        public ComplaintSuccessView()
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
