/*
 * Contact window, wired the same way as the complaint form. It takes the shared language
 * dictionary and is owned by the main window.
 */
using TorlaVexTools.Mvvm;
using System.Windows;
using System.Windows.Input;

namespace RalreVo.Views
{
    /// <summary>
    /// ContactUsView.xaml 的交互逻辑
    /// </summary>
    public sealed partial class ContactUsView : Window
    {
        public ContactUsView()
        {
            InitializeComponent();

            Owner = Application.Current.MainWindow;

            Resources.MergedDictionaries[0] = CommonHelper.LanguageDic;

            // This forwards Loaded to the view model from the XAML, so that view model must derive
            // from ViewModelBase.
            Loaded += ((ViewModelBase)DataContext).Loaded;
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            DragMove();
        }
    }
}
