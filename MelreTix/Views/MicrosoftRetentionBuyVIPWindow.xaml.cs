/*
 * Hosts the retention purchase window: the constructor loads the XAML, then binds a new
 * MicrosoftCloseRetainViewModel as the data context.
 */
using Torlavex.AppBase;
using Torlavex.AppBase.Account;
using Torlavex.AppBase.Pay;
using Torlavex.Models.App;
using Torlavex.UI.Mvvm;
using MelreTix.ViewModels;
using System.Windows;

namespace MelreTix.Views
{
    /// <summary>
    /// MicrosoftRetentionBuyVIPWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MicrosoftRetentionBuyVIPWindow : Window
    {
        MicrosoftCloseRetainViewModel viewModel;
        public MicrosoftRetentionBuyVIPWindow()
        {
            InitializeComponent();
            // Each window gets its own view model, held in this field for the window's lifetime.
            viewModel = new MicrosoftCloseRetainViewModel();
            this.DataContext = viewModel;
        }
    }
}
