/*
 * Wraps pointer-based Win32 calls for windows, scroll bars, display configuration, painting,
 * regions and rectangles in overloads that take refs, strings and SafeHandles. Most overloads pin
 * their ref, in or out arguments and strings with fixed so that the native call gets a stable
 * address, then call the pointer overload of the same name and return its result unchanged. Where
 * a handle arrives as a SafeHandle, the overload raises its reference count before reading the raw
 * value and releases it in finally, so the handle cannot be freed while native code holds it. A
 * null SafeHandle becomes a zero handle when the parameter is nullable, and an
 * ArgumentNullException when it is not. OverloadResolutionPriority(1) makes C# overload resolution
 * prefer these forms whenever a call could bind to either one.
 */
namespace Windows.Win32
{
    public static partial class Api
    {
        /// <inheritdoc cref="GetScrollInfo(HWND, SCROLLBAR_CONSTANTS, SCROLLINFO*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL GetScrollInfo(global::Windows.Win32.Foundation.HWND hwnd, global::Windows.Win32.UI.WindowsAndMessaging.SCROLLBAR_CONSTANTS nBar, ref global::Windows.Win32.UI.WindowsAndMessaging.SCROLLINFO lpsi)
        {
            // Because lpsi is ref, the structure carries the request in and receives the scroll
            // data back in the caller's own variable; the pinned pointer is valid only inside this
            // block.
            fixed (global::Windows.Win32.UI.WindowsAndMessaging.SCROLLINFO* pLpsi = &lpsi)
            {
                // This binds to the pointer overload because the third argument is a SCROLLINFO
                // pointer, not a ref, so the wrapper does not call itself.
                global::Windows.Win32.Foundation.BOOL __result = GetScrollInfo(hwnd, nBar, pLpsi);
                return __result;
            }
        }

        /// <inheritdoc cref="TranslateMDISysAccel(HWND, MSG*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL TranslateMDISysAccel(global::Windows.Win32.Foundation.HWND hWndClient, in global::Windows.Win32.UI.WindowsAndMessaging.MSG lpMsg)
        {
            // An in argument is read-only here, but taking its address inside fixed still yields
            // the MSG pointer that the native overload expects.
            fixed (global::Windows.Win32.UI.WindowsAndMessaging.MSG* pLpMsg = &lpMsg)
            {
                global::Windows.Win32.Foundation.BOOL __result = TranslateMDISysAccel(hWndClient, pLpMsg);
                return __result;
            }
        }

