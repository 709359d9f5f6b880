/*
 * Adds overloads to Api that let managed callers pass strings, SafeHandles and out, ref or in
 * structs to native window, cursor, icon, caret, hook and dialog functions. Each overload turns
 * its arguments into raw pointers or handles and forwards them to the native overload of the same
 * base name. Strings and referenced structs are pinned with fixed so their addresses stay valid
 * during the native call. A SafeHandle argument gets a reference taken before its raw value is
 * read, and that reference is dropped in a finally block afterwards. Returned cursor, icon, hook
 * or image handles are wrapped in new SafeHandle-derived objects without any check for a zero
 * result.
 */
namespace Windows.Win32;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
public static partial class Api
{
    /// <inheritdoc cref="SetProp(Windows.Win32.Foundation.HWND, Windows.Win32.Foundation.PCWSTR, Windows.Win32.Foundation.HANDLE)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe Windows.Win32.Foundation.BOOL SetProp(Windows.Win32.Foundation.HWND hWnd, string lpString, global::System.Runtime.InteropServices.SafeHandle hData)
    {
        // Records whether DangerousAddRef actually took a reference, so the finally block releases
        // only a reference that was taken. If DangerousAddRef throws, for example because hData
        // was already closed, the flag stays false and nothing is released.
        bool hDataAddedRef = false;
        try
        {
            // Pinning the string gives a pointer to its first character. .NET strings keep a
            // trailing null character, so this is a valid null-terminated wide string. A null
            // lpString gives a null pointer, which the native call receives as a null PCWSTR.
            fixed (char* pcwstr_lpString = lpString)
            {
                Windows.Win32.Foundation.HANDLE __local_hData;
                // A null SafeHandle is not rejected here. It becomes a zero HANDLE in the else
                // branch, so the native call gets no data handle.
                if (hData is not null)
                {
                    // The reference must be taken before DangerousGetHandle is called on the next
                    // line. It keeps the handle from being released by Dispose on another thread
                    // or by a finalizer while the native call is still using the raw value.
                    hData.DangerousAddRef(ref hDataAddedRef);
                    __local_hData = (Windows.Win32.Foundation.HANDLE)hData.DangerousGetHandle();
                }
                else
                {
                    __local_hData = (Windows.Win32.Foundation.HANDLE)global::System.IntPtr.Zero;
                }

                // The native overload receives only a pointer and raw values. The pin ends when
                // control leaves the fixed block, and the added reference is dropped in the
                // finally block.
                Windows.Win32.Foundation.BOOL __result = SetProp(hWnd, (Windows.Win32.Foundation.PCWSTR)pcwstr_lpString, __local_hData);
                return __result;
            }
        }
        finally
        {
            // hData cannot be null here: the flag only becomes true after DangerousAddRef
            // succeeded on a non-null handle.
            if (hDataAddedRef)
                hData.DangerousRelease();
        }
    }

    /// <inheritdoc cref="GetProp(Windows.Win32.Foundation.HWND, Windows.Win32.Foundation.PCWSTR)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe Microsoft.Win32.SafeHandles.SafeFileHandle GetProp(Windows.Win32.Foundation.HWND hWnd, string lpString)
    {
        // The property name is pinned for the native lookup. A null name is passed on as a null
        // pointer.
        fixed (char* pcwstr_lpString = lpString)
        {
            Windows.Win32.Foundation.HANDLE __result = GetProp(hWnd, (Windows.Win32.Foundation.PCWSTR)pcwstr_lpString);
            // The raw property value is wrapped in a new SafeFileHandle with ownsHandle set to
            // true. No test is made for a zero result, so a zero still produces an object, and its
            // IsInvalid property reports true.
            return new Microsoft.Win32.SafeHandles.SafeFileHandle((nint)(__result.Value), true);
        }
    }

    /// <inheritdoc cref="RemoveProp(Windows.Win32.Foundation.HWND, Windows.Win32.Foundation.PCWSTR)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe Microsoft.Win32.SafeHandles.SafeFileHandle RemoveProp(Windows.Win32.Foundation.HWND hWnd, string lpString)
    {
        // Follows the same pinning path as GetProp, but the native call detaches the property
        // instead of just reading it.
        fixed (char* pcwstr_lpString = lpString)
        {
            Windows.Win32.Foundation.HANDLE __result = RemoveProp(hWnd, (Windows.Win32.Foundation.PCWSTR)pcwstr_lpString);
            // The detached value is wrapped in the same way as in GetProp, with true as
            // ownsHandle, whatever value came back.
            return new Microsoft.Win32.SafeHandles.SafeFileHandle((nint)(__result.Value), true);
        }
    }

    /// <inheritdoc cref="SetWindowText(Windows.Win32.Foundation.HWND, Windows.Win32.Foundation.PCWSTR)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe Windows.Win32.Foundation.BOOL SetWindowText(Windows.Win32.Foundation.HWND hWnd, string lpString)
    {
        // The new window text is pinned for the duration of the call. A null lpString reaches the
        // native side as a null pointer.
        fixed (char* pcwstr_lpString = lpString)
        {
            Windows.Win32.Foundation.BOOL __result = SetWindowText(hWnd, (Windows.Win32.Foundation.PCWSTR)pcwstr_lpString);
            return __result;
        }
    }

    /// <inheritdoc cref="GetClientRect(Windows.Win32.Foundation.HWND, Windows.Win32.Foundation.RECT*)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe Windows.Win32.Foundation.BOOL GetClientRect(Windows.Win32.Foundation.HWND hWnd, out Windows.Win32.Foundation.RECT lpRect)
    {
        // Taking the address of the out parameter pins the caller's RECT storage, so the native
        // call writes the client rectangle straight into the caller's variable. Nothing here
        // clears it first, so after a zero result it holds whatever the native side left in that
        // storage.
        fixed (Windows.Win32.Foundation.RECT* __local_lpRect = &lpRect)
        {
            // The BOOL result is returned unchanged, and the caller must test it before trusting
            // lpRect.
            Windows.Win32.Foundation.BOOL __result = GetClientRect(hWnd, __local_lpRect);
            return __result;
        }
    }

    /// <inheritdoc cref="GetWindowRect(Windows.Win32.Foundation.HWND, Windows.Win32.Foundation.RECT*)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe Windows.Win32.Foundation.BOOL GetWindowRect(Windows.Win32.Foundation.HWND hWnd, out Windows.Win32.Foundation.RECT lpRect)
    {
        // Pins the caller's RECT in the same way as GetClientRect, so the window rectangle is
        // written into the caller's variable with no intermediate copy.
        fixed (Windows.Win32.Foundation.RECT* __local_lpRect = &lpRect)
        {
            Windows.Win32.Foundation.BOOL __result = GetWindowRect(hWnd, __local_lpRect);
            return __result;
        }
    }

