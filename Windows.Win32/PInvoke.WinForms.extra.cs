/*
 * Adds overloads to the partial `Api` class that accept managed arguments and forward them to
 * pointer-based or raw-handle forms of the same Win32 calls declared elsewhere in the class.
 * Arguments passed by `ref`, `in` or `out`, and strings, are pinned with `fixed` so their
 * addresses stay valid for the native call. `SafeHandle` arguments get their reference count
 * raised with `DangerousAddRef`, their raw value unwrapped, and the count released in `finally`.
 * Depending on the method, a null handle either throws `ArgumentNullException` or is sent as a
 * zero handle. Some results are wrapped in `SafeHandle` types: with ownership when a call creates
 * or loads something, and without ownership when it only reports an existing handle.
 */
using Windows.Win32.Foundation;
using Windows.Win32.UI.Accessibility;
using Windows.Win32.UI.Controls;
using Windows.Win32.UI.Input;
using Windows.Win32.UI.WindowsAndMessaging;

namespace Windows.Win32;

public static unsafe partial class Api
{
    /// <summary>
    /// `OverloadResolutionPriority(1)` makes the compiler prefer this overload over same-named ones
    /// of lower priority when both apply. Pinning `param0` passes the caller's own storage, so
    /// anything the native call writes into the struct is seen by the caller without a copy back.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static BOOL IMPQueryIMEA(ref Windows.Win32.System.WindowsProgramming.IMEPROA param0)
    {
        fixed (Windows.Win32.System.WindowsProgramming.IMEPROA* pparam0 = &param0)
        {
            return IMPQueryIMEA(pparam0);
        }
    }

    /// <summary>
    /// Same shape as the ANSI overload above, using the wide-character struct; the pinned address
    /// is valid only inside the `fixed` block.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static BOOL IMPQueryIMEW(ref Windows.Win32.System.WindowsProgramming.IMEPROW param0)
    {
        fixed (Windows.Win32.System.WindowsProgramming.IMEPROW* pparam0 = &param0)
        {
            return IMPQueryIMEW(pparam0);
        }
    }

    /// <summary>
    /// The window handle is a plain value and passes straight through; only the struct reference
    /// needs pinning.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static BOOL IMPSetIMEA(Windows.Win32.Foundation.HWND param0, ref Windows.Win32.System.WindowsProgramming.IMEPROA param1)
    {
        fixed (Windows.Win32.System.WindowsProgramming.IMEPROA* pparam1 = &param1)
        {
            return IMPSetIMEA(param0, pparam1);
        }
    }

    /// <summary>
    /// Wide-character form of the previous method; the call works on the caller's struct in place
    /// through the pinned pointer.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static BOOL IMPSetIMEW(Windows.Win32.Foundation.HWND param0, ref Windows.Win32.System.WindowsProgramming.IMEPROW param1)
    {
        fixed (Windows.Win32.System.WindowsProgramming.IMEPROW* pparam1 = &param1)
        {
            return IMPSetIMEW(param0, pparam1);
        }
    }

    /// <summary>
    /// The raw device handle is cast to `nint` and wrapped with `ownsHandle` set to true, so the
    /// returned wrapper takes responsibility for freeing the device when it is disposed or
    /// finalized.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static DestroySyntheticPointerDeviceSafeHandle CreateSyntheticPointerDevice_SafeHandle(Windows.Win32.UI.WindowsAndMessaging.POINTER_INPUT_TYPE pointerType, uint maxCount, Windows.Win32.UI.Controls.POINTER_FEEDBACK_MODE mode) => new DestroySyntheticPointerDeviceSafeHandle((nint)CreateSyntheticPointerDevice(pointerType, maxCount, mode), true);

    /// <summary>
    /// All three arguments are pinned before the forward call; the nesting order has no effect on
    /// the result. Because `pProximityEval` is the caller's `out` variable, the evaluation is
    /// written straight into it.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static BOOL EvaluateProximityToRect(in Windows.Win32.Foundation.RECT controlBoundingBox, in Windows.Win32.UI.Controls.TOUCH_HIT_TESTING_INPUT pHitTestingInput, out Windows.Win32.UI.Controls.TOUCH_HIT_TESTING_PROXIMITY_EVALUATION pProximityEval)
    {
        fixed (Windows.Win32.UI.Controls.TOUCH_HIT_TESTING_PROXIMITY_EVALUATION* ppProximityEval = &pProximityEval)
        {
            fixed (Windows.Win32.UI.Controls.TOUCH_HIT_TESTING_INPUT* ppHitTestingInput = &pHitTestingInput)
            {
                fixed (Windows.Win32.Foundation.RECT* pcontrolBoundingBox = &controlBoundingBox)
                {
                    return EvaluateProximityToRect(pcontrolBoundingBox, ppHitTestingInput, ppProximityEval);
                }
            }
        }
    }

