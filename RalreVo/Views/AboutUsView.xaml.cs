/*
 * About page control. After InitializeComponent builds it, slot 0 of its merged dictionaries
 * becomes the shared language dictionary, and its XAML view model is told when the control is
 * Loaded.
 */
using TorlaVexTools.Mvvm;
using System.Windows;
using System.Windows.Controls;

namespace RalreVo.Views
{
    /// <summary>
    /// AboutUsView.xaml 的交互逻辑
    /// </summary>
    public sealed partial class AboutUsView : UserControl
    {
        public AboutUsView()
        {
            InitializeComponent();

            Resources.MergedDictionaries[0] = CommonHelper.LanguageDic;

            Loaded += ((ViewModelBase)DataContext).Loaded;
        }
    }
}