    /// <inheritdoc cref="AdjustWindowRect(Windows.Win32.Foundation.RECT*, Windows.Win32.UI.WindowsAndMessaging.WINDOW_STYLE, Windows.Win32.Foundation.BOOL)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe Windows.Win32.Foundation.BOOL AdjustWindowRect(ref Windows.Win32.Foundation.RECT lpRect, Windows.Win32.UI.WindowsAndMessaging.WINDOW_STYLE dwStyle, Windows.Win32.Foundation.BOOL bMenu)
    {
        // The parameter is ref rather than out because the native call reads the rectangle the
        // caller supplies and writes the adjusted rectangle back into the same variable. The
        // caller therefore has to fill lpRect before calling.
        fixed (Windows.Win32.Foundation.RECT* __local_lpRect = &lpRect)
        {
            Windows.Win32.Foundation.BOOL __result = AdjustWindowRect(__local_lpRect, dwStyle, bMenu);
            return __result;
        }
    }

    /// <inheritdoc cref="AdjustWindowRectEx(Windows.Win32.Foundation.RECT*, Windows.Win32.UI.WindowsAndMessaging.WINDOW_STYLE, Windows.Win32.Foundation.BOOL, Windows.Win32.UI.WindowsAndMessaging.WINDOW_EX_STYLE)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe Windows.Win32.Foundation.BOOL AdjustWindowRectEx(ref Windows.Win32.Foundation.RECT lpRect, Windows.Win32.UI.WindowsAndMessaging.WINDOW_STYLE dwStyle, Windows.Win32.Foundation.BOOL bMenu, Windows.Win32.UI.WindowsAndMessaging.WINDOW_EX_STYLE dwExStyle)
    {
        // Same in-place pattern as AdjustWindowRect. The extended style is passed through
        // untouched as a fourth argument.
        fixed (Windows.Win32.Foundation.RECT* __local_lpRect = &lpRect)
        {
            // The adjustment lands in the caller's RECT through the pinned pointer, so the
            // returned BOOL is the only separate output.
            Windows.Win32.Foundation.BOOL __result = AdjustWindowRectEx(__local_lpRect, dwStyle, bMenu, dwExStyle);
            return __result;
        }
    }

    /// <inheritdoc cref="MessageBox(Windows.Win32.Foundation.HWND, Windows.Win32.Foundation.PCWSTR, Windows.Win32.Foundation.PCWSTR, Windows.Win32.UI.WindowsAndMessaging.MESSAGEBOX_STYLE)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe Windows.Win32.UI.WindowsAndMessaging.MESSAGEBOX_RESULT MessageBox(Windows.Win32.Foundation.HWND hWnd, string lpText, string lpCaption, Windows.Win32.UI.WindowsAndMessaging.MESSAGEBOX_STYLE uType)
    {
        // Both strings stay pinned for the whole call. The pin order (caption first) differs from
        // the argument order (text first), but only the argument order at the call matters. A null
        // text or caption reaches the native call as a null pointer.
        fixed (char* pcwstr_lpCaption = lpCaption)
        fixed (char* pcwstr_lpText = lpText)
        {
            // The MESSAGEBOX_RESULT returned by the native call is handed back as is, with no
            // mapping.
            Windows.Win32.UI.WindowsAndMessaging.MESSAGEBOX_RESULT __result = MessageBox(hWnd, (Windows.Win32.Foundation.PCWSTR)pcwstr_lpText, (Windows.Win32.Foundation.PCWSTR)pcwstr_lpCaption, uType);
            return __result;
        }
    }

    /// <inheritdoc cref="MessageBoxEx(Windows.Win32.Foundation.HWND, Windows.Win32.Foundation.PCWSTR, Windows.Win32.Foundation.PCWSTR, Windows.Win32.UI.WindowsAndMessaging.MESSAGEBOX_STYLE, ushort)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe Windows.Win32.UI.WindowsAndMessaging.MESSAGEBOX_RESULT MessageBoxEx(Windows.Win32.Foundation.HWND hWnd, string lpText, string lpCaption, Windows.Win32.UI.WindowsAndMessaging.MESSAGEBOX_STYLE uType, ushort wLanguageId)
    {
        // Pins the two strings in the same way as MessageBox. wLanguageId is a plain ushort and
        // goes through unchanged.
        fixed (char* pcwstr_lpCaption = lpCaption)
        fixed (char* pcwstr_lpText = lpText)
        {
            Windows.Win32.UI.WindowsAndMessaging.MESSAGEBOX_RESULT __result = MessageBoxEx(hWnd, (Windows.Win32.Foundation.PCWSTR)pcwstr_lpText, (Windows.Win32.Foundation.PCWSTR)pcwstr_lpCaption, uType, wLanguageId);
            return __result;
        }
    }

    /// <inheritdoc cref="SetCursor(Windows.Win32.UI.WindowsAndMessaging.HCURSOR)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static DestroyCursorSafeHandle SetCursor(global::System.Runtime.InteropServices.SafeHandle hCursor)
    {
        // Reference-count flag for hCursor, used in the same way as in the other SafeHandle
        // overloads here so that the finally block stays balanced.
        bool hCursorAddedRef = false;
        try
        {
            Windows.Win32.UI.WindowsAndMessaging.HCURSOR __local_hCursor;
            // A null hCursor becomes a zero HCURSOR and is not rejected.
            if (hCursor is not null)
            {
                // Holding a reference on hCursor stops the cursor handle from being destroyed by
                // another thread while it is being installed.
                hCursor.DangerousAddRef(ref hCursorAddedRef);
                __local_hCursor = (Windows.Win32.UI.WindowsAndMessaging.HCURSOR)hCursor.DangerousGetHandle();
            }
            else
            {
                __local_hCursor = (Windows.Win32.UI.WindowsAndMessaging.HCURSOR)global::System.IntPtr.Zero;
            }

            Windows.Win32.UI.WindowsAndMessaging.HCURSOR __result = SetCursor(__local_hCursor);
            // The value returned is the cursor that was active before. It is wrapped in a new
            // DestroyCursorSafeHandle with true as the second constructor argument, even when it
            // is zero.
            return new DestroyCursorSafeHandle((nint)(__result.Value), true);
        }
        finally
        {
            if (hCursorAddedRef)
                hCursor.DangerousRelease();
        }
    }

    /// <inheritdoc cref="GetCursorPos(System.Drawing.Point*)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe Windows.Win32.Foundation.BOOL GetCursorPos(out global::System.Drawing.Point lpPoint)
    {
        // The native signature takes System.Drawing.Point* directly, so the caller's Point is
        // pinned and filled in place with no conversion step.
        fixed (global::System.Drawing.Point* __local_lpPoint = &lpPoint)
        {
            Windows.Win32.Foundation.BOOL __result = GetCursorPos(__local_lpPoint);
            return __result;
        }
    }

