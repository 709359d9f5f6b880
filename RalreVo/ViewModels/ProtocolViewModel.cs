/*
 * Drives the consent dialog. Agree stays disabled for three seconds after each load, while
 * CountDown shows the seconds left. Agree and Refuse both save the answer to user settings and
 * then close the dialog with that answer, which IsAgreePotocolAndPolicy returns to its caller.
 */
using RalreVo.Models;
using TorlaVexTools.Mvvm;
using System.Timers;
using System.Windows;

namespace RalreVo.ViewModels
{
    public sealed class ProtocolViewModel : ViewModelBase
    {
        public RelayCommand RefuseCommand { get; }

        public RelayCommand AgreeCommand { get; }

        public RelayCommand OpenProtocolCommand { get; }

        public RelayCommand OpenPolicyCommand { get; }

        private int countDown = 3;
        public int CountDown
        {
            get { return countDown; }
            set { Set(ref countDown, value); }
        }

        private bool canAgree;
        public bool CanAgree
        {
            get => canAgree;
            set => Set(ref  canAgree, value);
        }

        public ProtocolViewModel()
        {
            RefuseCommand = new RelayCommand(Refuse);
            AgreeCommand = new RelayCommand(Agree);
            OpenProtocolCommand = new RelayCommand(PackageHelper.OpenProtocol);
            OpenPolicyCommand = new RelayCommand(PackageHelper.OpenPolicy);
        }

        private void Refuse()
        {
            UpdateSettings(false);
            CloseAction?.Invoke(false);
        }

        private void Agree()
        {
            UpdateSettings(true);
            CloseAction?.Invoke(true);
        }

        private void UpdateSettings(bool agree)
        {
            var setting = Properties.Settings.Default;
            setting.AgreeProtocolAndPolicy = agree;
            // This saves to user settings, so the choice outlasts the process. A refusal stores
            // false, which makes the dialog appear again next time.
            setting.Save();
        }

        private void DoCountDown()
        {
            CountDown = 3;
            CanAgree = false;

            // Elapsed fires on a pool thread once a second. Starting from 3, CountDown goes 2, 1,
            // 0, and at 0 Agree is enabled and the timer is stopped and disposed.
            Timer timer = new Timer { Interval = 1000 };
            timer.Elapsed += (sender, e) =>
            {
                CountDown--;
                if (CountDown == 0)
                {
                    CanAgree = true;
                    timer.Stop();
                    timer.Dispose();
                }
            };
            timer.Start();
        }

        public override void Loaded(object sender, RoutedEventArgs e)
        {
            base.Loaded(sender, e);

            DoCountDown();
        }
    }
}