    /// <summary>
    /// `controlPolygon` is already a raw pointer and is passed unchanged, so the caller must keep
    /// that memory valid and holding `numVertices` points for the whole call; only the `in` and
    /// `out` structs are pinned here.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static BOOL EvaluateProximityToPolygon(uint numVertices, global::System.Drawing.Point* controlPolygon, in Windows.Win32.UI.Controls.TOUCH_HIT_TESTING_INPUT pHitTestingInput, out Windows.Win32.UI.Controls.TOUCH_HIT_TESTING_PROXIMITY_EVALUATION pProximityEval)
    {
        fixed (Windows.Win32.UI.Controls.TOUCH_HIT_TESTING_PROXIMITY_EVALUATION* ppProximityEval = &pProximityEval)
        {
            fixed (Windows.Win32.UI.Controls.TOUCH_HIT_TESTING_INPUT* ppHitTestingInput = &pHitTestingInput)
            {
                return EvaluateProximityToPolygon(numVertices, controlPolygon, ppHitTestingInput, ppProximityEval);
            }
        }
    }

    /// <summary>
    /// Both structs are read-only `in` arguments, pinned only so their addresses can be passed; the
    /// `LRESULT` from the pointer form is returned unchanged.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static LRESULT PackTouchHitTestingProximityEvaluation(in Windows.Win32.UI.Controls.TOUCH_HIT_TESTING_INPUT pHitTestingInput, in Windows.Win32.UI.Controls.TOUCH_HIT_TESTING_PROXIMITY_EVALUATION pProximityEval)
    {
        fixed (Windows.Win32.UI.Controls.TOUCH_HIT_TESTING_PROXIMITY_EVALUATION* ppProximityEval = &pProximityEval)
        {
            fixed (Windows.Win32.UI.Controls.TOUCH_HIT_TESTING_INPUT* ppHitTestingInput = &pHitTestingInput)
            {
                return PackTouchHitTestingProximityEvaluation(ppHitTestingInput, ppProximityEval);
            }
        }
    }

    /// <summary>
    /// `pSize` is pinned as an in/out size so a value written by the call reaches the caller;
    /// `config` stays a raw pointer that the caller supplies and sizes.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static BOOL GetWindowFeedbackSetting(Windows.Win32.Foundation.HWND hwnd, FEEDBACK_TYPE feedback, uint dwFlags, ref uint pSize, void* config)
    {
        fixed (uint* ppSize = &pSize)
        {
            return GetWindowFeedbackSetting(hwnd, feedback, dwFlags, ppSize, config);
        }
    }
    /// <summary>
    /// `in` avoids copying the struct at the call site while still giving the native call a stable
    /// address; the integer result is returned as is.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static int SetScrollInfo(HWND hwnd, Windows.Win32.UI.WindowsAndMessaging.SCROLLBAR_CONSTANTS nBar, in Windows.Win32.UI.WindowsAndMessaging.SCROLLINFO lpsi, BOOL redraw)
    {
        fixed (Windows.Win32.UI.WindowsAndMessaging.SCROLLINFO* plpsi = &lpsi)
        {
            return SetScrollInfo(hwnd, nBar, plpsi, redraw);
        }
    }

    /// <summary>
    /// Fields the call fills in are written directly into the caller's struct through the pinned
    /// reference.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static BOOL GetComboBoxInfo(Windows.Win32.Foundation.HWND hwndCombo, ref Windows.Win32.UI.Controls.COMBOBOXINFO pcbi)
    {
        fixed (Windows.Win32.UI.Controls.COMBOBOXINFO* ppcbi = &pcbi)
        {
            return GetComboBoxInfo(hwndCombo, ppcbi);
        }
    }