    /// <inheritdoc cref="GetPhysicalCursorPos(System.Drawing.Point*)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe Windows.Win32.Foundation.BOOL GetPhysicalCursorPos(out global::System.Drawing.Point lpPoint)
    {
        // Uses the same pinned-out-Point pattern as GetCursorPos. The coordinates are written into
        // the caller's variable.
        fixed (global::System.Drawing.Point* __local_lpPoint = &lpPoint)
        {
            Windows.Win32.Foundation.BOOL __result = GetPhysicalCursorPos(__local_lpPoint);
            return __result;
        }
    }

    /// <inheritdoc cref="GetClipCursor(Windows.Win32.Foundation.RECT*)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe Windows.Win32.Foundation.BOOL GetClipCursor(out Windows.Win32.Foundation.RECT lpRect)
    {
        // Pins the caller's RECT so the native call can write the clipping rectangle into it. The
        // returned BOOL tells whether the rectangle is meaningful.
        fixed (Windows.Win32.Foundation.RECT* __local_lpRect = &lpRect)
        {
            Windows.Win32.Foundation.BOOL __result = GetClipCursor(__local_lpRect);
            return __result;
        }
    }

    /// <inheritdoc cref="GetCursor" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static DestroyCursorSafeHandle GetCursor_SafeHandle()
    {
        // The _SafeHandle suffix is needed because this overload has the same empty parameter list
        // as the native GetCursor, and C# cannot overload on return type alone.
        Windows.Win32.UI.WindowsAndMessaging.HCURSOR __result = GetCursor();
        // The current cursor is wrapped with true as the second constructor argument. A zero
        // result still produces a wrapper object.
        return new DestroyCursorSafeHandle((nint)(__result.Value), true);
    }

    /// <inheritdoc cref="CreateCaret(Windows.Win32.Foundation.HWND, Windows.Win32.Graphics.Gdi.HBITMAP, int, int)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static Windows.Win32.Foundation.BOOL CreateCaret(Windows.Win32.Foundation.HWND hWnd, global::System.Runtime.InteropServices.SafeHandle hBitmap, int nWidth, int nHeight)
    {
        // Flag for the optional bitmap's added reference, so that a failed or skipped
        // DangerousAddRef leads to no release.
        bool hBitmapAddedRef = false;
        try
        {
            Windows.Win32.Graphics.Gdi.HBITMAP __local_hBitmap;
            // A null hBitmap is allowed and is passed as a zero HBITMAP.
            if (hBitmap is not null)
            {
                hBitmap.DangerousAddRef(ref hBitmapAddedRef);
                __local_hBitmap = (Windows.Win32.Graphics.Gdi.HBITMAP)hBitmap.DangerousGetHandle();
            }
            else
            {
                __local_hBitmap = (Windows.Win32.Graphics.Gdi.HBITMAP)global::System.IntPtr.Zero;
            }

            // nWidth and nHeight are forwarded without checks. The bitmap stays referenced until
            // the finally block runs after this call returns.
            Windows.Win32.Foundation.BOOL __result = CreateCaret(hWnd, __local_hBitmap, nWidth, nHeight);
            return __result;
        }
        finally
        {
            if (hBitmapAddedRef)
                hBitmap.DangerousRelease();
        }
    }

    /// <inheritdoc cref="GetCaretPos(System.Drawing.Point*)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe Windows.Win32.Foundation.BOOL GetCaretPos(out global::System.Drawing.Point lpPoint)
    {
        // Pins the out Point so the native call can store the caret position straight into the
        // caller's variable.
        fixed (global::System.Drawing.Point* __local_lpPoint = &lpPoint)
        {
            Windows.Win32.Foundation.BOOL __result = GetCaretPos(__local_lpPoint);
            return __result;
        }
    }

    /// <inheritdoc cref="LogicalToPhysicalPoint(Windows.Win32.Foundation.HWND, System.Drawing.Point*)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe Windows.Win32.Foundation.BOOL LogicalToPhysicalPoint(Windows.Win32.Foundation.HWND hWnd, ref global::System.Drawing.Point lpPoint)
    {
        // ref because the conversion is done in place: the native call reads the caller's logical
        // point and overwrites it with the physical one.
        fixed (global::System.Drawing.Point* __local_lpPoint = &lpPoint)
        {
            Windows.Win32.Foundation.BOOL __result = LogicalToPhysicalPoint(hWnd, __local_lpPoint);
            return __result;
        }
    }

    /// <inheritdoc cref="PhysicalToLogicalPoint(Windows.Win32.Foundation.HWND, System.Drawing.Point*)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe Windows.Win32.Foundation.BOOL PhysicalToLogicalPoint(Windows.Win32.Foundation.HWND hWnd, ref global::System.Drawing.Point lpPoint)
    {
        // The reverse of LogicalToPhysicalPoint. The pinned caller Point is read, then overwritten
        // with the logical coordinates.
        fixed (global::System.Drawing.Point* __local_lpPoint = &lpPoint)
        {
            Windows.Win32.Foundation.BOOL __result = PhysicalToLogicalPoint(hWnd, __local_lpPoint);
            return __result;
        }
    }

    /// <inheritdoc cref="GetProcessDefaultLayout(uint*)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe Windows.Win32.Foundation.BOOL GetProcessDefaultLayout(out uint pdwDefaultLayout)
    {
        // Pins the caller's uint so the native call can write the layout flags into it. The value
        // is meaningful only when the returned BOOL is nonzero.
        fixed (uint* __local_pdwDefaultLayout = &pdwDefaultLayout)
        {
            Windows.Win32.Foundation.BOOL __result = GetProcessDefaultLayout(__local_pdwDefaultLayout);
            return __result;
        }
    }

    /// <inheritdoc cref="FindWindow(Windows.Win32.Foundation.PCWSTR, Windows.Win32.Foundation.PCWSTR)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe Windows.Win32.Foundation.HWND FindWindow(string lpClassName, string lpWindowName)
    {
        // Both names are pinned for the search. A null class name or window name is passed as a
        // null pointer, so either one can be left out.
        fixed (char* pcwstr_lpWindowName = lpWindowName)
        fixed (char* pcwstr_lpClassName = lpClassName)
        {
            Windows.Win32.Foundation.HWND __result = FindWindow((Windows.Win32.Foundation.PCWSTR)pcwstr_lpClassName, (Windows.Win32.Foundation.PCWSTR)pcwstr_lpWindowName);
            return __result;
        }
    }

