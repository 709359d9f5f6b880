/*
 * Backs the complaint form: it holds the reason, phone and order number, and the attached images.
 * It enables submit only for valid input and sends everything through ComplaintHelper. ImageInfos
 * always ends with a placeholder entry whose HasFile is false, standing for the add slot. Picked
 * files go in front of it, and the placeholder is dropped once maxImageCount real images are
 * present. RemoveFile puts the placeholder back when it is missing.
 */
using Microsoft.Win32;
using RalreVo.Models;
using RalreVo.Views;
using TorlaVexTools.Mvvm;
using System;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Media.Imaging;

namespace RalreVo.ViewModels
{
    public sealed class ComplaintViewModel : ViewModelBase
    {
        private ObservableCollection<ImageInfo> imageInfos;
        private string reasons;
        private string phoneNo;
        private string orderNo;
        private bool submitting;

        private readonly int maxImageCount = 1;

        public ComplaintViewModel()
        {
            CloseCommand = new RelayCommand(Close);
            SubmitCommand = new RelayCommand(Submit);
            AddFileCommand = new RelayCommand(AddFile);
            RemoveFileCommand = new RelayCommand<ImageInfo>(RemoveFile);

            ImageInfos = new ObservableCollection<ImageInfo>
            {
                new ImageInfo { HasFile = false }
            };
        }

        public RelayCommand CloseCommand { get; }

        public RelayCommand SubmitCommand { get; }

        public RelayCommand AddFileCommand { get; }

        public RelayCommand<ImageInfo> RemoveFileCommand { get; }

        public ObservableCollection<ImageInfo> ImageInfos
        {
            get { return imageInfos; }
            set { Set(ref imageInfos, value); }
        }

        public string Reasons
        {
            get { return reasons; }
            // CanSubmit is computed, so both fields it reads must raise its change notice
            // themselves.
            set { Set(ref reasons, value); RaisePropertyChanged(nameof(CanSubmit)); }
        }

        public string PhoneNo
        {
            get { return phoneNo; }
            set { Set(ref phoneNo, value); RaisePropertyChanged(nameof(CanSubmit)); }
        }

        public string OrderNo
        {
            get { return orderNo; }
            set { Set(ref orderNo, value); }
        }

        /// <summary>
        /// The reason must be non-blank and pass the bad-word check. The phone must be 1 followed
        /// by exactly ten digits, so eleven digits with a leading 1 pass and anything with a plus
        /// sign or spaces fails. OrderNo is optional.
        /// </summary>
        public bool CanSubmit => !string.IsNullOrWhiteSpace(Reasons)
                                 && !TorlaVexTools.Helpers.BadWordHelper.HasBadWord(Reasons)
                                 && PhoneNo != null && PhoneNumberRegex.IsMatch(PhoneNo);

        public bool Submitting
        {
            get { return submitting; }
            set { Set(ref submitting, value); }
        }

        private void Close()
        {
            CloseAction?.Invoke(false);
        }

        private void Submit()
        {
            Submitting = true;
            // On success this window closes before the success notice opens. On failure Submitting
            // is cleared so the user can try again.
            Application.Current.Dispatcher.Invoke(async () =>
            {
                if (await ComplaintHelper.Complaint(Reasons, PhoneNo, OrderNo, ImageInfos))
                {
                    CloseAction?.Invoke(false);
                    new ComplaintSuccessView().ShowDialog();
                }
                else
                {
                    Submitting = false;
                }
            });
        }

        private void AddFile()
        {
            var dialog = new OpenFileDialog();
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            dialog.Filter = "(Picture)|*.jpg;*.png;*.bmp;*.gif;*.jpeg";
            dialog.Multiselect = true;
            if (dialog.ShowDialog().Value)
            {
                foreach (string file in dialog.FileNames)
                {
                    var info = new ImageInfo { FilePath = file, HasFile = true };
                    var source = new BitmapImage();
                    source.BeginInit();
                    source.UriSource = new Uri(file);
                    source.EndInit();
                    info.ImageSource = source;
                    // New files go just before the last entry, which is the placeholder.
                    ImageInfos.Insert(ImageInfos.Count - 1, info);

                    // With maxImageCount 1, the list [placeholder] becomes [file, placeholder], so
                    // Count is 2. The placeholder is then removed, leaving [file], and the
                    // remaining selected files are ignored.
                    if (ImageInfos.Count == maxImageCount + 1)
                    {
                        ImageInfos.RemoveAt(ImageInfos.Count - 1);
                        break;
                    }
                }
            }
        }

        private void RemoveFile(ImageInfo info)
        {
            ImageInfos.Remove(info);
            // The placeholder comes back when the list is empty or its last entry is a real file.
            // For example, removing the only file from [file] leaves [], which becomes
            // [placeholder].
            if (ImageInfos.Count == 0 || (ImageInfos[ImageInfos.Count - 1].HasFile))
            {
                ImageInfos.Add(new ImageInfo { HasFile = false });
            }
        }

        private static readonly Regex PhoneNumberRegex = new Regex("^1\\d{10}$");
    }
}
