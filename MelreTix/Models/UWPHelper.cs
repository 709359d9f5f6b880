/*
 * Tells whether the process runs with package identity, and creates a shell shortcut to the
 * packaged app. IsRunningAsUwp asks kernel32 for the current package full name and treats only the
 * no-package error as unpackaged. CreateLink finds the app's entry in the Apps known folder and
 * splits its ID list into the parent folder and the child. It then wraps the child in a data
 * object and asks the shell to create a link in the given directory.
 */
using Windows.ApplicationModel;

namespace MelreTix.Models
{

    using System;
    using System.Runtime.InteropServices;
    using System.Text;
    using IDataObject = System.Runtime.InteropServices.ComTypes.IDataObject;
    public static class UWPHelper
    {
        private const int S_OK = 0;
        private const long APPMODEL_ERROR_NO_PACKAGE = 15700L;
        private static readonly Guid FOLDERID_AppsFolder = new Guid("1e87508d-89c2-42f0-8a7e-645a0f50ca58");
        private static readonly Guid IID_IShellItem = new Guid("43826d1e-e718-42ee-bc55-a1e261c37bfe");

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        private static extern int GetCurrentPackageFullName(ref int packageFullNameLength, StringBuilder packageFullName);

        [DllImport("shell32.dll", EntryPoint = "#172", CharSet = CharSet.Auto)]
        private static extern int SHCreateLinks(IntPtr hWnd, string pszDir, IDataObject pDataObj, uint fFlags, IntPtr ppidl);

        [DllImport("shell32.dll", EntryPoint = "#740")]
        private static extern int SHCreateFileDataObject(IntPtr pidlFolder, uint cidl, IntPtr[] apidl, IDataObject pdtInner, out IDataObject ppdtobj);

        [DllImport("shell32.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int SHGetKnownFolderItem([MarshalAs(UnmanagedType.LPStruct)] Guid rfid, uint flags, IntPtr hToken, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, out IntPtr ppv);

        [DllImport("shell32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        private static extern int SHCreateItemFromRelativeName(IntPtr psiParent, [MarshalAs(UnmanagedType.LPWStr)] string pszName, IntPtr pbc, [MarshalAs(UnmanagedType.LPStruct)] Guid riid, out IntPtr ppv);

        [DllImport("shell32.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int SHGetIDListFromObject(IntPtr punk, out IntPtr ppidl);

        [DllImport("shell32.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr ILClone(IntPtr pidl);

        [DllImport("shell32.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr ILFindLastID(IntPtr pidl);

        [DllImport("shell32.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern bool ILRemoveLastID(IntPtr pidl);

        [DllImport("shell32.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern void ILFree(IntPtr pidl);

        public static bool IsRunningAsUwp()
        {
            // Windows 7 及更早版本不支持UWP
            if (Environment.OSVersion.Version < new Version(6, 2))
            {
                return false;
            }

            // Two-call pattern: the first call, with length 0, reports the needed length, and the
            // second passes a buffer of that size.
            int length = 0;
            StringBuilder sb = new StringBuilder();
            GetCurrentPackageFullName(ref length, sb);

            sb = new StringBuilder(length);
            int result = GetCurrentPackageFullName(ref length, sb);

            // Only APPMODEL_ERROR_NO_PACKAGE means unpackaged; any other code, including a buffer
            // error, counts as packaged.
            return result != APPMODEL_ERROR_NO_PACKAGE;
        }

        /// <summary>
        /// Needs package identity, because Package.Current is read, and the manifest's application
        /// entry must have the Id App. Each step runs only if the previous shell call returned 0;
        /// otherwise nothing is created and no error is raised.
        /// </summary>
        public static void CreateLink(string dirPath)
        {
            IntPtr apps;
            if (SHGetKnownFolderItem(FOLDERID_AppsFolder, 0, IntPtr.Zero, IID_IShellItem, out apps) == S_OK)
            {
                IntPtr item;
                if (SHCreateItemFromRelativeName(apps, $"{Package.Current.Id.FamilyName}!App", IntPtr.Zero, IID_IShellItem, out item) == S_OK)
                {
                    IntPtr link;
                    if (SHGetIDListFromObject(item, out link) == S_OK)
                    {
                        // Only the first slot is filled, and only one entry is passed because the
                        // count argument is 1.
                        IntPtr[] apidl = new IntPtr[255];
                        // Copies the last ID, the app itself, before removing it, so link then
                        // names the parent Apps folder.
                        apidl[0] = ILClone(ILFindLastID(link));
                        ILRemoveLastID(link);

                        // The parent list is cloned so that the shell-allocated original can be
                        // freed.
                        IntPtr pidlFolder = ILClone(link);
                        ILFree(link);

                        IDataObject dataObject;
                        if (SHCreateFileDataObject(pidlFolder, 1, apidl, null, out dataObject) == S_OK)
                        {
                            SHCreateLinks(IntPtr.Zero, dirPath, dataObject, 0x00000001, IntPtr.Zero);
                            Marshal.ReleaseComObject(dataObject);
                        }
                        ILFree(pidlFolder);
                        ILFree(apidl[0]);
                    }

                    // COM references are released in reverse order of creation, item before apps.
                    Marshal.Release(item);
                }

                Marshal.Release(apps);
            }
        }
    }
}