    /// <inheritdoc cref="FindWindowEx(Windows.Win32.Foundation.HWND, Windows.Win32.Foundation.HWND, Windows.Win32.Foundation.PCWSTR, Windows.Win32.Foundation.PCWSTR)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe Windows.Win32.Foundation.HWND FindWindowEx(Windows.Win32.Foundation.HWND hWndParent, Windows.Win32.Foundation.HWND hWndChildAfter, string lpszClass, string lpszWindow)
    {
        // Pins the two strings in the same way as FindWindow. The parent and child-after HWND
        // values are plain structs, so no reference counting is needed for them.
        fixed (char* pcwstr_lpszWindow = lpszWindow)
        fixed (char* pcwstr_lpszClass = lpszClass)
        {
            // The found window is returned as a raw HWND. It is not wrapped, because window
            // handles are not owned or closed by this code.
            Windows.Win32.Foundation.HWND __result = FindWindowEx(hWndParent, hWndChildAfter, (Windows.Win32.Foundation.PCWSTR)pcwstr_lpszClass, (Windows.Win32.Foundation.PCWSTR)pcwstr_lpszWindow);
            return __result;
        }
    }

    /// <inheritdoc cref="SetWindowsHook(int, Windows.Win32.UI.WindowsAndMessaging.HOOKPROC)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static UnhookWindowsHookExSafeHandle SetWindowsHook_SafeHandle(int nFilterType, Windows.Win32.UI.WindowsAndMessaging.HOOKPROC pfnFilterProc)
    {
        // The _SafeHandle suffix is needed because these parameters match the native
        // SetWindowsHook exactly, and C# cannot overload on return type alone.
        Windows.Win32.UI.WindowsAndMessaging.HHOOK __result = SetWindowsHook(nFilterType, pfnFilterProc);
        // The hook handle is wrapped in a new UnhookWindowsHookExSafeHandle with true as the
        // second constructor argument, even when it is zero.
        return new UnhookWindowsHookExSafeHandle((nint)(__result.Value), true);
    }

    /// <inheritdoc cref="SetWindowsHookEx(Windows.Win32.UI.WindowsAndMessaging.WINDOWS_HOOK_ID, Windows.Win32.UI.WindowsAndMessaging.HOOKPROC, Windows.Win32.Foundation.HINSTANCE, uint)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static UnhookWindowsHookExSafeHandle SetWindowsHookEx(Windows.Win32.UI.WindowsAndMessaging.WINDOWS_HOOK_ID idHook, Windows.Win32.UI.WindowsAndMessaging.HOOKPROC lpfn, global::System.Runtime.InteropServices.SafeHandle hmod, uint dwThreadId)
    {
        // Reference flag for the optional module handle hmod.
        bool hmodAddedRef = false;
        try
        {
            Windows.Win32.Foundation.HINSTANCE __local_hmod;
            // A null hmod becomes a zero HINSTANCE and is not rejected.
            if (hmod is not null)
            {
                hmod.DangerousAddRef(ref hmodAddedRef);
                __local_hmod = (Windows.Win32.Foundation.HINSTANCE)hmod.DangerousGetHandle();
            }
            else
            {
                __local_hmod = (Windows.Win32.Foundation.HINSTANCE)global::System.IntPtr.Zero;
            }

            // lpfn and dwThreadId are forwarded as given. The module handle stays referenced only
            // for the length of this call.
            Windows.Win32.UI.WindowsAndMessaging.HHOOK __result = SetWindowsHookEx(idHook, lpfn, __local_hmod, dwThreadId);
            // The returned hook is wrapped in a new UnhookWindowsHookExSafeHandle with true as the
            // second constructor argument. No test is made for a zero result.
            return new UnhookWindowsHookExSafeHandle((nint)(__result.Value), true);
        }
        finally
        {
            if (hmodAddedRef)
                hmod.DangerousRelease();
        }
    }

    /// <inheritdoc cref="CallNextHookEx(Windows.Win32.UI.WindowsAndMessaging.HHOOK, int, Windows.Win32.Foundation.WPARAM, Windows.Win32.Foundation.LPARAM)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static Windows.Win32.Foundation.LRESULT CallNextHookEx(global::System.Runtime.InteropServices.SafeHandle hhk, int nCode, Windows.Win32.Foundation.WPARAM wParam, Windows.Win32.Foundation.LPARAM lParam)
    {
        // hhk can be the UnhookWindowsHookExSafeHandle returned by SetWindowsHookEx. The added
        // reference keeps it from being released by another thread while the next hook is being
        // called.
        bool hhkAddedRef = false;
        try
        {
            Windows.Win32.UI.WindowsAndMessaging.HHOOK __local_hhk;
            // A null hhk is passed as a zero HHOOK instead of throwing.
            if (hhk is not null)
            {
                hhk.DangerousAddRef(ref hhkAddedRef);
                __local_hhk = (Windows.Win32.UI.WindowsAndMessaging.HHOOK)hhk.DangerousGetHandle();
            }
            else
            {
                __local_hhk = (Windows.Win32.UI.WindowsAndMessaging.HHOOK)global::System.IntPtr.Zero;
            }

            // nCode, wParam and lParam are passed through unchanged, and the LRESULT from the
            // chain is returned as is.
            Windows.Win32.Foundation.LRESULT __result = CallNextHookEx(__local_hhk, nCode, wParam, lParam);
            return __result;
        }
        finally
        {
            if (hhkAddedRef)
                hhk.DangerousRelease();
        }
    }

    /// <inheritdoc cref="CheckMenuRadioItem(Windows.Win32.UI.WindowsAndMessaging.HMENU, uint, uint, uint, uint)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static Windows.Win32.Foundation.BOOL CheckMenuRadioItem(global::System.Runtime.InteropServices.SafeHandle hmenu, uint first, uint last, uint check, uint flags)
    {
        // Reference flag for the menu handle. It stays false if the null check below throws.
        bool hmenuAddedRef = false;
        try
        {
            Windows.Win32.UI.WindowsAndMessaging.HMENU __local_hmenu;
            // Unlike the optional handles elsewhere in this class, a menu handle is required.
            if (hmenu is not null)
            {
                hmenu.DangerousAddRef(ref hmenuAddedRef);
                __local_hmenu = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hmenu.DangerousGetHandle();
            }
            else
            {
                // This throws inside the try. Because hmenuAddedRef is still false, the finally
                // block releases nothing.
                throw new global::System.ArgumentNullException(nameof(hmenu));
            }

            // first, last, check and flags go to the native call without any range checks here.
            Windows.Win32.Foundation.BOOL __result = CheckMenuRadioItem(__local_hmenu, first, last, check, flags);
            return __result;
        }
        finally
        {
            if (hmenuAddedRef)
                hmenu.DangerousRelease();
        }
    }

