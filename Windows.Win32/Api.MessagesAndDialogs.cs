/*
 * Wraps window-message, window-class, dialog, string and accelerator calls with overloads that
 * accept SafeHandle, string and by-reference arguments, and forwards them to pointer-based
 * overloads of the same names. Strings and referenced structs are pinned with fixed for the length
 * of each call, and a null string becomes a null pointer. SafeHandle arguments are
 * reference-counted around the call and released in finally. A null instance handle, or a null
 * menu in CreateWindowEx, is passed as zero, while a null argument to IsMenu or
 * RegisterDeviceNotification throws. Two methods wrap their native result in an owning handle
 * object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.UI.WindowsAndMessaging;
namespace Windows.Win32;
public static partial class Api
{
    /// <summary>
    /// Unlike the gesture wrappers, this overload accepts a null instance handle instead of
    /// rejecting it.
    /// </summary>
    [OverloadResolutionPriority(1)]
    public static int LoadString(SafeHandle hInstance, uint uID, PWSTR lpBuffer, int cchBufferMax)
    {
        // Stays false unless DangerousAddRef succeeds, so finally never releases a reference that
        // was not taken.
        bool hInstance_gotRef = false;
        try
        {
            HINSTANCE hInstance_local;
            if (hInstance is not null)
            {
                hInstance.DangerousAddRef(ref hInstance_gotRef);
                hInstance_local = (HINSTANCE)hInstance.DangerousGetHandle();
            }
            else
            {
                // A null SafeHandle is not an error here. Zero is passed as the instance, and
                // nothing is added or released because the flag stays false.
                hInstance_local = (HINSTANCE)IntPtr.Zero;
            }

            int __result0 = LoadString(hInstance_local, uID, lpBuffer, cchBufferMax);
            return __result0;
        }
        finally
        {
            if (hInstance_gotRef)
                hInstance.DangerousRelease();
        }
    }

    /// <summary>
    /// The caller's sbyte is pinned and its address is passed as the argument list. The destination
    /// is already a raw PWSTR and is not pinned or sized here.
    /// </summary>
    [OverloadResolutionPriority(1)]
    public static unsafe int wvsprintf(PWSTR param0, string param1, in sbyte arglist)
    {
            fixed (sbyte* parglist = &arglist)
            {
                // fixed on a null string yields a null pointer, so a null format reaches the
                // native overload as null rather than throwing.
                fixed (char* pparam1 = param1)
                {
                    int __result0 = wvsprintf(param0, pparam1, parglist);
                    return __result0;
                }
            }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe int wsprintf(PWSTR param0, string param1)
    {
            fixed (char* pparam1 = param1)
            {
                int __result0 = wsprintf(param0, pparam1);
                return __result0;
            }
    }

    /// <summary>
    /// The string is pinned, not copied. .NET strings keep a zero character after their last one,
    /// so the pointer reads as a terminated wide string.
    /// </summary>
    [OverloadResolutionPriority(1)]
    public static unsafe uint RegisterWindowMessage(string lpString)
    {
            fixed (char* plpString = lpString)
            {
                uint __result0 = RegisterWindowMessage(plpString);
                return __result0;
            }
    }

    /// <summary>
    /// Pins the caller's out MSG, so the retrieved message lands directly in the caller's variable.
    /// </summary>
    [OverloadResolutionPriority(1)]
    public static unsafe BOOL GetMessage(out MSG lpMsg, HWND hWnd, uint wMsgFilterMin, uint wMsgFilterMax)
    {
            fixed (MSG* plpMsg = &lpMsg)
            {
                BOOL __result0 = GetMessage(plpMsg, hWnd, wMsgFilterMin, wMsgFilterMax);
                return __result0;
            }
    }

    /// <summary>
    /// Passes the address of the caller's MSG without copying it into another struct.
    /// </summary>
    [OverloadResolutionPriority(1)]
    public static unsafe BOOL TranslateMessage(in MSG lpMsg)
    {
            fixed (MSG* plpMsg = &lpMsg)
            {
                BOOL __result0 = TranslateMessage(plpMsg);
                return __result0;
            }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe LRESULT DispatchMessage(in MSG lpMsg)
    {
            fixed (MSG* plpMsg = &lpMsg)
            {
                LRESULT __result0 = DispatchMessage(plpMsg);
                return __result0;
            }
    }

    /// <summary>
    /// Same pinning as GetMessage; the remove flag is forwarded unchanged.
    /// </summary>
    [OverloadResolutionPriority(1)]
    public static unsafe BOOL PeekMessage(out MSG lpMsg, HWND hWnd, uint wMsgFilterMin, uint wMsgFilterMax, PEEK_MESSAGE_REMOVE_TYPE wRemoveMsg)
    {
            fixed (MSG* plpMsg = &lpMsg)
            {
                BOOL __result0 = PeekMessage(plpMsg, hWnd, wMsgFilterMin, wMsgFilterMax, wRemoveMsg);
                return __result0;
            }
    }

    /// <summary>
    /// The recipient must be non-null; unlike the instance-handle wrappers, null throws here.
    /// </summary>
    [OverloadResolutionPriority(1)]
    public static unsafe UnregisterDeviceNotificationSafeHandle RegisterDeviceNotification(SafeHandle hRecipient, void* NotificationFilter, REGISTER_NOTIFICATION_FLAGS Flags)
    {
        bool hRecipient_gotRef = false;
        try
        {
            HANDLE hRecipient_local;
            if (hRecipient is not null)
            {
                // The recipient stays referenced only until the native call returns. The returned
                // notification handle does not keep it alive.
                hRecipient.DangerousAddRef(ref hRecipient_gotRef);
                hRecipient_local = (HANDLE)hRecipient.DangerousGetHandle();
            }
            else
            {
                throw new ArgumentNullException(nameof(hRecipient));
            }

            HDEVNOTIFY __result = RegisterDeviceNotification(hRecipient_local, NotificationFilter, Flags);
            // ownsHandle: true makes the returned wrapper responsible for the native handle. The
            // wrapper is built whatever the native result is, including zero, so callers must
            // check the wrapped value.
            return new UnregisterDeviceNotificationSafeHandle((nint)__result, ownsHandle: true);
        }
        finally
        {
            if (hRecipient_gotRef)
                hRecipient.DangerousRelease();
        }
    }

    /// <summary>
    /// Fills the single reserved pointer argument with null, so callers pass nothing.
    /// </summary>
    public static unsafe uint InSendMessageEx()
    {
        uint __result = InSendMessageEx(null);
        return __result;
    }

    [OverloadResolutionPriority(1)]
    public static unsafe BOOL UnregisterClass(string lpClassName, SafeHandle hInstance)
    {
        bool hInstance_gotRef = false;
        try
        {
            // The class name is pinned before the handle reference is taken. Both are undone on
            // exit: the pin by leaving the block, and the reference in finally.
            fixed (char* plpClassName = lpClassName)
            {
                HINSTANCE hInstance_local;
                if (hInstance is not null)
                {
                    hInstance.DangerousAddRef(ref hInstance_gotRef);
                    hInstance_local = (HINSTANCE)hInstance.DangerousGetHandle();
                }
                else
                {
                    // A null instance handle is passed as zero rather than rejected.
                    hInstance_local = (HINSTANCE)IntPtr.Zero;
                }

                BOOL __result0 = UnregisterClass(plpClassName, hInstance_local);
                return __result0;
            }
        }
        finally
        {
            if (hInstance_gotRef)
                hInstance.DangerousRelease();
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe BOOL GetClassInfo(SafeHandle hInstance, string lpClassName, out WNDCLASSW lpWndClass)
    {
        bool hInstance_gotRef = false;
        try
        {
            fixed (char* plpClassName = lpClassName)
            {
                HINSTANCE hInstance_local;
                if (hInstance is not null)
                {
                    hInstance.DangerousAddRef(ref hInstance_gotRef);
                    hInstance_local = (HINSTANCE)hInstance.DangerousGetHandle();
                }
                else
                {
                    hInstance_local = (HINSTANCE)IntPtr.Zero;
                }

                // The out WNDCLASSW is handed straight to the other overload, which receives it by
                // reference, so no pin is needed here.
                BOOL __result0 = GetClassInfo(hInstance_local, plpClassName, out lpWndClass);
                return __result0;
            }
        }
        finally
        {
            if (hInstance_gotRef)
                hInstance.DangerousRelease();
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe BOOL GetClassInfoEx(SafeHandle hInstance, string lpszClass, out WNDCLASSEXW lpwcx)
    {
        bool hInstance_gotRef = false;
        try
        {
            fixed (char* plpszClass = lpszClass)
            {
                HINSTANCE hInstance_local;
                if (hInstance is not null)
                {
                    hInstance.DangerousAddRef(ref hInstance_gotRef);
                    hInstance_local = (HINSTANCE)hInstance.DangerousGetHandle();
                }
                else
                {
                    hInstance_local = (HINSTANCE)IntPtr.Zero;
                }

                BOOL __result0 = GetClassInfoEx(hInstance_local, plpszClass, out lpwcx);
                return __result0;
            }
        }
        finally
        {
            if (hInstance_gotRef)
                hInstance.DangerousRelease();
        }
    }

    /// <summary>
    /// Two optional handles are each reference-counted separately around the native call.
    /// </summary>
    [OverloadResolutionPriority(1)]
    public static unsafe HWND CreateWindowEx(WINDOW_EX_STYLE dwExStyle, string lpClassName, string lpWindowName, WINDOW_STYLE dwStyle, int X, int Y, int nWidth, int nHeight, HWND hWndParent, SafeHandle hMenu, SafeHandle hInstance, void* lpParam)
    {
        // One flag per handle, so each release in finally matches its own successful AddRef.
        bool hMenu_gotRef = false;
        bool hInstance_gotRef = false;
        try
        {
            // Pins both names for the whole call; either may be null and then arrives as a null
            // pointer.
            fixed (char* plpWindowName = lpWindowName)
            {
                fixed (char* plpClassName = lpClassName)
                {
                    HMENU hMenu_local;
                    if (hMenu is not null)
                    {
                        hMenu.DangerousAddRef(ref hMenu_gotRef);
                        hMenu_local = (HMENU)hMenu.DangerousGetHandle();
                    }
                    else
                    {
                        // A null menu handle is passed as zero, as is a null instance handle
                        // below.
                        hMenu_local = (HMENU)IntPtr.Zero;
                    }

                    HINSTANCE hInstance_local;
                    if (hInstance is not null)
                    {
                        hInstance.DangerousAddRef(ref hInstance_gotRef);
                        hInstance_local = (HINSTANCE)hInstance.DangerousGetHandle();
                    }
                    else
                    {
                        hInstance_local = (HINSTANCE)IntPtr.Zero;
                    }

                    HWND __result0 = CreateWindowEx(dwExStyle, plpClassName, plpWindowName, dwStyle, X, Y, nWidth, nHeight, hWndParent, hMenu_local, hInstance_local, lpParam);
                    return __result0;
                }
            }
        }
        finally
        {
            // The releases are independent. If the hInstance AddRef throws after the hMenu AddRef
            // succeeded, hMenu is still released.
            if (hMenu_gotRef)
                hMenu.DangerousRelease();

            if (hInstance_gotRef)
                hInstance.DangerousRelease();
        }
    }

    /// <summary>
    /// Unlike CreateWindowEx, a null menu is rejected here with ArgumentNullException.
    /// </summary>
    [OverloadResolutionPriority(1)]
    public static BOOL IsMenu(SafeHandle hMenu)
    {
        bool hMenu_gotRef = false;
        try
        {
            HMENU hMenu_local;
            if (hMenu is not null)
            {
                hMenu.DangerousAddRef(ref hMenu_gotRef);
                hMenu_local = (HMENU)hMenu.DangerousGetHandle();
            }
            else
            {
                throw new ArgumentNullException(nameof(hMenu));
            }

            BOOL __result0 = IsMenu(hMenu_local);
            return __result0;
        }
        finally
        {
            if (hMenu_gotRef)
                hMenu.DangerousRelease();
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe BOOL UpdateLayeredWindowIndirect(HWND hWnd, in UPDATELAYEREDWINDOWINFO pULWInfo)
    {
            // Pins the caller's struct and passes its address, so its fields are read in place.
            fixed (UPDATELAYEREDWINDOWINFO* ppULWInfo = &pULWInfo)
            {
                BOOL __result0 = UpdateLayeredWindowIndirect(hWnd, ppULWInfo);
                return __result0;
            }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe BOOL FlashWindowEx(in FLASHWINFO pfwi)
    {
            // The caller's FLASHWINFO is pinned and read in place; none of its fields are set
            // here.
            fixed (FLASHWINFO* ppfwi = &pfwi)
            {
                BOOL __result0 = FlashWindowEx(ppfwi);
                return __result0;
            }
    }

    /// <summary>
    /// ref lets the native side read fields the caller set in the struct before the call, and
    /// overwrite the struct with the result.
    /// </summary>
    [OverloadResolutionPriority(1)]
    public static unsafe BOOL GetWindowPlacement(HWND hWnd, ref WINDOWPLACEMENT lpwndpl)
    {
            fixed (WINDOWPLACEMENT* plpwndpl = &lpwndpl)
            {
                BOOL __result0 = GetWindowPlacement(hWnd, plpwndpl);
                return __result0;
            }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe BOOL SetWindowPlacement(HWND hWnd, in WINDOWPLACEMENT lpwndpl)
    {
            // in passes the placement by reference, so a large struct is not copied on the way in.
            fixed (WINDOWPLACEMENT* plpwndpl = &lpwndpl)
            {
                BOOL __result0 = SetWindowPlacement(hWnd, plpwndpl);
                return __result0;
            }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe BOOL GetWindowDisplayAffinity(HWND hWnd, out uint pdwAffinity)
    {
            // Pins the caller's uint so the affinity value is written directly into it.
            fixed (uint* ppdwAffinity = &pdwAffinity)
            {
                BOOL __result0 = GetWindowDisplayAffinity(hWnd, ppdwAffinity);
                return __result0;
            }
    }

    /// <summary>
    /// The template name is pinned like the other strings; a null instance handle becomes zero.
    /// </summary>
    [OverloadResolutionPriority(1)]
    public static unsafe HWND CreateDialogParam(SafeHandle hInstance, string lpTemplateName, HWND hWndParent, DLGPROC lpDialogFunc, LPARAM dwInitParam)
    {
        bool hInstance_gotRef = false;
        try
        {
            fixed (char* plpTemplateName = lpTemplateName)
            {
                HINSTANCE hInstance_local;
                if (hInstance is not null)
                {
                    hInstance.DangerousAddRef(ref hInstance_gotRef);
                    hInstance_local = (HINSTANCE)hInstance.DangerousGetHandle();
                }
                else
                {
                    hInstance_local = (HINSTANCE)IntPtr.Zero;
                }

                HWND __result0 = CreateDialogParam(hInstance_local, plpTemplateName, hWndParent, lpDialogFunc, dwInitParam);
                return __result0;
            }
        }
        finally
        {
            if (hInstance_gotRef)
                hInstance.DangerousRelease();
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe HWND CreateDialogIndirectParam(SafeHandle hInstance, in DLGTEMPLATE lpTemplate, HWND hWndParent, DLGPROC lpDialogFunc, LPARAM dwInitParam)
    {
        bool hInstance_gotRef = false;
        try
        {
            // The template address is that of the caller's variable, so the DLGTEMPLATE is not
            // copied before the native call.
            fixed (DLGTEMPLATE* plpTemplate = &lpTemplate)
            {
                HINSTANCE hInstance_local;
                if (hInstance is not null)
                {
                    hInstance.DangerousAddRef(ref hInstance_gotRef);
                    hInstance_local = (HINSTANCE)hInstance.DangerousGetHandle();
                }
                else
                {
                    hInstance_local = (HINSTANCE)IntPtr.Zero;
                }

                HWND __result0 = CreateDialogIndirectParam(hInstance_local, plpTemplate, hWndParent, lpDialogFunc, dwInitParam);
                return __result0;
            }
        }
        finally
        {
            if (hInstance_gotRef)
                hInstance.DangerousRelease();
        }
    }

    /// <summary>
    /// The IntPtr result is returned as the native overload gives it, with no wrapping.
    /// </summary>
    [OverloadResolutionPriority(1)]
    public static unsafe IntPtr DialogBoxParam(SafeHandle hInstance, string lpTemplateName, HWND hWndParent, DLGPROC lpDialogFunc, LPARAM dwInitParam)
    {
        bool hInstance_gotRef = false;
        try
        {
            fixed (char* plpTemplateName = lpTemplateName)
            {
                HINSTANCE hInstance_local;
                if (hInstance is not null)
                {
                    hInstance.DangerousAddRef(ref hInstance_gotRef);
                    hInstance_local = (HINSTANCE)hInstance.DangerousGetHandle();
                }
                else
                {
                    hInstance_local = (HINSTANCE)IntPtr.Zero;
                }

                IntPtr __result0 = DialogBoxParam(hInstance_local, plpTemplateName, hWndParent, lpDialogFunc, dwInitParam);
                return __result0;
            }
        }
        finally
        {
            if (hInstance_gotRef)
                hInstance.DangerousRelease();
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe IntPtr DialogBoxIndirectParam(SafeHandle hInstance, in DLGTEMPLATE hDialogTemplate, HWND hWndParent, DLGPROC lpDialogFunc, LPARAM dwInitParam)
    {
        bool hInstance_gotRef = false;
        try
        {
            // Same pattern as CreateDialogIndirectParam: the caller's template is pinned and the
            // instance handle is optional.
            fixed (DLGTEMPLATE* phDialogTemplate = &hDialogTemplate)
            {
                HINSTANCE hInstance_local;
                if (hInstance is not null)
                {
                    hInstance.DangerousAddRef(ref hInstance_gotRef);
                    hInstance_local = (HINSTANCE)hInstance.DangerousGetHandle();
                }
                else
                {
                    hInstance_local = (HINSTANCE)IntPtr.Zero;
                }

                IntPtr __result0 = DialogBoxIndirectParam(hInstance_local, phDialogTemplate, hWndParent, lpDialogFunc, dwInitParam);
                return __result0;
            }
        }
        finally
        {
            if (hInstance_gotRef)
                hInstance.DangerousRelease();
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe BOOL SetDlgItemText(HWND hDlg, int nIDDlgItem, string lpString)
    {
            // The item text is pinned for the call; a null string is passed as a null pointer.
            fixed (char* plpString = lpString)
            {
                BOOL __result0 = SetDlgItemText(hDlg, nIDDlgItem, plpString);
                return __result0;
            }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe BOOL CallMsgFilter(in MSG lpMsg, int nCode)
    {
            // Pins the caller's MSG and forwards the hook code unchanged.
            fixed (MSG* plpMsg = &lpMsg)
            {
                BOOL __result0 = CallMsgFilter(plpMsg, nCode);
                return __result0;
            }
    }

/// <summary>
/// Only the source is pinned. The destination is a raw PSTR, and its size is not checked here.
/// </summary>
[OverloadResolutionPriority(1)]
    public static unsafe BOOL CharToOem(string pSrc, PSTR pDst)
    {
        fixed (char* ppSrc = pSrc)
        {
            BOOL __result0 = CharToOem(ppSrc, pDst);
            return __result0;
        }
    }

/// <summary>
/// The destination length is forwarded as given; nothing here compares it with the source length.
/// </summary>
[OverloadResolutionPriority(1)]
    public static unsafe BOOL CharToOemBuff(string lpszSrc, PSTR lpszDst, uint cchDstLength)
    {
        fixed (char* plpszSrc = lpszSrc)
        {
            BOOL __result0 = CharToOemBuff(plpszSrc, lpszDst, cchDstLength);
            return __result0;
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe PWSTR CharNext(string lpsz)
    {
            // Pins the string and returns the native PWSTR result without changing it.
            fixed (char* plpsz = lpsz)
            {
                PWSTR __result0 = CharNext(plpsz);
                return __result0;
            }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe PWSTR CharPrev(string lpszStart, string lpszCurrent)
    {
            // Both strings are pinned separately, each with its own fixed block.
            fixed (char* plpszCurrent = lpszCurrent)
            {
                fixed (char* plpszStart = lpszStart)
                {
                    PWSTR __result0 = CharPrev(plpszStart, plpszCurrent);
                    return __result0;
                }
            }
    }

    /// <summary>
    /// Returns an owning wrapper around the loaded table instead of the raw HACCEL.
    /// </summary>
    [OverloadResolutionPriority(1)]
    public static unsafe DestroyAcceleratorTableSafeHandle LoadAccelerators(SafeHandle hInstance, string lpTableName)
    {
        bool hInstance_gotRef = false;
        try
        {
            fixed (char* plpTableName = lpTableName)
            {
                HINSTANCE hInstance_local;
                if (hInstance is not null)
                {
                    hInstance.DangerousAddRef(ref hInstance_gotRef);
                    hInstance_local = (HINSTANCE)hInstance.DangerousGetHandle();
                }
                else
                {
                    hInstance_local = (HINSTANCE)IntPtr.Zero;
                }

                HACCEL __result = LoadAccelerators(hInstance_local, plpTableName);
                // ownsHandle: true hands responsibility for the table to the wrapper. A zero
                // result is wrapped too, so callers must check it.
                return new DestroyAcceleratorTableSafeHandle((nint)__result, ownsHandle: true);
            }
        }
        finally
        {
            if (hInstance_gotRef)
                hInstance.DangerousRelease();
        }
    }
}
