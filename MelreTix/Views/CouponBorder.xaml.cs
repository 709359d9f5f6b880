/*
 * Border-based view that only loads its XAML; MicrosoftVipViewModel opens it as a HandyControl
 * dialog and gives it a CouponViewModel.
 */
using System.Windows.Controls;
using MelreTix.Models.Json;
using MelreTix.ViewModels;
using MelreTix.Utils;

namespace MelreTix.Views
{
    /// <summary>
    /// CouponBorder.xaml 的交互逻辑
    /// </summary>
    public partial class CouponBorder : Border
    {
        public CouponBorder()
        {
            InitializeComponent();
        }
    }
}