    /// <inheritdoc cref="LoadCursor(Windows.Win32.Foundation.HINSTANCE, Windows.Win32.Foundation.PCWSTR)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe DestroyCursorSafeHandle LoadCursor(global::System.Runtime.InteropServices.SafeHandle hInstance, string lpCursorName)
    {
        // Reference flag for the optional module handle hInstance.
        bool hInstanceAddedRef = false;
        try
        {
            // Pins the cursor name. A null name gives a null pointer.
            fixed (char* pcwstr_lpCursorName = lpCursorName)
            {
                Windows.Win32.Foundation.HINSTANCE __local_hInstance;
                if (hInstance is not null)
                {
                    hInstance.DangerousAddRef(ref hInstanceAddedRef);
                    __local_hInstance = (Windows.Win32.Foundation.HINSTANCE)hInstance.DangerousGetHandle();
                }
                else
                {
                    // A null hInstance becomes a zero HINSTANCE.
                    __local_hInstance = (Windows.Win32.Foundation.HINSTANCE)global::System.IntPtr.Zero;
                }

                Windows.Win32.UI.WindowsAndMessaging.HCURSOR __result = LoadCursor(__local_hInstance, (Windows.Win32.Foundation.PCWSTR)pcwstr_lpCursorName);
                // Unlike SetCursor, GetCursor_SafeHandle, LoadCursorFromFile and CreateCursor in
                // this class, this call wraps the result with false as the second constructor
                // argument.
                return new DestroyCursorSafeHandle((nint)(__result.Value), false);
            }
        }
        finally
        {
            if (hInstanceAddedRef)
                hInstance.DangerousRelease();
        }
    }

    /// <inheritdoc cref="LoadCursorFromFile(Windows.Win32.Foundation.PCWSTR)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe DestroyCursorSafeHandle LoadCursorFromFile(string lpFileName)
    {
        // The file name is pinned while the native call reads it. A null name is passed as a null
        // pointer.
        fixed (char* pcwstr_lpFileName = lpFileName)
        {
            Windows.Win32.UI.WindowsAndMessaging.HCURSOR __result = LoadCursorFromFile((Windows.Win32.Foundation.PCWSTR)pcwstr_lpFileName);
            // Wraps the loaded cursor with true as the second constructor argument, whether or not
            // loading succeeded.
            return new DestroyCursorSafeHandle((nint)(__result.Value), true);
        }
    }

    /// <inheritdoc cref="CreateCursor(Windows.Win32.Foundation.HINSTANCE, int, int, int, int, void*, void*)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe DestroyCursorSafeHandle CreateCursor(global::System.Runtime.InteropServices.SafeHandle hInst, int xHotSpot, int yHotSpot, int nWidth, int nHeight, void* pvANDPlane, void* pvXORPlane)
    {
        // Reference flag for hInst, so the finally block releases only a reference that was
        // actually taken.
        bool hInstAddedRef = false;
        try
        {
            Windows.Win32.Foundation.HINSTANCE __local_hInst;
            if (hInst is not null)
            {
                hInst.DangerousAddRef(ref hInstAddedRef);
                __local_hInst = (Windows.Win32.Foundation.HINSTANCE)hInst.DangerousGetHandle();
            }
            else
            {
                __local_hInst = (Windows.Win32.Foundation.HINSTANCE)global::System.IntPtr.Zero;
            }

            // pvANDPlane and pvXORPlane are raw pointers from the caller and are forwarded without
            // pinning, so the caller must keep that memory fixed and alive for the whole call.
            Windows.Win32.UI.WindowsAndMessaging.HCURSOR __result = CreateCursor(__local_hInst, xHotSpot, yHotSpot, nWidth, nHeight, pvANDPlane, pvXORPlane);
            // The new cursor is wrapped with true as the second constructor argument, and a zero
            // result still produces a wrapper.
            return new DestroyCursorSafeHandle((nint)(__result.Value), true);
        }
        finally
        {
            if (hInstAddedRef)
                hInst.DangerousRelease();
        }
    }

    /// <inheritdoc cref="SetSystemCursor(Windows.Win32.UI.WindowsAndMessaging.HCURSOR, Windows.Win32.UI.WindowsAndMessaging.SYSTEM_CURSOR_ID)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static Windows.Win32.Foundation.BOOL SetSystemCursor(global::System.Runtime.InteropServices.SafeHandle hcur, Windows.Win32.UI.WindowsAndMessaging.SYSTEM_CURSOR_ID id)
    {
        // Reference flag for hcur. The finally block uses it to release only after a successful
        // DangerousAddRef.
        bool hcurAddedRef = false;
        try
        {
            Windows.Win32.UI.WindowsAndMessaging.HCURSOR __local_hcur;
            if (hcur is not null)
            {
                hcur.DangerousAddRef(ref hcurAddedRef);
                __local_hcur = (Windows.Win32.UI.WindowsAndMessaging.HCURSOR)hcur.DangerousGetHandle();
            }
            else
            {
                // A null hcur is rejected inside the try before any native call. The finally block
                // then sees a false flag.
                throw new global::System.ArgumentNullException(nameof(hcur));
            }

            // id is forwarded unchanged. hcur stays referenced until the native call returns.
            Windows.Win32.Foundation.BOOL __result = SetSystemCursor(__local_hcur, id);
            return __result;
        }
        finally
        {
            if (hcurAddedRef)
                hcur.DangerousRelease();
        }
    }

    /// <inheritdoc cref="LoadIcon(Windows.Win32.Foundation.HINSTANCE, Windows.Win32.Foundation.PCWSTR)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe DestroyIconSafeHandle LoadIcon(global::System.Runtime.InteropServices.SafeHandle hInstance, string lpIconName)
    {
        // Reference flag for the optional module handle passed to LoadIcon.
        bool hInstanceAddedRef = false;
        try
        {
            // Pins the icon name. A null name reaches the native call as a null pointer.
            fixed (char* pcwstr_lpIconName = lpIconName)
            {
                Windows.Win32.Foundation.HINSTANCE __local_hInstance;
                if (hInstance is not null)
                {
                    hInstance.DangerousAddRef(ref hInstanceAddedRef);
                    __local_hInstance = (Windows.Win32.Foundation.HINSTANCE)hInstance.DangerousGetHandle();
                }
                else
                {
                    // A null hInstance is passed as a zero HINSTANCE.
                    __local_hInstance = (Windows.Win32.Foundation.HINSTANCE)global::System.IntPtr.Zero;
                }

                Windows.Win32.UI.WindowsAndMessaging.HICON __result = LoadIcon(__local_hInstance, (Windows.Win32.Foundation.PCWSTR)pcwstr_lpIconName);
                // Unlike LoadCursor, the loaded icon is wrapped with true as the second
                // constructor argument.
                return new DestroyIconSafeHandle((nint)(__result.Value), true);
            }
        }
        finally
        {
            if (hInstanceAddedRef)
                hInstance.DangerousRelease();
        }
    }