    /// <summary>
    /// The rectangle is adjusted in place: the caller's `lpRect` holds the result after the call.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static BOOL AdjustWindowRectExForDpi(ref Windows.Win32.Foundation.RECT lpRect, Windows.Win32.UI.WindowsAndMessaging.WINDOW_STYLE dwStyle, Windows.Win32.Foundation.BOOL bMenu, Windows.Win32.UI.WindowsAndMessaging.WINDOW_EX_STYLE dwExStyle, uint dpi)
    {
        fixed (Windows.Win32.Foundation.RECT* plpRect = &lpRect)
        {
            return AdjustWindowRectExForDpi(plpRect, dwStyle, bMenu, dwExStyle, dpi);
        }
    }

    /// <summary>
    /// The point is converted in place through the pinned reference, so `lpPoint` holds the
    /// physical coordinates on return.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static BOOL LogicalToPhysicalPointForPerMonitorDPI(HWND hWnd, ref global::System.Drawing.Point lpPoint)
    {
        fixed (global::System.Drawing.Point* plpPoint = &lpPoint)
        {
            return LogicalToPhysicalPointForPerMonitorDPI(hWnd, plpPoint);
        }
    }

    /// <summary>
    /// Reverse of the previous method: the caller's point is overwritten with the logical
    /// coordinates.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static BOOL PhysicalToLogicalPointForPerMonitorDPI(HWND hWnd, ref global::System.Drawing.Point lpPoint)
    {
        fixed (global::System.Drawing.Point* plpPoint = &lpPoint)
        {
            return PhysicalToLogicalPointForPerMonitorDPI(hWnd, plpPoint);
        }
    }

