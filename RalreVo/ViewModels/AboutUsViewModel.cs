/*
 * View model for the About page. It binds buttons to PackageHelper actions and lists the apps
 * stored in the local database. The product list is held in a static field, so it is filled once
 * per process and reused by every later About page. Rows are read on a pool thread, and each
 * product is added through the dispatcher as soon as its display names and descriptions are known.
 */
using RalreVo.Models;
using RalreVo.Views;
using TorlaVexTools.Mvvm;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SQLite;
using System.Threading.Tasks;
using System.Windows;

namespace RalreVo.ViewModels
{
    public sealed class AboutUsViewModel : ViewModelBase
    {
        public RelayCommand OpenProtocolCommand { get; }

        public RelayCommand OpenPolicyCommand { get; }

        public RelayCommand ShowComplaintCommoand { get; }

        public RelayCommand OpenDeveloperPageCommand { get; }

        public RelayCommand OpenEmailCommand { get; }

        public RelayCommand OpenWebsiteCommand { get; }

        public RelayCommand<BasePackageInfo> OpenAppPageCommand { get; }

        /// <summary>
        /// This is static, so all instances share one list. The Products setter still raises change
        /// notice only on the instance that sets it.
        /// </summary>
        private static ObservableCollection<BasePackageInfo> products;
        public ObservableCollection<BasePackageInfo> Products
        {
            get { return products; }
            set { Set(ref products, value); }
        }

        /// <summary>
        /// The complaint entry is hidden only for the MicrosoftStore channel.
        /// </summary>
        public bool ShowComplaint => CommonHelper.CurrentChannel != PackageChannel.MicrosoftStore;

        public AboutUsViewModel()
        {
            OpenProtocolCommand = new RelayCommand(PackageHelper.OpenProtocol);
            OpenPolicyCommand = new RelayCommand(PackageHelper.OpenPolicy);
            OpenEmailCommand = new RelayCommand(PackageHelper.OpenOfficialEmail);
            OpenWebsiteCommand = new RelayCommand(PackageHelper.OpenOfficialWebsite);
            OpenAppPageCommand = new RelayCommand<BasePackageInfo>(PackageHelper.OpenAppPageInStore);
            OpenDeveloperPageCommand = new RelayCommand(PackageHelper.OpenDeveloperPage);
            ShowComplaintCommoand = new RelayCommand(CommonHelper.ShowComplaintView);
        }

        private void LoadProducts()
        {
            // This returns early after the first load. A second About page reuses the same
            // collection and does not query again.
            if (products != null)
            {
                return;
            }
            // The empty collection is assigned on the calling thread before the query starts, so
            // bindings already hold the object that later gets filled.
            Products = new ObservableCollection<BasePackageInfo>();
            Task.Run(() =>
            {
                using (var connection = new SQLiteConnection(CommonHelper.DBConnection))
                {
                    connection.Open();
                    using (var cmd = new SQLiteCommand(connection))
                    {
                        cmd.CommandText = $"SELECT AppName, AppIcon, MSProductID, OfficialUrl FROM AppInfo";
                        using (var dataAdapter = new SQLiteDataAdapter(cmd))
                        using (DataTable dt = new DataTable())
                        {
                            dataAdapter.Fill(dt);
                            var json = Newtonsoft.Json.JsonConvert.SerializeObject(dt, Newtonsoft.Json.Formatting.Indented);
                            var setting = new Newtonsoft.Json.JsonSerializerSettings { NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore };
                            // Null columns are skipped on deserialize, so a product with no icon
                            // or URL keeps its property defaults.
                            foreach (var product in Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<BasePackageInfo>>(json, setting))
                            {
                                product.DisplayNames = PackageHelper.GetAppInfoDicFromTable("DisplayName", product.AppName);
                                product.Descriptions = PackageHelper.GetAppInfoDicFromTable("Description", product.AppName);

                                // Each add is sent to the UI thread because the bound view only
                                // accepts collection changes from its dispatcher thread.
                                Application.Current.Dispatcher.Invoke(() =>
                                {
                                    Products.Add(product);
                                });
                            }
                        }
                    }
                }
            });
        }

        public override void Loaded(object sender, RoutedEventArgs e)
        {
            base.Loaded(sender, e);

            LoadProducts();
        }
    }
}