    /// <inheritdoc cref="PrivateExtractIcons(Windows.Win32.Foundation.PCWSTR, int, int, int, Windows.Win32.UI.WindowsAndMessaging.HICON*, uint*, uint, uint)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe uint PrivateExtractIcons(string szFileName, int nIconIndex, int cxIcon, int cyIcon, out DestroyIconSafeHandle phicon, uint* piconid, uint nIcons, uint flags)
    {
        // Pins the file name for the extraction call. A null name becomes a null pointer.
        fixed (char* pcwstr_szFileName = szFileName)
        {
            // A single HICON local receives the native output through its address. Its value is
            // then wrapped and handed to the caller through phicon.
            Windows.Win32.UI.WindowsAndMessaging.HICON __phicon_native;
            // piconid is a raw caller pointer and is forwarded without pinning. nIcons and flags
            // go through unchanged.
            uint __result = PrivateExtractIcons((Windows.Win32.Foundation.PCWSTR)pcwstr_szFileName, nIconIndex, cxIcon, cyIcon, &__phicon_native, piconid, nIcons, flags);
            // phicon is assigned after the call whatever the returned count is, so the caller gets
            // a wrapper object even when the count is 0.
            phicon = new DestroyIconSafeHandle((nint)(__phicon_native.Value), true);
            return __result;
        }
    }

    /// <inheritdoc cref="CreateIcon(Windows.Win32.Foundation.HINSTANCE, int, int, byte, byte, byte*, byte*)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe DestroyIconSafeHandle CreateIcon(global::System.Runtime.InteropServices.SafeHandle hInstance, int nWidth, int nHeight, byte cPlanes, byte cBitsPixel, byte* lpbANDbits, byte* lpbXORbits)
    {
        // Reference flag for the optional hInstance used by CreateIcon.
        bool hInstanceAddedRef = false;
        try
        {
            Windows.Win32.Foundation.HINSTANCE __local_hInstance;
            if (hInstance is not null)
            {
                hInstance.DangerousAddRef(ref hInstanceAddedRef);
                __local_hInstance = (Windows.Win32.Foundation.HINSTANCE)hInstance.DangerousGetHandle();
            }
            else
            {
                // A null hInstance is passed as a zero HINSTANCE.
                __local_hInstance = (Windows.Win32.Foundation.HINSTANCE)global::System.IntPtr.Zero;
            }

            // lpbANDbits and lpbXORbits are raw caller pointers and are passed unpinned. Their
            // memory must stay valid for the whole call.
            Windows.Win32.UI.WindowsAndMessaging.HICON __result = CreateIcon(__local_hInstance, nWidth, nHeight, cPlanes, cBitsPixel, lpbANDbits, lpbXORbits);
            // The created icon is wrapped with true as the second constructor argument, and a zero
            // result is not filtered out.
            return new DestroyIconSafeHandle((nint)(__result.Value), true);
        }
        finally
        {
            if (hInstanceAddedRef)
                hInstance.DangerousRelease();
        }
    }

    /// <inheritdoc cref="LookupIconIdFromDirectory(byte*, Windows.Win32.Foundation.BOOL)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe int LookupIconIdFromDirectory(in byte presbits, Windows.Win32.Foundation.BOOL fIcon)
    {
        // The native call receives only an address. The in reference should therefore be the first
        // element of a buffer that holds the whole directory, for example by passing in bytes[0],
        // not a lone byte.
        fixed (byte* __local_presbits = &presbits)
        {
            int __result = LookupIconIdFromDirectory(__local_presbits, fIcon);
            return __result;
        }
    }

    /// <inheritdoc cref="LookupIconIdFromDirectoryEx(byte*, Windows.Win32.Foundation.BOOL, int, int, Windows.Win32.UI.WindowsAndMessaging.IMAGE_FLAGS)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe int LookupIconIdFromDirectoryEx(in byte presbits, Windows.Win32.Foundation.BOOL fIcon, int cxDesired, int cyDesired, Windows.Win32.UI.WindowsAndMessaging.IMAGE_FLAGS Flags)
    {
        // Pins the first byte in the same way as LookupIconIdFromDirectory. The desired size and
        // Flags are passed through unchanged.
        fixed (byte* __local_presbits = &presbits)
        {
            int __result = LookupIconIdFromDirectoryEx(__local_presbits, fIcon, cxDesired, cyDesired, Flags);
            return __result;
        }
    }

    /// <inheritdoc cref="CreateIconFromResource(byte*, uint, Windows.Win32.Foundation.BOOL, uint)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe DestroyIconSafeHandle CreateIconFromResource_SafeHandle(byte* presbits, uint dwResSize, Windows.Win32.Foundation.BOOL fIcon, uint dwVer)
    {
        // The _SafeHandle suffix is needed because these parameters match the native
        // CreateIconFromResource exactly. presbits is forwarded as a raw pointer without pinning.
        Windows.Win32.UI.WindowsAndMessaging.HICON __result = CreateIconFromResource(presbits, dwResSize, fIcon, dwVer);
        // The icon is wrapped with true as the second constructor argument, even when the result
        // is zero.
        return new DestroyIconSafeHandle((nint)(__result.Value), true);
    }

    /// <inheritdoc cref="CreateIconFromResourceEx(byte*, uint, Windows.Win32.Foundation.BOOL, uint, int, int, Windows.Win32.UI.WindowsAndMessaging.IMAGE_FLAGS)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe DestroyIconSafeHandle CreateIconFromResourceEx_SafeHandle(byte* presbits, uint dwResSize, Windows.Win32.Foundation.BOOL fIcon, uint dwVer, int cxDesired, int cyDesired, Windows.Win32.UI.WindowsAndMessaging.IMAGE_FLAGS Flags)
    {
        // Same as CreateIconFromResource_SafeHandle, but the desired size and Flags are also
        // forwarded.
        Windows.Win32.UI.WindowsAndMessaging.HICON __result = CreateIconFromResourceEx(presbits, dwResSize, fIcon, dwVer, cxDesired, cyDesired, Flags);
        // The result is wrapped in the same way, and a zero handle still yields a wrapper object.
        return new DestroyIconSafeHandle((nint)(__result.Value), true);
    }