    /// <summary>
    /// Holding a counted reference on the `SafeHandle` during the native call keeps it from being
    /// closed by another thread while its raw value is in use.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static uint GetSystemDpiForProcess(global::System.Runtime.InteropServices.SafeHandle hProcess)
    {
        // `success` starts false and becomes true only once `DangerousAddRef` has taken a
        // reference. If the add-ref fails or the null branch throws, the `finally` block then
        // releases nothing.
        bool success = false;
        try
        {
            HANDLE phProcess;

            // A null handle is rejected before any reference is taken, so the exception leaves the
            // `finally` block with nothing to release.
            if (hProcess != null)
            {
                hProcess.DangerousAddRef(ref success);
                phProcess = (HANDLE)hProcess.DangerousGetHandle();
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(hProcess));
            }

            // The raw value is used only here, while the added reference is still held;
            // `DangerousRelease` in `finally` runs after the call returns or throws.
            return GetSystemDpiForProcess(phProcess);
        }
        finally
        {
            if (success)
            {
                hProcess.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// Same add-ref, unwrap and release pattern as the previous method, returning the awareness
    /// context from the raw-handle form.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static Windows.Win32.UI.HiDpi.DPI_AWARENESS_CONTEXT GetDpiAwarenessContextForProcess(global::System.Runtime.InteropServices.SafeHandle hProcess)
    {
        bool success = false;
        try
        {
            HANDLE phProcess;

            if (hProcess != null)
            {
                hProcess.DangerousAddRef(ref success);
                phProcess = (HANDLE)hProcess.DangerousGetHandle();
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(hProcess));
            }

            return GetDpiAwarenessContextForProcess(phProcess);
        }
        finally
        {
            if (success)
            {
                hProcess.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// The menu `SafeHandle` is unwrapped as an `HMENU`; a null argument throws instead of sending
    /// a zero handle.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static BOOL SetMenuContextHelpId(global::System.Runtime.InteropServices.SafeHandle param0, uint param1)
    {
        bool success = false;
        try
        {
            HMENU phMenu;

            if (param0 != null)
            {
                param0.DangerousAddRef(ref success);
                phMenu = (HMENU)param0.DangerousGetHandle();
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(param0));
            }

            return SetMenuContextHelpId(phMenu, param1);
        }
        finally
        {
            if (success)
            {
                param0.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// Mirror of the setter above: it takes and releases a reference on the menu handle around the
    /// call, and throws on null.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static uint GetMenuContextHelpId(global::System.Runtime.InteropServices.SafeHandle param0)
    {
        bool success = false;
        try
        {
            HMENU phMenu;

            if (param0 != null)
            {
                param0.DangerousAddRef(ref success);
                phMenu = (HMENU)param0.DangerousGetHandle();
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(param0));
            }

            return GetMenuContextHelpId(phMenu);
        }
        finally
        {
            if (success)
            {
                param0.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// Fixing a string yields a pointer to its first character, and .NET strings carry a
    /// terminating null, so the text can be passed as `PCWSTR` without a copy. A null string yields
    /// a null pointer.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static BOOL WinHelp(HWND hWndMain, string lpszHelp, uint uCommand, nuint dwData)
    {
        fixed (char* plpszHelp = lpszHelp)
        {
            return WinHelp(hWndMain, (PCWSTR)plpszHelp, uCommand, dwData);
        }
    }

    /// <summary>
    /// Unlike the methods above, a null module handle is allowed here and becomes a zero `HMODULE`.
    /// The returned hook is wrapped with `ownsHandle` set to true so the wrapper unhooks it.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static UnhookWinEventSafeHandle SetWinEventHook(uint eventMin, uint eventMax, global::System.Runtime.InteropServices.SafeHandle hmodWinEventProc, WINEVENTPROC pfnWinEventProc, uint idProcess, uint idThread, uint dwFlags)
    {
        bool success = false;
        try
        {
            HMODULE phmodWinEventProc;

            if (hmodWinEventProc != null)
            {
                hmodWinEventProc.DangerousAddRef(ref success);
                phmodWinEventProc = (HMODULE)hmodWinEventProc.DangerousGetHandle();
            }
            else
            {
                // Zero-handle branch: `success` stays false, so `finally` does not try to release
                // the absent handle.
                phmodWinEventProc = (HMODULE)new nint(0L);
            }

            // The module reference is released in `finally` right after this call, so the returned
            // hook wrapper does not keep the module's `SafeHandle` referenced.
            return new UnhookWinEventSafeHandle((nint)SetWinEventHook(eventMin, eventMax, phmodWinEventProc, pfnWinEventProc, idProcess, idThread, dwFlags), true);
        }
        finally
        {
            if (success)
            {
                hmodWinEventProc.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// `pData` stays a raw pointer supplied by the caller; `pcbSize` is pinned as an in/out size so
    /// whatever the call writes back reaches the caller's variable.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe uint GetRawInputData(HRAWINPUT hRawInput, Windows.Win32.UI.Input.RAW_INPUT_DATA_COMMAND_FLAGS uiCommand, void* pData, ref uint pcbSize, uint cbSizeHeader)
    {
        fixed (uint* ppcbSize = &pcbSize)
        {
            return GetRawInputData(hRawInput, uiCommand, pData, ppcbSize, cbSizeHeader);
        }
    }

    /// <summary>
    /// The `fixed` block sits inside the `try`, so the size stays pinned and the device reference
    /// is held for the same span, and the release in `finally` runs after unpinning.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe uint GetRawInputDeviceInfo(global::System.Runtime.InteropServices.SafeHandle hDevice, Windows.Win32.UI.Input.RAW_INPUT_DEVICE_INFO_COMMAND uiCommand, void* pData, ref uint pcbSize)
    {
        bool success = false;
        try
        {
            fixed (uint* ppcbSize = &pcbSize)
            {
                HANDLE phDevice;

                if (hDevice != null)
                {
                    hDevice.DangerousAddRef(ref success);
                    phDevice = (HANDLE)hDevice.DangerousGetHandle();
                }
                else
                {
                    // A null device handle is sent as zero rather than rejected.
                    phDevice = (HANDLE)new nint(0L);
                }

                return GetRawInputDeviceInfo(phDevice, uiCommand, pData, ppcbSize);
            }
        }
        finally
        {
            if (success)
            {
                hDevice.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// `pData` may point at a caller buffer; `pcbSize` is pinned as an in/out size.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe uint GetRawInputBuffer(Windows.Win32.UI.Input.RAWINPUT* pData, ref uint pcbSize, uint cbSizeHeader)
    {
        fixed (uint* ppcbSize = &pcbSize)
        {
            return GetRawInputBuffer(pData, ppcbSize, cbSizeHeader);
        }
    }

    /// <summary>
    /// The device count is pinned so the call can both read the caller's capacity and write back a
    /// count.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe uint GetRegisteredRawInputDevices(Windows.Win32.UI.Input.RAWINPUTDEVICE* pRawInputDevices, ref uint puiNumDevices, uint cbSize)
    {
        fixed (uint* ppuiNumDevices = &puiNumDevices)
        {
            return GetRegisteredRawInputDevices(pRawInputDevices, ppuiNumDevices, cbSize);
        }
    }

    /// <summary>
    /// Same in/out count handling as the previous method, for the device list.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe uint GetRawInputDeviceList(Windows.Win32.UI.Input.RAWINPUTDEVICELIST* pRawInputDeviceList, ref uint puiNumDevices, uint cbSize)
    {
        fixed (uint* ppuiNumDevices = &puiNumDevices)
        {
            return GetRawInputDeviceList(pRawInputDeviceList, ppuiNumDevices, cbSize);
        }
    }

    /// <summary>
    /// The caller's `out` struct is pinned and filled directly by the forward call.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe BOOL GetCurrentInputMessageSource(out Windows.Win32.UI.Input.INPUT_MESSAGE_SOURCE inputMessageSource)
    {
        fixed (Windows.Win32.UI.Input.INPUT_MESSAGE_SOURCE* pinputMessageSource = &inputMessageSource)
        {
            return GetCurrentInputMessageSource(pinputMessageSource);
        }
    }

    /// <summary>
    /// Same forwarding as the previous method, for the differently named entry point.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe BOOL GetCIMSSM(out Windows.Win32.UI.Input.INPUT_MESSAGE_SOURCE inputMessageSource)
    {
        fixed (Windows.Win32.UI.Input.INPUT_MESSAGE_SOURCE* pinputMessageSource = &inputMessageSource)
        {
            return GetCIMSSM(pinputMessageSource);
        }
    }

    /// <summary>
    /// The layout identifier string is pinned and passed as `PCWSTR`; the returned layout is
    /// wrapped with ownership, so disposing the wrapper unloads it.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static UnloadKeyboardLayoutSafeHandle LoadKeyboardLayout(string pwszKLID, Windows.Win32.UI.Input.KeyboardAndMouse.ACTIVATE_KEYBOARD_LAYOUT_FLAGS Flags)
    {
        fixed (char* ppwszKLID = pwszKLID)
        {
            return new UnloadKeyboardLayoutSafeHandle((nint)LoadKeyboardLayout((PCWSTR)ppwszKLID, Flags), true);
        }
    }

    /// <summary>
    /// The input layout handle must be non-null. The returned handle gets a new owning wrapper,
    /// separate from `hkl`, whose reference is released in `finally` whatever the result.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static UnloadKeyboardLayoutSafeHandle ActivateKeyboardLayout(global::System.Runtime.InteropServices.SafeHandle hkl, Windows.Win32.UI.Input.KeyboardAndMouse.ACTIVATE_KEYBOARD_LAYOUT_FLAGS Flags)
    {
        bool success = false;
        try
        {
            Windows.Win32.UI.Input.KeyboardAndMouse.HKL phkl;

            if (hkl != null)
            {
                hkl.DangerousAddRef(ref success);
                phkl = (Windows.Win32.UI.Input.KeyboardAndMouse.HKL)hkl.DangerousGetHandle();
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(hkl));
            }

            return new UnloadKeyboardLayoutSafeHandle((nint)ActivateKeyboardLayout(phkl, Flags), true);
        }
        finally
        {
            if (success)
            {
                hkl.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// A null layout handle is sent as zero rather than rejected; the key-state pointer and output
    /// buffer are passed through unchanged.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe int ToUnicodeEx(uint wVirtKey, uint wScanCode, byte* lpKeyState, PWSTR pwszBuff, int cchBuff, uint wFlags, global::System.Runtime.InteropServices.SafeHandle dwhkl)
    {
        bool success = false;
        try
        {
            Windows.Win32.UI.Input.KeyboardAndMouse.HKL pdwhkl;

            if (dwhkl != null)
            {
                dwhkl.DangerousAddRef(ref success);
                pdwhkl = (Windows.Win32.UI.Input.KeyboardAndMouse.HKL)dwhkl.DangerousGetHandle();
            }
            else
            {
                pdwhkl = (Windows.Win32.UI.Input.KeyboardAndMouse.HKL)new nint(0L);
            }

            return ToUnicodeEx(wVirtKey, wScanCode, lpKeyState, pwszBuff, cchBuff, wFlags, pdwhkl);
        }
        finally
        {
            if (success)
            {
                dwhkl.DangerousRelease();
            }
        }
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe int GetKeyboardLayoutList(int nBuff, out UnloadKeyboardLayoutSafeHandle lpList)
    {
        // The list is received into one stack local, so the wrapper can return at most one layout
        // handle.
        Windows.Win32.UI.Input.KeyboardAndMouse.HKL phList;

        // phList holds one handle, so the system is asked for one at most.
        int result = GetKeyboardLayoutList(nBuff > 1 ? 1 : nBuff, &phList);
        // `ownsHandle` is false, so disposing `lpList` does not unload the layout that was only
        // listed.
        lpList = new UnloadKeyboardLayoutSafeHandle((nint)phList, false);

        return result;
    }

    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static UnloadKeyboardLayoutSafeHandle GetKeyboardLayout_SafeHandle(uint idThread)
    {
        Windows.Win32.UI.Input.KeyboardAndMouse.HKL result = GetKeyboardLayout(idThread);
        // This layout is only being reported, so the wrapper does not own it and disposing it does
        // not unload the layout.
        return new UnloadKeyboardLayoutSafeHandle((nint)result, false);
    }

    /// <summary>
    /// `lppt` is read-only input, pinned to pass its address; `lpptBuf` is a raw caller buffer that
    /// must hold `nBufPoints` entries.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe int GetMouseMovePointsEx(uint cbSize, in Windows.Win32.UI.Input.KeyboardAndMouse.MOUSEMOVEPOINT lppt, Windows.Win32.UI.Input.KeyboardAndMouse.MOUSEMOVEPOINT* lpptBuf, int nBufPoints, Windows.Win32.UI.Input.KeyboardAndMouse.GET_MOUSE_MOVE_POINTS_EX_RESOLUTION resolution)
    {
        fixed (Windows.Win32.UI.Input.KeyboardAndMouse.MOUSEMOVEPOINT* plppt = &lppt)
        {
            return GetMouseMovePointsEx(cbSize, plppt, lpptBuf, nBufPoints, resolution);
        }
    }

    /// <summary>
    /// The struct is passed by reference and pinned, so the call reads the caller's request from it
    /// and any fields it writes land in the caller's variable.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe BOOL TrackMouseEvent(ref Windows.Win32.UI.Input.KeyboardAndMouse.TRACKMOUSEEVENT lpEventTrack)
    {
        fixed (Windows.Win32.UI.Input.KeyboardAndMouse.TRACKMOUSEEVENT* plpEventTrack = &lpEventTrack)
        {
            return TrackMouseEvent(plpEventTrack);
        }
    }

    /// <summary>
    /// The produced character is written straight into the caller's `out` `ushort`; the key-state
    /// pointer is passed unchanged.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe int ToAscii(uint uVirtKey, uint uScanCode, byte* lpKeyState, out ushort lpChar, uint uFlags)
    {
        fixed (ushort* plpChar = &lpChar)
        {
            return ToAscii(uVirtKey, uScanCode, lpKeyState, plpChar, uFlags);
        }
    }

    /// <summary>
    /// Combines the pinned `out` character with the add-ref and release pattern; a null layout
    /// handle becomes zero instead of throwing.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe int ToAsciiEx(uint uVirtKey, uint uScanCode, byte* lpKeyState, out ushort lpChar, uint uFlags, global::System.Runtime.InteropServices.SafeHandle dwhkl)
    {
        bool success = false;
        try
        {
            fixed (ushort* plpChar = &lpChar)
            {
                Windows.Win32.UI.Input.KeyboardAndMouse.HKL pdwhkl;

                if (dwhkl != null)
                {
                    dwhkl.DangerousAddRef(ref success);
                    pdwhkl = (Windows.Win32.UI.Input.KeyboardAndMouse.HKL)dwhkl.DangerousGetHandle();
                }
                else
                {
                    pdwhkl = (Windows.Win32.UI.Input.KeyboardAndMouse.HKL)new nint(0L);
                }

                return ToAsciiEx(uVirtKey, uScanCode, lpKeyState, plpChar, uFlags, pdwhkl);
            }
        }
        finally
        {
            if (success)
            {
                dwhkl.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// Here a null layout handle throws `ArgumentNullException`, unlike the nearby key-translation
    /// wrappers that send zero.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static short VkKeyScanEx(char ch, global::System.Runtime.InteropServices.SafeHandle dwhkl)
    {
        bool success = false;
        try
        {
            Windows.Win32.UI.Input.KeyboardAndMouse.HKL pdwhkl;

            if (dwhkl != null)
            {
                dwhkl.DangerousAddRef(ref success);
                pdwhkl = (Windows.Win32.UI.Input.KeyboardAndMouse.HKL)dwhkl.DangerousGetHandle();
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(dwhkl));
            }

            return VkKeyScanEx(ch, pdwhkl);
        }
        finally
        {
            if (success)
            {
                dwhkl.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// The struct is passed by reference so the call's update lands in the caller's variable.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe BOOL GetLastInputInfo(ref Windows.Win32.UI.Input.KeyboardAndMouse.LASTINPUTINFO plii)
    {
        fixed (Windows.Win32.UI.Input.KeyboardAndMouse.LASTINPUTINFO* pplii = &plii)
        {
            return GetLastInputInfo(pplii);
        }
    }

    /// <summary>
    /// A null layout handle is sent as zero; the mapped code is returned unchanged.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static uint MapVirtualKeyEx(uint uCode, Windows.Win32.UI.Input.KeyboardAndMouse.MAP_VIRTUAL_KEY_TYPE uMapType, global::System.Runtime.InteropServices.SafeHandle dwhkl)
    {
        bool success = false;
        try
        {
            Windows.Win32.UI.Input.KeyboardAndMouse.HKL pdwhkl;

            if (dwhkl != null)
            {
                dwhkl.DangerousAddRef(ref success);
                pdwhkl = (Windows.Win32.UI.Input.KeyboardAndMouse.HKL)dwhkl.DangerousGetHandle();
            }
            else
            {
                pdwhkl = (Windows.Win32.UI.Input.KeyboardAndMouse.HKL)new nint(0L);
            }

            return MapVirtualKeyEx(uCode, uMapType, pdwhkl);
        }
        finally
        {
            if (success)
            {
                dwhkl.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// The pointer type is written directly into the caller's `out` variable through the pinned
    /// address.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe BOOL GetPointerType(uint pointerId, out Windows.Win32.UI.WindowsAndMessaging.POINTER_INPUT_TYPE pointerType)
    {
        fixed (Windows.Win32.UI.WindowsAndMessaging.POINTER_INPUT_TYPE* ppointerType = &pointerType)
        {
            return GetPointerType(pointerId, ppointerType);
        }
    }

    /// <summary>
    /// Same `out` pinning pattern, filling the cursor id.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe BOOL GetPointerCursorId(uint pointerId, out uint cursorId)
    {
        fixed (uint* pcursorId = &cursorId)
        {
            return GetPointerCursorId(pointerId, pcursorId);
        }
    }

    /// <summary>
    /// The pointer information struct is filled in place in the caller's `out` variable.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe BOOL GetPointerInfo(uint pointerId, out Windows.Win32.UI.Input.Pointer.POINTER_INFO pointerInfo)
    {
        fixed (Windows.Win32.UI.Input.Pointer.POINTER_INFO* ppointerInfo = &pointerInfo)
        {
            return GetPointerInfo(pointerId, ppointerInfo);
        }
    }

    /// <summary>
    /// `entriesCount` is an in/out count pinned for the call; the `pointerInfo` array is a raw
    /// caller buffer.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe BOOL GetPointerInfoHistory(uint pointerId, ref uint entriesCount, Windows.Win32.UI.Input.Pointer.POINTER_INFO* pointerInfo)
    {
        fixed (uint* pentriesCount = &entriesCount)
        {
            return GetPointerInfoHistory(pointerId, pentriesCount, pointerInfo);
        }
    }

    /// <summary>
    /// `pointerCount` is pinned the same way; the caller must provide a buffer large enough for the
    /// count it passes.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe BOOL GetPointerFrameInfo(uint pointerId, ref uint pointerCount, Windows.Win32.UI.Input.Pointer.POINTER_INFO* pointerInfo)
    {
        fixed (uint* ppointerCount = &pointerCount)
        {
            return GetPointerFrameInfo(pointerId, ppointerCount, pointerInfo);
        }
    }

    /// <summary>
    /// The two counts are pinned in reverse order but passed with `entriesCount` first, matching
    /// the parameter order of the pointer form.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe BOOL GetPointerFrameInfoHistory(uint pointerId, ref uint entriesCount, ref uint pointerCount, Windows.Win32.UI.Input.Pointer.POINTER_INFO* pointerInfo)
    {
        fixed (uint* ppointerCount = &pointerCount)
        {
            fixed (uint* pentriesCount = &entriesCount)
            {
                return GetPointerFrameInfoHistory(pointerId, pentriesCount, ppointerCount, pointerInfo);
            }
        }
    }

    /// <summary>
    /// Touch information is written straight into the caller's `out` struct.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe BOOL GetPointerTouchInfo(uint pointerId, out Windows.Win32.UI.Input.Pointer.POINTER_TOUCH_INFO touchInfo)
    {
        fixed (Windows.Win32.UI.Input.Pointer.POINTER_TOUCH_INFO* ptouchInfo = &touchInfo)
        {
            return GetPointerTouchInfo(pointerId, ptouchInfo);
        }
    }

    /// <summary>
    /// In/out history count pinned; the touch buffer is passed unchanged.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe BOOL GetPointerTouchInfoHistory(uint pointerId, ref uint entriesCount, Windows.Win32.UI.Input.Pointer.POINTER_TOUCH_INFO* touchInfo)
    {
        fixed (uint* pentriesCount = &entriesCount)
        {
            return GetPointerTouchInfoHistory(pointerId, pentriesCount, touchInfo);
        }
    }

    /// <summary>
    /// In/out frame pointer count pinned; the touch buffer is a raw caller pointer.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe BOOL GetPointerFrameTouchInfo(uint pointerId, ref uint pointerCount, Windows.Win32.UI.Input.Pointer.POINTER_TOUCH_INFO* touchInfo)
    {
        fixed (uint* ppointerCount = &pointerCount)
        {
            return GetPointerFrameTouchInfo(pointerId, ppointerCount, touchInfo);
        }
    }

    /// <summary>
    /// As in the other frame-history method, the pinning order differs from the argument order,
    /// which keeps `entriesCount` before `pointerCount`.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe BOOL GetPointerFrameTouchInfoHistory(uint pointerId, ref uint entriesCount, ref uint pointerCount, Windows.Win32.UI.Input.Pointer.POINTER_TOUCH_INFO* touchInfo)
    {
        fixed (uint* ppointerCount = &pointerCount)
        {
            fixed (uint* pentriesCount = &entriesCount)
            {
                return GetPointerFrameTouchInfoHistory(pointerId, pentriesCount, ppointerCount, touchInfo);
            }
        }
    }

    /// <summary>
    /// Pen information is written directly into the caller's `out` struct.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe BOOL GetPointerPenInfo(uint pointerId, out Windows.Win32.UI.Input.Pointer.POINTER_PEN_INFO penInfo)
    {
        fixed (Windows.Win32.UI.Input.Pointer.POINTER_PEN_INFO* ppenInfo = &penInfo)
        {
            return GetPointerPenInfo(pointerId, ppenInfo);
        }
    }

    /// <summary>
    /// In/out history count pinned; the pen buffer is passed through unchanged.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe BOOL GetPointerPenInfoHistory(uint pointerId, ref uint entriesCount, Windows.Win32.UI.Input.Pointer.POINTER_PEN_INFO* penInfo)
    {
        fixed (uint* pentriesCount = &entriesCount)
        {
            return GetPointerPenInfoHistory(pointerId, pentriesCount, penInfo);
        }
    }

    /// <summary>
    /// In/out frame pointer count pinned so a count written by the call reaches the caller; the pen
    /// buffer is caller-owned.
    /// </summary>
    [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
    public static unsafe BOOL GetPointerFramePenInfo(uint pointerId, ref uint pointerCount, Windows.Win32.UI.Input.Pointer.POINTER_PEN_INFO* penInfo)
    {
        fixed (uint* ppointerCount = &pointerCount)
        {
            return GetPointerFramePenInfo(pointerId, ppointerCount, penInfo);
        }
    }
}