        /// <inheritdoc cref="CreateMDIWindow(PCWSTR, PCWSTR, WINDOW_STYLE, int, int, int, int, HWND, HINSTANCE, LPARAM)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.HWND CreateMDIWindow(string? lpClassName, string? lpWindowName, global::Windows.Win32.UI.WindowsAndMessaging.WINDOW_STYLE dwStyle, int X, int Y, int nWidth, int nHeight, global::Windows.Win32.Foundation.HWND hWndParent, global::System.Runtime.InteropServices.SafeHandle? hInstance, global::Windows.Win32.Foundation.LPARAM lParam)
        {
            // Records whether DangerousAddRef succeeded, so that finally releases the handle once,
            // and only if the add-ref really took place.
            bool hInstance_addref = false;
            try
            {
                // Pinning a null string gives a null pointer, so a null class name or window name
                // reaches the native call as a null PCWSTR rather than as an empty string.
                fixed (char* pLpWindowName = lpWindowName)
                fixed (char* pLpClassName = lpClassName)
                {
                    global::Windows.Win32.Foundation.HINSTANCE __hInstance_local;
                    if (hInstance is not null)
                    {
                        // Raising the reference count keeps a concurrent Dispose from freeing the
                        // handle mid-call; the flag turns true only when the add-ref succeeds, and
                        // the call throws if the handle is already closed.
                        hInstance.DangerousAddRef(ref hInstance_addref);
                        // The raw value is read only after the add-ref, so it stays valid until
                        // the matching release in finally.
                        __hInstance_local = (global::Windows.Win32.Foundation.HINSTANCE)hInstance.DangerousGetHandle();
                    }
                    else
                    {
                        // The parameter is nullable, so a missing instance handle is passed as
                        // zero instead of raising an exception.
                        __hInstance_local = (global::Windows.Win32.Foundation.HINSTANCE)(nint)0;
                    }

                    // Pinned .NET strings are null-terminated in memory, so casting the char
                    // pointers to PCWSTR hands the native call valid wide strings.
                    global::Windows.Win32.Foundation.HWND __result = CreateMDIWindow((global::Windows.Win32.Foundation.PCWSTR)pLpClassName, (global::Windows.Win32.Foundation.PCWSTR)pLpWindowName, dwStyle, X, Y, nWidth, nHeight, hWndParent, __hInstance_local, lParam);
                    return __result;
                }
            }
            finally
            {
                // Runs on return and on exceptions alike; if hInstance was null, or the add-ref
                // threw, the flag is still false and nothing is released.
                if (hInstance_addref)
                {
                    // The null-forgiving operator holds here because the flag can only be true
                    // when hInstance was non-null.
                    hInstance!.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="GetGUIThreadInfo(uint, GUITHREADINFO*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL GetGUIThreadInfo(uint idThread, ref global::Windows.Win32.UI.WindowsAndMessaging.GUITHREADINFO pgui)
        {
            // The GUITHREADINFO is pinned for the call's duration and filled in place; idThread is
            // forwarded unchanged.
            fixed (global::Windows.Win32.UI.WindowsAndMessaging.GUITHREADINFO* pPgui = &pgui)
            {
                global::Windows.Win32.Foundation.BOOL __result = GetGUIThreadInfo(idThread, pPgui);
                return __result;
            }
        }

        /// <inheritdoc cref="GetCursorInfo(CURSORINFO*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL GetCursorInfo(ref global::Windows.Win32.UI.WindowsAndMessaging.CURSORINFO pci)
        {
            // The native call writes the cursor data through this pointer straight into the
            // caller's CURSORINFO.
            fixed (global::Windows.Win32.UI.WindowsAndMessaging.CURSORINFO* pPci = &pci)
            {
                global::Windows.Win32.Foundation.BOOL __result = GetCursorInfo(pPci);
                return __result;
            }
        }

        /// <inheritdoc cref="GetWindowInfo(HWND, WINDOWINFO*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL GetWindowInfo(global::Windows.Win32.Foundation.HWND hwnd, ref global::Windows.Win32.UI.WindowsAndMessaging.WINDOWINFO pwi)
        {
            // Same pin-and-forward shape as the other ref wrappers; the WINDOWINFO stays fixed
            // only until the native call returns.
            fixed (global::Windows.Win32.UI.WindowsAndMessaging.WINDOWINFO* pPwi = &pwi)
            {
                global::Windows.Win32.Foundation.BOOL __result = GetWindowInfo(hwnd, pPwi);
                return __result;
            }
        }

        /// <inheritdoc cref="GetTitleBarInfo(HWND, TITLEBARINFO*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL GetTitleBarInfo(global::Windows.Win32.Foundation.HWND hwnd, ref global::Windows.Win32.UI.WindowsAndMessaging.TITLEBARINFO pti)
        {
            // The caller's TITLEBARINFO is both read and written by the native call through the
            // pinned pointer.
            fixed (global::Windows.Win32.UI.WindowsAndMessaging.TITLEBARINFO* pPti = &pti)
            {
                global::Windows.Win32.Foundation.BOOL __result = GetTitleBarInfo(hwnd, pPti);
                return __result;
            }
        }

        /// <inheritdoc cref="GetMenuBarInfo(HWND, OBJECT_IDENTIFIER, int, MENUBARINFO*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL GetMenuBarInfo(global::Windows.Win32.Foundation.HWND hwnd, global::Windows.Win32.UI.WindowsAndMessaging.OBJECT_IDENTIFIER idObject, int idItem, ref global::Windows.Win32.UI.WindowsAndMessaging.MENUBARINFO pmbi)
        {
            // idObject and idItem pass straight through; only the MENUBARINFO needs pinning.
            fixed (global::Windows.Win32.UI.WindowsAndMessaging.MENUBARINFO* pPmbi = &pmbi)
            {
                global::Windows.Win32.Foundation.BOOL __result = GetMenuBarInfo(hwnd, idObject, idItem, pPmbi);
                return __result;
            }
        }

        /// <inheritdoc cref="GetScrollBarInfo(HWND, OBJECT_IDENTIFIER, SCROLLBARINFO*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL GetScrollBarInfo(global::Windows.Win32.Foundation.HWND hwnd, global::Windows.Win32.UI.WindowsAndMessaging.OBJECT_IDENTIFIER idObject, ref global::Windows.Win32.UI.WindowsAndMessaging.SCROLLBARINFO psbi)
        {
            // The SCROLLBARINFO is pinned so that the native call can write into it; the BOOL
            // result is returned as the native call gives it.
            fixed (global::Windows.Win32.UI.WindowsAndMessaging.SCROLLBARINFO* pPsbi = &psbi)
            {
                global::Windows.Win32.Foundation.BOOL __result = GetScrollBarInfo(hwnd, idObject, pPsbi);
                return __result;
            }
        }

        /// <inheritdoc cref="GetAltTabInfo(HWND, int, ALTTABINFO*, PWSTR, uint)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL GetAltTabInfo(global::Windows.Win32.Foundation.HWND hwnd, int iItem, ref global::Windows.Win32.UI.WindowsAndMessaging.ALTTABINFO pati, global::Windows.Win32.Foundation.PWSTR pszItemText, uint cchItemText)
        {
            // Only the ALTTABINFO is pinned; pszItemText and cchItemText pass through untouched,
            // so the caller owns that text buffer and its length.
            fixed (global::Windows.Win32.UI.WindowsAndMessaging.ALTTABINFO* pPati = &pati)
            {
                global::Windows.Win32.Foundation.BOOL __result = GetAltTabInfo(hwnd, iItem, pPati, pszItemText, cchItemText);
                return __result;
            }
        }

        /// <inheritdoc cref="GetDisplayConfigBufferSizes(QUERY_DISPLAY_CONFIG_FLAGS, uint*, uint*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.WIN32_ERROR GetDisplayConfigBufferSizes(global::Windows.Win32.Devices.Display.QUERY_DISPLAY_CONFIG_FLAGS flags, out uint numPathArrayElements, out uint numModeInfoArrayElements)
        {
            // Out parameters are pinned just like ref ones; the native call writes both counts,
            // and C# treats them as assigned once this method returns.
            fixed (uint* pNumModeInfoArrayElements = &numModeInfoArrayElements)
            fixed (uint* pNumPathArrayElements = &numPathArrayElements)
            {
                // The fixed statements are declared in a different order from the arguments, which
                // has no effect because each pointer is passed by name.
                global::Windows.Win32.Foundation.WIN32_ERROR __result = GetDisplayConfigBufferSizes(flags, pNumPathArrayElements, pNumModeInfoArrayElements);
                return __result;
            }
        }

        /// <inheritdoc cref="QueryDisplayConfig(QUERY_DISPLAY_CONFIG_FLAGS, uint*, DISPLAYCONFIG_PATH_INFO*, uint*, DISPLAYCONFIG_MODE_INFO*, DISPLAYCONFIG_TOPOLOGY_ID*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.WIN32_ERROR QueryDisplayConfig(global::Windows.Win32.Devices.Display.QUERY_DISPLAY_CONFIG_FLAGS flags, ref uint numPathArrayElements, global::Windows.Win32.Devices.Display.DISPLAYCONFIG_PATH_INFO* pathArray, ref uint numModeInfoArrayElements, global::Windows.Win32.Devices.Display.DISPLAYCONFIG_MODE_INFO* modeInfoArray, global::Windows.Win32.Devices.Display.DISPLAYCONFIG_TOPOLOGY_ID* currentTopologyId)
        {
            // Only the two counts are pinned; pathArray, modeInfoArray and currentTopologyId stay
            // raw pointers whose memory the caller must keep valid for the whole call.
            fixed (uint* pNumModeInfoArrayElements = &numModeInfoArrayElements)
            fixed (uint* pNumPathArrayElements = &numPathArrayElements)
            {
                // The counts are ref, not out, because the native call reads the sizes the caller
                // passes in and may write new values back into the same variables.
                global::Windows.Win32.Foundation.WIN32_ERROR __result = QueryDisplayConfig(flags, pNumPathArrayElements, pathArray, pNumModeInfoArrayElements, modeInfoArray, currentTopologyId);
                return __result;
            }
        }

        /// <inheritdoc cref="DisplayConfigGetDeviceInfo(DISPLAYCONFIG_DEVICE_INFO_HEADER*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe int DisplayConfigGetDeviceInfo(ref global::Windows.Win32.Devices.Display.DISPLAYCONFIG_DEVICE_INFO_HEADER requestPacket)
        {
            // The header is passed by ref, so the native call reads the request from the caller's
            // variable and writes the reply into it; the int status is returned as the native call
            // gives it.
            fixed (global::Windows.Win32.Devices.Display.DISPLAYCONFIG_DEVICE_INFO_HEADER* pRequestPacket = &requestPacket)
            {
                int __result = DisplayConfigGetDeviceInfo(pRequestPacket);
                return __result;
            }
        }

        /// <inheritdoc cref="DisplayConfigSetDeviceInfo(DISPLAYCONFIG_DEVICE_INFO_HEADER*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe int DisplayConfigSetDeviceInfo(in global::Windows.Win32.Devices.Display.DISPLAYCONFIG_DEVICE_INFO_HEADER setPacket)
        {
            // The packet is read-only here (in), which matches a call that sends settings without
            // reporting anything back through the structure.
            fixed (global::Windows.Win32.Devices.Display.DISPLAYCONFIG_DEVICE_INFO_HEADER* pSetPacket = &setPacket)
            {
                int __result = DisplayConfigSetDeviceInfo(pSetPacket);
                return __result;
            }
        }

        /// <inheritdoc cref="GetAutoRotationState(AR_STATE*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL GetAutoRotationState(out global::Windows.Win32.Devices.Display.AR_STATE pState)
        {
            // Out lets the native call fill the AR_STATE directly; the BOOL result tells the
            // caller whether that value was written.
            fixed (global::Windows.Win32.Devices.Display.AR_STATE* pPState = &pState)
            {
                global::Windows.Win32.Foundation.BOOL __result = GetAutoRotationState(pPState);
                return __result;
            }
        }

        /// <inheritdoc cref="GetDisplayAutoRotationPreferences(ORIENTATION_PREFERENCE*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL GetDisplayAutoRotationPreferences(out global::Windows.Win32.Devices.Display.ORIENTATION_PREFERENCE pOrientation)
        {
            // The ORIENTATION_PREFERENCE is written through the pinned pointer into the caller's
            // variable.
            fixed (global::Windows.Win32.Devices.Display.ORIENTATION_PREFERENCE* pPOrientation = &pOrientation)
            {
                global::Windows.Win32.Foundation.BOOL __result = GetDisplayAutoRotationPreferences(pPOrientation);
                return __result;
            }
        }

        /// <inheritdoc cref="DrawEdge(HDC, RECT*, DRAWEDGE_FLAGS, DRAW_EDGE_FLAGS)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL DrawEdge(global::Windows.Win32.Graphics.Gdi.HDC hdc, ref global::Windows.Win32.Foundation.RECT qrc, global::Windows.Win32.Graphics.Gdi.DRAWEDGE_FLAGS edge, global::Windows.Win32.Graphics.Gdi.DRAW_EDGE_FLAGS grfFlags)
        {
            // Qrc is ref, so any change the native call makes to the rectangle is visible to the
            // caller afterwards.
            fixed (global::Windows.Win32.Foundation.RECT* pQrc = &qrc)
            {
                global::Windows.Win32.Foundation.BOOL __result = DrawEdge(hdc, pQrc, edge, grfFlags);
                return __result;
            }
        }

        /// <inheritdoc cref="DrawFrameControl(HDC, RECT*, DFC_TYPE, DFCS_STATE)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL DrawFrameControl(global::Windows.Win32.Graphics.Gdi.HDC param0, ref global::Windows.Win32.Foundation.RECT param1, global::Windows.Win32.Graphics.Gdi.DFC_TYPE param2, global::Windows.Win32.Graphics.Gdi.DFCS_STATE param3)
        {
            // The parameters keep the names param0 to param3; only param1, the rectangle, needs
            // pinning.
            fixed (global::Windows.Win32.Foundation.RECT* pParam1 = &param1)
            {
                global::Windows.Win32.Foundation.BOOL __result = DrawFrameControl(param0, pParam1, param2, param3);
                return __result;
            }
        }

        /// <inheritdoc cref="DrawCaption(HWND, HDC, RECT*, DRAW_CAPTION_FLAGS)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL DrawCaption(global::Windows.Win32.Foundation.HWND hwnd, global::Windows.Win32.Graphics.Gdi.HDC hdc, in global::Windows.Win32.Foundation.RECT lprect, global::Windows.Win32.Graphics.Gdi.DRAW_CAPTION_FLAGS flags)
        {
            // The caption rectangle is read-only input, so in is enough, and its pinned address
            // goes to the native call.
            fixed (global::Windows.Win32.Foundation.RECT* pLprect = &lprect)
            {
                global::Windows.Win32.Foundation.BOOL __result = DrawCaption(hwnd, hdc, pLprect, flags);
                return __result;
            }
        }

        /// <inheritdoc cref="DrawAnimatedRects(HWND, int, RECT*, RECT*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL DrawAnimatedRects(global::Windows.Win32.Foundation.HWND hwnd, int idAni, in global::Windows.Win32.Foundation.RECT lprcFrom, in global::Windows.Win32.Foundation.RECT lprcTo)
        {
            // Both rectangles are pinned in nested fixed statements, so both addresses stay valid
            // together for the whole native call.
            fixed (global::Windows.Win32.Foundation.RECT* pLprcFrom = &lprcFrom)
            fixed (global::Windows.Win32.Foundation.RECT* pLprcTo = &lprcTo)
            {
                global::Windows.Win32.Foundation.BOOL __result = DrawAnimatedRects(hwnd, idAni, pLprcFrom, pLprcTo);
                return __result;
            }
        }

        /// <inheritdoc cref="DrawText(HDC, PCWSTR, int, RECT*, DRAW_TEXT_FORMAT)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe int DrawText(global::Windows.Win32.Graphics.Gdi.HDC hdc, global::Windows.Win32.Foundation.PCWSTR lpchText, int cchText, ref global::Windows.Win32.Foundation.RECT lprc, global::Windows.Win32.Graphics.Gdi.DRAW_TEXT_FORMAT format)
        {
            // LpchText is already a PCWSTR that the caller supplies, so only the rectangle is
            // pinned; cchText is forwarded unchanged.
            fixed (global::Windows.Win32.Foundation.RECT* pLprc = &lprc)
            {
                // The int result of the native call is passed back unchanged.
                int __result = DrawText(hdc, lpchText, cchText, pLprc, format);
                return __result;
            }
        }

        /// <inheritdoc cref="GrayString(HDC, HBRUSH, GRAYSTRINGPROC, LPARAM, int, int, int, int, int)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL GrayString(global::Windows.Win32.Graphics.Gdi.HDC hDC, global::System.Runtime.InteropServices.SafeHandle? hBrush, global::Windows.Win32.Graphics.Gdi.GRAYSTRINGPROC? lpOutputFunc, global::Windows.Win32.Foundation.LPARAM lpData, int nCount, int X, int Y, int nWidth, int nHeight)
        {
            // Same add-ref and release pattern as CreateMDIWindow, applied to the brush; nothing
            // is pinned because no argument is a ref or a string.
            bool hBrush_addref = false;
            try
            {
                global::Windows.Win32.Graphics.Gdi.HBRUSH __hBrush_local;
                if (hBrush is not null)
                {
                    hBrush.DangerousAddRef(ref hBrush_addref);
                    __hBrush_local = (global::Windows.Win32.Graphics.Gdi.HBRUSH)hBrush.DangerousGetHandle();
                }
                else
                {
                    // A null brush becomes a zero HBRUSH, since hBrush is declared nullable.
                    __hBrush_local = (global::Windows.Win32.Graphics.Gdi.HBRUSH)(nint)0;
                }

                // LpOutputFunc, lpData and the size and position values pass through unchanged;
                // the wrapper only turns the SafeHandle into a raw HBRUSH.
                global::Windows.Win32.Foundation.BOOL __result = GrayString(hDC, __hBrush_local, lpOutputFunc, lpData, nCount, X, Y, nWidth, nHeight);
                return __result;
            }
            finally
            {
                if (hBrush_addref)
                {
                    // Releases the reference taken before the call, after the native call has
                    // returned or thrown.
                    hBrush!.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="DrawState(HDC, HBRUSH, DRAWSTATEPROC, LPARAM, WPARAM, int, int, int, int, DRAWSTATE_FLAGS)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL DrawState(global::Windows.Win32.Graphics.Gdi.HDC hdc, global::System.Runtime.InteropServices.SafeHandle? hbrFore, global::Windows.Win32.Graphics.Gdi.DRAWSTATEPROC? qfnCallBack, global::Windows.Win32.Foundation.LPARAM lData, global::Windows.Win32.Foundation.WPARAM wData, int x, int y, int cx, int cy, global::Windows.Win32.Graphics.Gdi.DRAWSTATE_FLAGS uFlags)
        {
            // Tracks whether the foreground brush was add-ref'd, so that finally releases it only
            // in that case.
            bool hbrFore_addref = false;
            try
            {
                global::Windows.Win32.Graphics.Gdi.HBRUSH __hbrFore_local;
                if (hbrFore is not null)
                {
                    hbrFore.DangerousAddRef(ref hbrFore_addref);
                    // The raw HBRUSH is read after the add-ref, so the brush stays alive until the
                    // release in finally.
                    __hbrFore_local = (global::Windows.Win32.Graphics.Gdi.HBRUSH)hbrFore.DangerousGetHandle();
                }
                else
                {
                    // A null foreground brush is sent as zero rather than rejected.
                    __hbrFore_local = (global::Windows.Win32.Graphics.Gdi.HBRUSH)(nint)0;
                }

                // The callback and the lData and wData values are forwarded as given.
                global::Windows.Win32.Foundation.BOOL __result = DrawState(hdc, __hbrFore_local, qfnCallBack, lData, wData, x, y, cx, cy, uFlags);
                return __result;
            }
            finally
            {
                if (hbrFore_addref)
                {
                    hbrFore!.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="TabbedTextOut(HDC, int, int, PCWSTR, int, int, int*, int)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe int TabbedTextOut(global::Windows.Win32.Graphics.Gdi.HDC hdc, int x, int y, string? lpString, int chCount, int nTabPositions, int* lpnTabStopPositions, int nTabOrigin)
        {
            // ChCount is forwarded as given, so the caller, not lpString.Length, decides how many
            // characters the native call reads.
            fixed (char* pLpString = lpString)
            {
                // The tab stop pointer and count pass through unchanged; only the string is
                // pinned.
                int __result = TabbedTextOut(hdc, x, y, (global::Windows.Win32.Foundation.PCWSTR)pLpString, chCount, nTabPositions, lpnTabStopPositions, nTabOrigin);
                return __result;
            }
        }

        /// <inheritdoc cref="GetTabbedTextExtent(HDC, PCWSTR, int, int, int*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe uint GetTabbedTextExtent(global::Windows.Win32.Graphics.Gdi.HDC hdc, string? lpString, int chCount, int nTabPositions, int* lpnTabStopPositions)
        {
            // The string is pinned as in TabbedTextOut; the native call measures it and does not
            // draw it.
            fixed (char* pLpString = lpString)
            {
                // The uint packs height into the high word and width into the low word: a result
                // of 0x00100050 means 16 units high and 80 wide.
                uint __result = GetTabbedTextExtent(hdc, (global::Windows.Win32.Foundation.PCWSTR)pLpString, chCount, nTabPositions, lpnTabStopPositions);
                return __result;
            }
        }

        /// <inheritdoc cref="GetDCEx(HWND, HRGN, GET_DCX_FLAGS)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static global::Windows.Win32.Graphics.Gdi.HDC GetDCEx(global::Windows.Win32.Foundation.HWND hWnd, global::System.Runtime.InteropServices.SafeHandle? hrgnClip, global::Windows.Win32.Graphics.Gdi.GET_DCX_FLAGS flags)
        {
            // Not unsafe: nothing is pinned here, and only the clip region's reference count is
            // managed around the call.
            bool hrgnClip_addref = false;
            try
            {
                global::Windows.Win32.Graphics.Gdi.HRGN __hrgnClip_local;
                if (hrgnClip is not null)
                {
                    hrgnClip.DangerousAddRef(ref hrgnClip_addref);
                    __hrgnClip_local = (global::Windows.Win32.Graphics.Gdi.HRGN)hrgnClip.DangerousGetHandle();
                }
                else
                {
                    // A null clip region is sent as a zero HRGN.
                    __hrgnClip_local = (global::Windows.Win32.Graphics.Gdi.HRGN)(nint)0;
                }

                // The returned HDC is a plain struct with no wrapper, so nothing in this method
                // releases the device context.
                global::Windows.Win32.Graphics.Gdi.HDC __result = GetDCEx(hWnd, __hrgnClip_local, flags);
                return __result;
            }
            finally
            {
                if (hrgnClip_addref)
                {
                    hrgnClip!.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="BeginPaint(HWND, PAINTSTRUCT*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Graphics.Gdi.HDC BeginPaint(global::Windows.Win32.Foundation.HWND hWnd, out global::Windows.Win32.Graphics.Gdi.PAINTSTRUCT lpPaint)
        {
            // BeginPaint fills the PAINTSTRUCT through the pinned pointer, and the caller then
            // hands that same structure to EndPaint.
            fixed (global::Windows.Win32.Graphics.Gdi.PAINTSTRUCT* pLpPaint = &lpPaint)
            {
                global::Windows.Win32.Graphics.Gdi.HDC __result = BeginPaint(hWnd, pLpPaint);
                return __result;
            }
        }

        /// <inheritdoc cref="EndPaint(HWND, PAINTSTRUCT*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL EndPaint(global::Windows.Win32.Foundation.HWND hWnd, in global::Windows.Win32.Graphics.Gdi.PAINTSTRUCT lpPaint)
        {
            // EndPaint only reads the structure, hence in; it should be the value that BeginPaint
            // wrote for the same window.
            fixed (global::Windows.Win32.Graphics.Gdi.PAINTSTRUCT* pLpPaint = &lpPaint)
            {
                global::Windows.Win32.Foundation.BOOL __result = EndPaint(hWnd, pLpPaint);
                return __result;
            }
        }

        /// <inheritdoc cref="GetUpdateRgn(HWND, HRGN)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static global::Windows.Win32.Graphics.Gdi.GDI_REGION_TYPE GetUpdateRgn(global::Windows.Win32.Foundation.HWND hWnd, global::System.Runtime.InteropServices.SafeHandle hRgn, global::Windows.Win32.Foundation.BOOL bErase)
        {
            // HRgn is not nullable here, because the native call needs an existing region to copy
            // the update area into.
            bool hRgn_addref = false;
            try
            {
                global::Windows.Win32.Graphics.Gdi.HRGN __hRgn_local;
                if (hRgn is not null)
                {
                    hRgn.DangerousAddRef(ref hRgn_addref);
                    __hRgn_local = (global::Windows.Win32.Graphics.Gdi.HRGN)hRgn.DangerousGetHandle();
                }
                else
                {
                    // The throw comes before any add-ref, so the flag is still false and finally
                    // does not try to release.
                    throw new global::System.ArgumentNullException(nameof(hRgn));;
                }

                // The region type comes from the native call, and the update area is written into
                // the caller's region object.
                global::Windows.Win32.Graphics.Gdi.GDI_REGION_TYPE __result = GetUpdateRgn(hWnd, __hRgn_local, bErase);
                return __result;
            }
            finally
            {
                if (hRgn_addref)
                {
                    hRgn!.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="SetWindowRgn(HWND, HRGN, BOOL)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static int SetWindowRgn(global::Windows.Win32.Foundation.HWND hWnd, global::System.Runtime.InteropServices.SafeHandle? hRgn, global::Windows.Win32.Foundation.BOOL bRedraw)
        {
            // The region may be null; a zero handle passed to the native call clears the window
            // region.
            bool hRgn_addref = false;
            try
            {
                global::Windows.Win32.Graphics.Gdi.HRGN __hRgn_local;
                if (hRgn is not null)
                {
                    hRgn.DangerousAddRef(ref hRgn_addref);
                    __hRgn_local = (global::Windows.Win32.Graphics.Gdi.HRGN)hRgn.DangerousGetHandle();
                }
                else
                {
                    __hRgn_local = (global::Windows.Win32.Graphics.Gdi.HRGN)(nint)0;
                }

                // The int result is returned as the native call gives it.
                int __result = SetWindowRgn(hWnd, __hRgn_local, bRedraw);
                return __result;
            }
            finally
            {
                if (hRgn_addref)
                {
                    // Releases only if the add-ref earlier in this method succeeded.
                    hRgn!.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="GetWindowRgn(HWND, HRGN)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static global::Windows.Win32.Graphics.Gdi.GDI_REGION_TYPE GetWindowRgn(global::Windows.Win32.Foundation.HWND hWnd, global::System.Runtime.InteropServices.SafeHandle hRgn)
        {
            // A region is required, because the native call copies the window region into it; a
            // null region throws before any native call.
            bool hRgn_addref = false;
            try
            {
                global::Windows.Win32.Graphics.Gdi.HRGN __hRgn_local;
                if (hRgn is not null)
                {
                    hRgn.DangerousAddRef(ref hRgn_addref);
                    __hRgn_local = (global::Windows.Win32.Graphics.Gdi.HRGN)hRgn.DangerousGetHandle();
                }
                else
                {
                    // Thrown inside try while the flag is false, so finally skips the release.
                    throw new global::System.ArgumentNullException(nameof(hRgn));;
                }

                global::Windows.Win32.Graphics.Gdi.GDI_REGION_TYPE __result = GetWindowRgn(hWnd, __hRgn_local);
                return __result;
            }
            finally
            {
                if (hRgn_addref)
                {
                    hRgn!.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="GetWindowRgnBox(HWND, RECT*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Graphics.Gdi.GDI_REGION_TYPE GetWindowRgnBox(global::Windows.Win32.Foundation.HWND hWnd, out global::Windows.Win32.Foundation.RECT lprc)
        {
            // The bounding box is written through the pinned pointer into the caller's out RECT.
            fixed (global::Windows.Win32.Foundation.RECT* pLprc = &lprc)
            {
                global::Windows.Win32.Graphics.Gdi.GDI_REGION_TYPE __result = GetWindowRgnBox(hWnd, pLprc);
                return __result;
            }
        }

        /// <inheritdoc cref="InvalidateRgn(HWND, HRGN, BOOL)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static global::Windows.Win32.Foundation.BOOL InvalidateRgn(global::Windows.Win32.Foundation.HWND hWnd, global::System.Runtime.InteropServices.SafeHandle? hRgn, global::Windows.Win32.Foundation.BOOL bErase)
        {
            // A null region is allowed and sent as zero, which the native call takes as the whole
            // client area.
            bool hRgn_addref = false;
            try
            {
                global::Windows.Win32.Graphics.Gdi.HRGN __hRgn_local;
                if (hRgn is not null)
                {
                    hRgn.DangerousAddRef(ref hRgn_addref);
                    __hRgn_local = (global::Windows.Win32.Graphics.Gdi.HRGN)hRgn.DangerousGetHandle();
                }
                else
                {
                    // Zero handle for a null SafeHandle, as in the other nullable region wrappers.
                    __hRgn_local = (global::Windows.Win32.Graphics.Gdi.HRGN)(nint)0;
                }

                global::Windows.Win32.Foundation.BOOL __result = InvalidateRgn(hWnd, __hRgn_local, bErase);
                return __result;
            }
            finally
            {
                if (hRgn_addref)
                {
                    hRgn!.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="ValidateRgn(HWND, HRGN)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static global::Windows.Win32.Foundation.BOOL ValidateRgn(global::Windows.Win32.Foundation.HWND hWnd, global::System.Runtime.InteropServices.SafeHandle? hRgn)
        {
            // Same nullable handling as InvalidateRgn: a null region is sent as zero.
            bool hRgn_addref = false;
            try
            {
                global::Windows.Win32.Graphics.Gdi.HRGN __hRgn_local;
                if (hRgn is not null)
                {
                    hRgn.DangerousAddRef(ref hRgn_addref);
                    __hRgn_local = (global::Windows.Win32.Graphics.Gdi.HRGN)hRgn.DangerousGetHandle();
                }
                else
                {
                    __hRgn_local = (global::Windows.Win32.Graphics.Gdi.HRGN)(nint)0;
                }

                // The add-ref keeps the region alive across this call only.
                global::Windows.Win32.Foundation.BOOL __result = ValidateRgn(hWnd, __hRgn_local);
                return __result;
            }
            finally
            {
                if (hRgn_addref)
                {
                    hRgn!.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="ClientToScreen(HWND, Point*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL ClientToScreen(global::Windows.Win32.Foundation.HWND hWnd, ref global::System.Drawing.Point lpPoint)
        {
            // System.Drawing.Point is passed by pointer as the native point; the conversion
            // happens in place: client point (10,20) in a client area whose top-left is at screen
            // (100,200) becomes (110,220).
            fixed (global::System.Drawing.Point* pLpPoint = &lpPoint)
            {
                global::Windows.Win32.Foundation.BOOL __result = ClientToScreen(hWnd, pLpPoint);
                return __result;
            }
        }

        /// <inheritdoc cref="ScreenToClient(HWND, Point*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL ScreenToClient(global::Windows.Win32.Foundation.HWND hWnd, ref global::System.Drawing.Point lpPoint)
        {
            // The reverse of ClientToScreen, again in place: screen point (110,220) with the same
            // client origin (100,200) becomes (10,20).
            fixed (global::System.Drawing.Point* pLpPoint = &lpPoint)
            {
                global::Windows.Win32.Foundation.BOOL __result = ScreenToClient(hWnd, pLpPoint);
                return __result;
            }
        }

        /// <inheritdoc cref="GetSysColorBrush(SYS_COLOR_INDEX)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe DeleteObjectSafeHandle GetSysColorBrush_SafeHandle(global::Windows.Win32.Graphics.Gdi.SYS_COLOR_INDEX nIndex)
        {
            // The _SafeHandle suffix is needed because C# cannot overload on return type alone;
            // nothing is pinned, and the raw brush is read first.
            global::Windows.Win32.Graphics.Gdi.HBRUSH __result = GetSysColorBrush(nIndex);
            // The raw HBRUSH is cast to nint for the constructor, and true is passed as its second
            // argument.
            return new DeleteObjectSafeHandle((nint)__result, true);
        }

        /// <inheritdoc cref="DrawFocusRect(HDC, RECT*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL DrawFocusRect(global::Windows.Win32.Graphics.Gdi.HDC hDC, in global::Windows.Win32.Foundation.RECT lprc)
        {
            // The focus rectangle is read-only input, pinned for the duration of the call.
            fixed (global::Windows.Win32.Foundation.RECT* pLprc = &lprc)
            {
                global::Windows.Win32.Foundation.BOOL __result = DrawFocusRect(hDC, pLprc);
                return __result;
            }
        }

        /// <inheritdoc cref="FillRect(HDC, RECT*, HBRUSH)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe int FillRect(global::Windows.Win32.Graphics.Gdi.HDC hDC, in global::Windows.Win32.Foundation.RECT lprc, global::System.Runtime.InteropServices.SafeHandle hbr)
        {
            // Here the rectangle is pinned before the brush is checked, so a null brush throws
            // inside fixed and finally still runs.
            bool hbr_addref = false;
            try
            {
                fixed (global::Windows.Win32.Foundation.RECT* pLprc = &lprc)
                {
                    global::Windows.Win32.Graphics.Gdi.HBRUSH __hbr_local;
                    if (hbr is not null)
                    {
                        hbr.DangerousAddRef(ref hbr_addref);
                        __hbr_local = (global::Windows.Win32.Graphics.Gdi.HBRUSH)hbr.DangerousGetHandle();
                    }
                    else
                    {
                        // hbr is not nullable; the exception leaves the fixed block and reaches
                        // finally with the flag still false.
                        throw new global::System.ArgumentNullException(nameof(hbr));;
                    }

                    // Both the pinned rectangle and the add-ref'd brush stay valid for the whole
                    // native call.
                    int __result = FillRect(hDC, pLprc, __hbr_local);
                    return __result;
                }
            }
            finally
            {
                if (hbr_addref)
                {
                    hbr!.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="FrameRect(HDC, RECT*, HBRUSH)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe int FrameRect(global::Windows.Win32.Graphics.Gdi.HDC hDC, in global::Windows.Win32.Foundation.RECT lprc, global::System.Runtime.InteropServices.SafeHandle hbr)
        {
            // Same order as FillRect: pin the rectangle, check and add-ref the brush, call, then
            // release in finally.
            bool hbr_addref = false;
            try
            {
                fixed (global::Windows.Win32.Foundation.RECT* pLprc = &lprc)
                {
                    global::Windows.Win32.Graphics.Gdi.HBRUSH __hbr_local;
                    if (hbr is not null)
                    {
                        hbr.DangerousAddRef(ref hbr_addref);
                        __hbr_local = (global::Windows.Win32.Graphics.Gdi.HBRUSH)hbr.DangerousGetHandle();
                    }
                    else
                    {
                        // A null brush throws before the native call, and nothing is released
                        // afterwards.
                        throw new global::System.ArgumentNullException(nameof(hbr));;
                    }

                    int __result = FrameRect(hDC, pLprc, __hbr_local);
                    return __result;
                }
            }
            finally
            {
                if (hbr_addref)
                {
                    hbr!.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="InvertRect(HDC, RECT*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL InvertRect(global::Windows.Win32.Graphics.Gdi.HDC hDC, in global::Windows.Win32.Foundation.RECT lprc)
        {
            // No handle to manage, so only the rectangle is pinned.
            fixed (global::Windows.Win32.Foundation.RECT* pLprc = &lprc)
            {
                global::Windows.Win32.Foundation.BOOL __result = InvertRect(hDC, pLprc);
                return __result;
            }
        }

        /// <inheritdoc cref="SetRect(RECT*, int, int, int, int)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL SetRect(out global::Windows.Win32.Foundation.RECT lprc, int xLeft, int yTop, int xRight, int yBottom)
        {
            // Out RECT filled from the four values: SetRect(out r, 1, 2, 3, 4) gives left 1, top
            // 2, right 3, bottom 4.
            fixed (global::Windows.Win32.Foundation.RECT* pLprc = &lprc)
            {
                global::Windows.Win32.Foundation.BOOL __result = SetRect(pLprc, xLeft, yTop, xRight, yBottom);
                return __result;
            }
        }

        /// <inheritdoc cref="SetRectEmpty(RECT*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL SetRectEmpty(out global::Windows.Win32.Foundation.RECT lprc)
        {
            // The native call writes an all-zero rectangle into the caller's out variable.
            fixed (global::Windows.Win32.Foundation.RECT* pLprc = &lprc)
            {
                global::Windows.Win32.Foundation.BOOL __result = SetRectEmpty(pLprc);
                return __result;
            }
        }

        /// <inheritdoc cref="CopyRect(RECT*, RECT*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL CopyRect(out global::Windows.Win32.Foundation.RECT lprcDst, in global::Windows.Win32.Foundation.RECT lprcSrc)
        {
            // The source is pinned before the destination; the order of the fixed statements does
            // not matter because each pointer is passed by name.
            fixed (global::Windows.Win32.Foundation.RECT* pLprcSrc = &lprcSrc)
            fixed (global::Windows.Win32.Foundation.RECT* pLprcDst = &lprcDst)
            {
                global::Windows.Win32.Foundation.BOOL __result = CopyRect(pLprcDst, pLprcSrc);
                return __result;
            }
        }

        /// <inheritdoc cref="InflateRect(RECT*, int, int)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL InflateRect(ref global::Windows.Win32.Foundation.RECT lprc, int dx, int dy)
        {
            // Grows the rectangle in place on every side: (10,10,20,20) with dx 2 and dy 3 becomes
            // (8,7,22,23); negative values shrink it.
            fixed (global::Windows.Win32.Foundation.RECT* pLprc = &lprc)
            {
                global::Windows.Win32.Foundation.BOOL __result = InflateRect(pLprc, dx, dy);
                return __result;
            }
        }

        /// <inheritdoc cref="IntersectRect(RECT*, RECT*, RECT*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL IntersectRect(out global::Windows.Win32.Foundation.RECT lprcDst, in global::Windows.Win32.Foundation.RECT lprcSrc1, in global::Windows.Win32.Foundation.RECT lprcSrc2)
        {
            // Three rectangles are pinned at once; (0,0,10,10) and (5,5,15,15) give (5,5,10,10),
            // with a nonzero result when the overlap is not empty.
            fixed (global::Windows.Win32.Foundation.RECT* pLprcSrc1 = &lprcSrc1)
            fixed (global::Windows.Win32.Foundation.RECT* pLprcSrc2 = &lprcSrc2)
            fixed (global::Windows.Win32.Foundation.RECT* pLprcDst = &lprcDst)
            {
                global::Windows.Win32.Foundation.BOOL __result = IntersectRect(pLprcDst, pLprcSrc1, pLprcSrc2);
                return __result;
            }
        }

        /// <inheritdoc cref="UnionRect(RECT*, RECT*, RECT*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL UnionRect(out global::Windows.Win32.Foundation.RECT lprcDst, in global::Windows.Win32.Foundation.RECT lprcSrc1, in global::Windows.Win32.Foundation.RECT lprcSrc2)
        {
            // Writes the smallest rectangle that holds both: (0,0,10,10) and (5,5,15,15) give
            // (0,0,15,15).
            fixed (global::Windows.Win32.Foundation.RECT* pLprcSrc1 = &lprcSrc1)
            fixed (global::Windows.Win32.Foundation.RECT* pLprcSrc2 = &lprcSrc2)
            fixed (global::Windows.Win32.Foundation.RECT* pLprcDst = &lprcDst)
            {
                global::Windows.Win32.Foundation.BOOL __result = UnionRect(pLprcDst, pLprcSrc1, pLprcSrc2);
                return __result;
            }
        }

        /// <inheritdoc cref="SubtractRect(RECT*, RECT*, RECT*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL SubtractRect(out global::Windows.Win32.Foundation.RECT lprcDst, in global::Windows.Win32.Foundation.RECT lprcSrc1, in global::Windows.Win32.Foundation.RECT lprcSrc2)
        {
            // The result shrinks only when the second rectangle covers a full side of the first:
            // (0,0,10,10) minus (5,0,10,10) gives (0,0,5,10); otherwise the first rectangle is
            // copied unchanged.
            fixed (global::Windows.Win32.Foundation.RECT* pLprcSrc1 = &lprcSrc1)
            fixed (global::Windows.Win32.Foundation.RECT* pLprcSrc2 = &lprcSrc2)
            fixed (global::Windows.Win32.Foundation.RECT* pLprcDst = &lprcDst)
            {
                global::Windows.Win32.Foundation.BOOL __result = SubtractRect(pLprcDst, pLprcSrc1, pLprcSrc2);
                return __result;
            }
        }

        /// <inheritdoc cref="OffsetRect(RECT*, int, int)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL OffsetRect(ref global::Windows.Win32.Foundation.RECT lprc, int dx, int dy)
        {
            // Moves the rectangle in place: (0,0,10,10) with dx 3 and dy -2 becomes (3,-2,13,8).
            fixed (global::Windows.Win32.Foundation.RECT* pLprc = &lprc)
            {
                global::Windows.Win32.Foundation.BOOL __result = OffsetRect(pLprc, dx, dy);
                return __result;
            }
        }
    }
}