    /// <inheritdoc cref="LoadImage(Windows.Win32.Foundation.HINSTANCE, Windows.Win32.Foundation.PCWSTR, Windows.Win32.UI.WindowsAndMessaging.GDI_IMAGE_TYPE, int, int, Windows.Win32.UI.WindowsAndMessaging.IMAGE_FLAGS)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe Microsoft.Win32.SafeHandles.SafeFileHandle LoadImage(global::System.Runtime.InteropServices.SafeHandle hInst, string name, Windows.Win32.UI.WindowsAndMessaging.GDI_IMAGE_TYPE type, int cx, int cy, Windows.Win32.UI.WindowsAndMessaging.IMAGE_FLAGS fuLoad)
    {
        // Reference flag for the optional module handle used by LoadImage.
        bool hInstAddedRef = false;
        try
        {
            // Pins the image name. A null name is passed on as a null pointer.
            fixed (char* pcwstr_name = name)
            {
                Windows.Win32.Foundation.HINSTANCE __local_hInst;
                if (hInst is not null)
                {
                    hInst.DangerousAddRef(ref hInstAddedRef);
                    __local_hInst = (Windows.Win32.Foundation.HINSTANCE)hInst.DangerousGetHandle();
                }
                else
                {
                    // A null hInst is passed as a zero HINSTANCE.
                    __local_hInst = (Windows.Win32.Foundation.HINSTANCE)global::System.IntPtr.Zero;
                }

                Windows.Win32.Foundation.HANDLE __result = LoadImage(__local_hInst, (Windows.Win32.Foundation.PCWSTR)pcwstr_name, type, cx, cy, fuLoad);
                // The native call returns a general HANDLE whatever the image type is. It is
                // wrapped in a new SafeFileHandle with ownsHandle set to true.
                return new Microsoft.Win32.SafeHandles.SafeFileHandle((nint)(__result.Value), true);
            }
        }
        finally
        {
            if (hInstAddedRef)
                hInst.DangerousRelease();
        }
    }

    /// <inheritdoc cref="CopyImage(Windows.Win32.Foundation.HANDLE, Windows.Win32.UI.WindowsAndMessaging.GDI_IMAGE_TYPE, int, int, Windows.Win32.UI.WindowsAndMessaging.IMAGE_FLAGS)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static Microsoft.Win32.SafeHandles.SafeFileHandle CopyImage(global::System.Runtime.InteropServices.SafeHandle h, Windows.Win32.UI.WindowsAndMessaging.GDI_IMAGE_TYPE type, int cx, int cy, Windows.Win32.UI.WindowsAndMessaging.IMAGE_FLAGS flags)
    {
        // Reference flag for the source image handle.
        bool hAddedRef = false;
        try
        {
            Windows.Win32.Foundation.HANDLE __local_h;
            if (h is not null)
            {
                h.DangerousAddRef(ref hAddedRef);
                __local_h = (Windows.Win32.Foundation.HANDLE)h.DangerousGetHandle();
            }
            else
            {
                // A null source handle is rejected before any native call. With the flag still
                // false, the finally block releases nothing.
                throw new global::System.ArgumentNullException(nameof(h));
            }

            Windows.Win32.Foundation.HANDLE __result = CopyImage(__local_h, type, cx, cy, flags);
            // The copy is wrapped in a new SafeFileHandle with ownsHandle set to true. The source
            // handle h keeps its own lifetime and is only unreferenced in the finally block.
            return new Microsoft.Win32.SafeHandles.SafeFileHandle((nint)(__result.Value), true);
        }
        finally
        {
            if (hAddedRef)
                h.DangerousRelease();
        }
    }

    /// <inheritdoc cref="DrawIconEx(Windows.Win32.Graphics.Gdi.HDC, int, int, Windows.Win32.UI.WindowsAndMessaging.HICON, int, int, uint, Windows.Win32.Graphics.Gdi.HBRUSH, Windows.Win32.UI.WindowsAndMessaging.DI_FLAGS)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static Windows.Win32.Foundation.BOOL DrawIconEx(Windows.Win32.Graphics.Gdi.HDC hdc, int xLeft, int yTop, global::System.Runtime.InteropServices.SafeHandle hIcon, int cxWidth, int cyWidth, uint istepIfAniCur, global::System.Runtime.InteropServices.SafeHandle hbrFlickerFreeDraw, Windows.Win32.UI.WindowsAndMessaging.DI_FLAGS diFlags)
    {
        // Two separate flags track the two handles, so each one is released only if its own
        // DangerousAddRef succeeded.
        bool hIconAddedRef = false;
        bool hbrFlickerFreeDrawAddedRef = false;
        try
        {
            Windows.Win32.UI.WindowsAndMessaging.HICON __local_hIcon;
            // The icon is required and is checked first.
            if (hIcon is not null)
            {
                hIcon.DangerousAddRef(ref hIconAddedRef);
                __local_hIcon = (Windows.Win32.UI.WindowsAndMessaging.HICON)hIcon.DangerousGetHandle();
            }
            else
            {
                // If hIcon is null, this throws before the brush is touched, so neither flag is
                // set and the finally block releases nothing.
                throw new global::System.ArgumentNullException(nameof(hIcon));
            }

            Windows.Win32.Graphics.Gdi.HBRUSH __local_hbrFlickerFreeDraw;
            // The flicker-free brush is optional, and a null value becomes a zero HBRUSH.
            if (hbrFlickerFreeDraw is not null)
            {
                // If this DangerousAddRef throws, hIconAddedRef is already true, so the finally
                // block still releases the icon's reference.
                hbrFlickerFreeDraw.DangerousAddRef(ref hbrFlickerFreeDrawAddedRef);
                __local_hbrFlickerFreeDraw = (Windows.Win32.Graphics.Gdi.HBRUSH)hbrFlickerFreeDraw.DangerousGetHandle();
            }
            else
            {
                __local_hbrFlickerFreeDraw = (Windows.Win32.Graphics.Gdi.HBRUSH)global::System.IntPtr.Zero;
            }

            // Both handles stay referenced for the drawing call. hdc is a plain struct and is
            // passed directly.
            Windows.Win32.Foundation.BOOL __result = DrawIconEx(hdc, xLeft, yTop, __local_hIcon, cxWidth, cyWidth, istepIfAniCur, __local_hbrFlickerFreeDraw, diFlags);
            return __result;
        }
        finally
        {
            // The two releases are independent checks, so a reference taken on one handle is
            // dropped even when the other handle never got one.
            if (hIconAddedRef)
                hIcon.DangerousRelease();
            if (hbrFlickerFreeDrawAddedRef)
                hbrFlickerFreeDraw.DangerousRelease();
        }
    }

