/*
 * Window for the complaint form. It is owned by the main window so it stays above it, and a
 * left-button press anywhere drags it.
 */
using TorlaVexTools.Mvvm;
using System.Windows;
using System.Windows.Input;

namespace RalreVo.Views
{
    /// <summary>
    /// ComplaintView.xaml 的交互逻辑
    /// </summary>
    public sealed partial class ComplaintView : Window
    {
        public ComplaintView()
        {
            InitializeComponent();

            Owner = Application.Current.MainWindow;

            // InitializeComponent has to run first, because slot 0 and the DataContext both come
            // from the XAML. The cast fails unless that DataContext is a ViewModelBase.
            Resources.MergedDictionaries[0] = CommonHelper.LanguageDic;

            Loaded += ((ViewModelBase)DataContext).Loaded;
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            DragMove();
        }
    }
}
