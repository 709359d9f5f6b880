using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;

namespace TorlaVexTools.Mvvm
{
    /// <summary>
    /// Base of the view models: change notice, and CloseAction, which closes the window that shows the view.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Closes the window that shows the view: a dialog with this result as its DialogResult, any other window just closes.
        /// Set by Loaded.
        /// </summary>
        public Action<bool> CloseAction { get; set; }

        protected bool Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }
            field = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        public void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Every view hooks its Loaded event here.
        /// </summary>
        public virtual void Loaded(object sender, RoutedEventArgs e)
        {
            var window = sender as Window ?? Window.GetWindow((DependencyObject)sender);
            if (window == null)
            {
                return;
            }
            CloseAction = result =>
            {
                try
                {
                    // Setting DialogResult closes a window shown by ShowDialog.
                    window.DialogResult = result;
                }
                catch (InvalidOperationException)
                {
                    window.Close();
                }
            };
        }
    }
}
