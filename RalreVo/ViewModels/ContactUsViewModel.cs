/*
 * Gives the contact window a command that opens the official email through PackageHelper.
 */
using RalreVo.Models;
using TorlaVexTools.Mvvm;

namespace RalreVo.ViewModels
{
    public sealed class ContactUsViewModel : ViewModelBase
    {
        public RelayCommand OpenEmailCommand { get; }

        public ContactUsViewModel()
        {
            OpenEmailCommand = new RelayCommand(PackageHelper.OpenOfficialEmail);
        }
    }
}
