namespace MelreTix.ViewModels
{
    using MelreTix.Models;
    using TorlaVexTools.Mvvm;

    public class MicrosoftLoginViewModel : ViewModelBase
    {
        public MicrosoftLoginViewModel()
        {
            CancelCommand = new RelayCommand(Close);
            LoginCommand = new RelayCommand(Login);
        }

        public RelayCommand CancelCommand { get; }
        public RelayCommand LoginCommand { get; }

        private void Close()
        {
            this.CloseAction?.Invoke(false);
        }

        private void Login()
        {
            MicrosoftHelper.ShowAccountPage();
            this.CloseAction?.Invoke(false);
        }
    }
}
