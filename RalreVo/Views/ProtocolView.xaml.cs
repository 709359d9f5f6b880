/*
 * Consent dialog that IsAgreePotocolAndPolicy opens. It is owned by the main window, uses the
 * shared language dictionary, and can be dragged by its background.
 */
using TorlaVexTools.Mvvm;
using System.Windows;
using System.Windows.Input;

namespace RalreVo.Views
{
    /// <summary>
    /// ProtocolView.xaml 的交互逻辑
    /// </summary>
    public sealed partial class ProtocolView : Window
    {
        public ProtocolView()
        {
            InitializeComponent();

            Owner = Application.Current.MainWindow;
            Resources.MergedDictionaries[0] = CommonHelper.LanguageDic;
            // This hooks the view model's Loaded, which starts the agree countdown each time the
            // window loads.
            Loaded += ((ViewModelBase)DataContext).Loaded;
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            DragMove();
        }
    }
}