    /// <inheritdoc cref="CreateIconIndirect(Windows.Win32.UI.WindowsAndMessaging.ICONINFO*)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe DestroyIconSafeHandle CreateIconIndirect(in Windows.Win32.UI.WindowsAndMessaging.ICONINFO piconinfo)
    {
        // in pins the caller's ICONINFO read-only, and the native call receives its address.
        fixed (Windows.Win32.UI.WindowsAndMessaging.ICONINFO* __local_piconinfo = &piconinfo)
        {
            Windows.Win32.UI.WindowsAndMessaging.HICON __result = CreateIconIndirect(__local_piconinfo);
            // The new icon is wrapped with true as the second constructor argument, with no check
            // for zero.
            return new DestroyIconSafeHandle((nint)(__result.Value), true);
        }
    }

    /// <inheritdoc cref="CopyIcon(Windows.Win32.UI.WindowsAndMessaging.HICON)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static DestroyIconSafeHandle CopyIcon(global::System.Runtime.InteropServices.SafeHandle hIcon)
    {
        // Reference flag for the icon being copied.
        bool hIconAddedRef = false;
        try
        {
            Windows.Win32.UI.WindowsAndMessaging.HICON __local_hIcon;
            if (hIcon is not null)
            {
                hIcon.DangerousAddRef(ref hIconAddedRef);
                __local_hIcon = (Windows.Win32.UI.WindowsAndMessaging.HICON)hIcon.DangerousGetHandle();
            }
            else
            {
                // A null hIcon throws inside the try, and no release follows because the flag is
                // still false.
                throw new global::System.ArgumentNullException(nameof(hIcon));
            }

            Windows.Win32.UI.WindowsAndMessaging.HICON __result = CopyIcon(__local_hIcon);
            // The copy gets its own DestroyIconSafeHandle with true as the second constructor
            // argument, separate from hIcon.
            return new DestroyIconSafeHandle((nint)(__result.Value), true);
        }
        finally
        {
            if (hIconAddedRef)
                hIcon.DangerousRelease();
        }
    }

    /// <inheritdoc cref="GetIconInfo(Windows.Win32.UI.WindowsAndMessaging.HICON, Windows.Win32.UI.WindowsAndMessaging.ICONINFO*)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe Windows.Win32.Foundation.BOOL GetIconInfo(global::System.Runtime.InteropServices.SafeHandle hIcon, out Windows.Win32.UI.WindowsAndMessaging.ICONINFO piconinfo)
    {
        // Reference flag for hIcon. The out struct is pinned before the handle is referenced.
        bool hIconAddedRef = false;
        try
        {
            // Pins the caller's ICONINFO so the native call fills it in place.
            fixed (Windows.Win32.UI.WindowsAndMessaging.ICONINFO* __local_piconinfo = &piconinfo)
            {
                Windows.Win32.UI.WindowsAndMessaging.HICON __local_hIcon;
                if (hIcon is not null)
                {
                    hIcon.DangerousAddRef(ref hIconAddedRef);
                    __local_hIcon = (Windows.Win32.UI.WindowsAndMessaging.HICON)hIcon.DangerousGetHandle();
                }
                else
                {
                    // Throwing here leaves the fixed block and runs the finally block with the
                    // flag false.
                    throw new global::System.ArgumentNullException(nameof(hIcon));
                }

                // The returned BOOL is passed on as is. ICONINFO is filled in place in the
                // caller's variable.
                Windows.Win32.Foundation.BOOL __result = GetIconInfo(__local_hIcon, __local_piconinfo);
                return __result;
            }
        }
        finally
        {
            if (hIconAddedRef)
                hIcon.DangerousRelease();
        }
    }

    /// <inheritdoc cref="GetIconInfoEx(Windows.Win32.UI.WindowsAndMessaging.HICON, Windows.Win32.UI.WindowsAndMessaging.ICONINFOEXW*)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe Windows.Win32.Foundation.BOOL GetIconInfoEx(global::System.Runtime.InteropServices.SafeHandle hicon, ref Windows.Win32.UI.WindowsAndMessaging.ICONINFOEXW piconinfo)
    {
        // Reference flag for hicon, checked in the finally block.
        bool hiconAddedRef = false;
        try
        {
            // ref rather than out, so whatever the caller already put into the ICONINFOEXW reaches
            // the native call through the pinned pointer before it is filled.
            fixed (Windows.Win32.UI.WindowsAndMessaging.ICONINFOEXW* __local_piconinfo = &piconinfo)
            {
                Windows.Win32.UI.WindowsAndMessaging.HICON __local_hicon;
                if (hicon is not null)
                {
                    hicon.DangerousAddRef(ref hiconAddedRef);
                    __local_hicon = (Windows.Win32.UI.WindowsAndMessaging.HICON)hicon.DangerousGetHandle();
                }
                else
                {
                    // A null hicon is rejected before the native call. The pinned struct is left
                    // unchanged.
                    throw new global::System.ArgumentNullException(nameof(hicon));
                }

                // The native call writes its results into the caller's ICONINFOEXW. Only the BOOL
                // comes back as the return value.
                Windows.Win32.Foundation.BOOL __result = GetIconInfoEx(__local_hicon, __local_piconinfo);
                return __result;
            }
        }
        finally
        {
            if (hiconAddedRef)
                hicon.DangerousRelease();
        }
    }

    /// <inheritdoc cref="IsDialogMessage(Windows.Win32.Foundation.HWND, Windows.Win32.UI.WindowsAndMessaging.MSG*)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe Windows.Win32.Foundation.BOOL IsDialogMessage(Windows.Win32.Foundation.HWND hDlg, in Windows.Win32.UI.WindowsAndMessaging.MSG lpMsg)
    {
        // in pins the caller's MSG read-only, so the native call can inspect the message without a
        // copy being made here.
        fixed (Windows.Win32.UI.WindowsAndMessaging.MSG* __local_lpMsg = &lpMsg)
        {
            Windows.Win32.Foundation.BOOL __result = IsDialogMessage(hDlg, __local_lpMsg);
            return __result;
        }
    }

    /// <inheritdoc cref="MapDialogRect(Windows.Win32.Foundation.HWND, Windows.Win32.Foundation.RECT*)" />
    [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe Windows.Win32.Foundation.BOOL MapDialogRect(Windows.Win32.Foundation.HWND hDlg, ref Windows.Win32.Foundation.RECT lpRect)
    {
        // ref because the conversion is done in place: the caller's rectangle is read and
        // overwritten with the converted values through the pinned pointer.
        fixed (Windows.Win32.Foundation.RECT* __local_lpRect = &lpRect)
        {
            // hDlg is a plain HWND and needs no reference counting. The BOOL result is returned
            // unchanged.
            Windows.Win32.Foundation.BOOL __result = MapDialogRect(hDlg, __local_lpRect);
            return __result;
        }
    }
}
