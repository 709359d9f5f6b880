using System;
using System.Runtime.InteropServices;

namespace Windows.Win32
{
    /// <summary>
    /// The registration that RegisterSuspendResumeNotification returns, undone with UnregisterSuspendResumeNotification.
    /// </summary>
    public class UnregisterSuspendResumeNotificationSafeHandle : SafeHandle
    {
        private static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);

        public UnregisterSuspendResumeNotificationSafeHandle()
            : base(INVALID_HANDLE_VALUE, true)
        {
        }

        public UnregisterSuspendResumeNotificationSafeHandle(IntPtr preexistingHandle, bool ownsHandle = true)
            : base(INVALID_HANDLE_VALUE, ownsHandle)
        {
            SetHandle(preexistingHandle);
        }

        public override bool IsInvalid => handle.ToInt64() is -1 or 0;

        protected override bool ReleaseHandle() => Api.UnregisterSuspendResumeNotification((global::Windows.Win32.System.Power.HPOWERNOTIFY)handle);
    }
}
