/*
 * Adds overloads of menu, accelerator and related user-interface calls that take a SafeHandle, or
 * return a wrapper object, in place of raw handles, and forward to the raw-handle overloads of the
 * same names. A SafeHandle-taking wrapper clears an add-ref flag, enters try, pins any ref, in,
 * out or string argument with fixed, checks the handle for null, calls DangerousAddRef, reads the
 * raw value, makes the raw call, and in finally calls DangerousRelease only if the flag was set.
 * Most wrappers throw ArgumentNullException for a null handle, but a few optional ones (LoadMenu's
 * instance, SetMenu's menu, GetMenuItemCount, the two bitmaps and DragObject's cursor) pass a zero
 * handle instead. The _SafeHandle variants do the reverse: they take the raw value a call returns
 * and hand it to a wrapper object. OverloadResolutionPriority(1) makes the C# compiler prefer
 * these overloads when a call could bind to more than one.
 */
namespace Windows.Win32
{
    public static partial class Api
    {
        /// <inheritdoc cref="CreateAcceleratorTable(Windows.Win32.UI.WindowsAndMessaging.ACCEL*, int)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe DestroyAcceleratorTableSafeHandle CreateAcceleratorTable_SafeHandle(Windows.Win32.UI.WindowsAndMessaging.ACCEL* paccel, int cAccel)
        {
            // The pointer and count are passed straight through with no check here, so the caller
            // must keep paccel valid for cAccel entries for the length of the call; whatever
            // handle value comes back, zero included, is wrapped unchanged.
            Windows.Win32.UI.WindowsAndMessaging.HACCEL result_ = CreateAcceleratorTable(paccel, cAccel);
            // The raw handle goes into a new wrapper along with true; this method keeps no
            // reference to it, so the returned object is the caller's only hold on it.
            return new DestroyAcceleratorTableSafeHandle(result_, true);
        }

        /// <inheritdoc cref="CopyAcceleratorTable(Windows.Win32.UI.WindowsAndMessaging.HACCEL, Windows.Win32.UI.WindowsAndMessaging.ACCEL*, int)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe int CopyAcceleratorTable(global::System.Runtime.InteropServices.SafeHandle hAccelSrc, Windows.Win32.UI.WindowsAndMessaging.ACCEL* lpAccelDst, int cAccelEntries)
        {
            // The flag starts false so that finally releases only a reference that was actually
            // taken; DangerousAddRef sets it true only once the count has been incremented, so an
            // exception before or inside that call leaves nothing to undo.
            bool hAccelSrc_addRef = false;
            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HACCEL hAccelSrc_local;
                // A null hAccelSrc fails here, before any add-ref, so the flag stays false and the
                // finally block does nothing.
                if (hAccelSrc is null)
                {
                    throw new global::System.ArgumentNullException(nameof(hAccelSrc));
                }
                else
                {
                    // Taking a reference keeps another thread or the finalizer from releasing the
                    // handle while its raw value is in use; if the SafeHandle is already closed,
                    // DangerousAddRef throws ObjectDisposedException and the native call is never
                    // made.
                    hAccelSrc.DangerousAddRef(ref hAccelSrc_addRef);
                    // The raw value is read only after the add-ref succeeds, so it stays valid
                    // until the matching release in finally.
                    hAccelSrc_local = (Windows.Win32.UI.WindowsAndMessaging.HACCEL)hAccelSrc.DangerousGetHandle();
                }
                // The destination pointer and entry count are forwarded untouched, and the native
                // int result is returned as is.
                int result_ = CopyAcceleratorTable(hAccelSrc_local, lpAccelDst, cAccelEntries);
                return result_;
            }
            finally
            {
                // Paired with the add-ref above; this runs on the normal return and on any
                // exception thrown by the native call.
                if (hAccelSrc_addRef) hAccelSrc.DangerousRelease();
            }
        }

        /// <inheritdoc cref="TranslateAccelerator(Windows.Win32.Foundation.HWND, Windows.Win32.UI.WindowsAndMessaging.HACCEL, Windows.Win32.UI.WindowsAndMessaging.MSG*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe int TranslateAccelerator(Windows.Win32.Foundation.HWND hWnd, global::System.Runtime.InteropServices.SafeHandle hAccTable, in Windows.Win32.UI.WindowsAndMessaging.MSG lpMsg)
        {
            // Same add-ref bookkeeping as CopyAcceleratorTable; this flag guards the single
            // release in finally.
            bool hAccTable_addRef = false;
            try
            {
                // The caller's MSG arrives by in reference and is pinned rather than copied, so
                // the native call reads the caller's own struct; the pin lasts until this block
                // ends, which covers the call.
                fixed (Windows.Win32.UI.WindowsAndMessaging.MSG* lpMsg_ptr = &lpMsg)
                {
                    Windows.Win32.UI.WindowsAndMessaging.HACCEL hAccTable_local;
                    // The null check sits inside the fixed block, so pinning comes first; a null
                    // table still throws before any add-ref and before the native call.
                    if (hAccTable is null)
                    {
                        throw new global::System.ArgumentNullException(nameof(hAccTable));
                    }
                    else
                    {
                        // Keeps hAccTable alive across the native call; throws
                        // ObjectDisposedException if it was already closed, leaving the flag
                        // false.
                        hAccTable.DangerousAddRef(ref hAccTable_addRef);
                        hAccTable_local = (Windows.Win32.UI.WindowsAndMessaging.HACCEL)hAccTable.DangerousGetHandle();
                    }
                    // hWnd is already a raw handle and goes through without any reference
                    // counting; only the accelerator table is protected.
                    int result_ = TranslateAccelerator(hWnd, hAccTable_local, lpMsg_ptr);
                    return result_;
                }
            }
            finally
            {
                // Releases the table reference on both the return path and the exception path.
                if (hAccTable_addRef) hAccTable.DangerousRelease();
            }
        }

        /// <inheritdoc cref="LoadMenu(Windows.Win32.Foundation.HINSTANCE, Windows.Win32.Foundation.PCWSTR)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe DestroyMenuSafeHandle LoadMenu(global::System.Runtime.InteropServices.SafeHandle hInstance, string lpMenuName)
        {
            // The flag matters only when hInstance is non-null, since the null branch below takes
            // no reference.
            bool hInstance_addRef = false;
            try
            {
                // Pinning a string yields a null pointer for a null string, otherwise a pointer to
                // its first character; .NET strings are null-terminated in memory, so the native
                // side reads a terminated wide string without a copy.
                fixed (char* lpMenuName_ptr = lpMenuName)
                {
                    Windows.Win32.Foundation.HINSTANCE hInstance_local;
                    // Here null is not an error: it becomes a zero instance handle. For example
                    // LoadMenu(null, "Main") passes zero and a pointer to "Main", takes no
                    // reference, and finally skips the release.
                    if (hInstance is null)
                    {
                        hInstance_local = (Windows.Win32.Foundation.HINSTANCE)global::System.IntPtr.Zero;
                    }
                    else
                    {
                        // Only a non-null hInstance is add-ref'd, which keeps it valid across
                        // LoadMenu.
                        hInstance.DangerousAddRef(ref hInstance_addRef);
                        hInstance_local = (Windows.Win32.Foundation.HINSTANCE)hInstance.DangerousGetHandle();
                    }
                    // The pinned name pointer and the instance value are both valid only inside
                    // this block, so the native call and the wrapping of its result happen here.
                    Windows.Win32.UI.WindowsAndMessaging.HMENU result_ = LoadMenu(hInstance_local, lpMenuName_ptr);
                    // The menu result is wrapped before leaving the fixed block; finally then
                    // releases hInstance, which does not touch the returned wrapper.
                    return new DestroyMenuSafeHandle(result_, true);
                }
            }
            finally
            {
                // Runs only if the non-null branch took a reference.
                if (hInstance_addRef) hInstance.DangerousRelease();
            }
        }

        /// <inheritdoc cref="LoadMenuIndirect(void*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe DestroyMenuSafeHandle LoadMenuIndirect_SafeHandle(void* lpMenuTemplate)
        {
            // The template pointer is forwarded without checks; the caller must keep that memory
            // valid for the call. No SafeHandle is taken, so no try or finally is needed.
            Windows.Win32.UI.WindowsAndMessaging.HMENU result_ = LoadMenuIndirect(lpMenuTemplate);
            // Whatever menu value comes back, zero included, is placed in a new wrapper along with
            // true.
            return new DestroyMenuSafeHandle(result_, true);
        }

        /// <inheritdoc cref="GetMenu(Windows.Win32.Foundation.HWND)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static DestroyMenuSafeHandle GetMenu_SafeHandle(Windows.Win32.Foundation.HWND hWnd)
        {
            // hWnd is raw, so there is nothing to add-ref; the wrapper only changes the result
            // type.
            Windows.Win32.UI.WindowsAndMessaging.HMENU result_ = GetMenu(hWnd);
            // The returned menu value is wrapped with true as the second argument, exactly as the
            // CreateMenu and CreatePopupMenu variants do.
            return new DestroyMenuSafeHandle(result_, true);
        }

        /// <inheritdoc cref="SetMenu(Windows.Win32.Foundation.HWND, Windows.Win32.UI.WindowsAndMessaging.HMENU)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static Windows.Win32.Foundation.BOOL SetMenu(Windows.Win32.Foundation.HWND hWnd, global::System.Runtime.InteropServices.SafeHandle hMenu)
        {
            // Only a non-null hMenu sets this flag; the null branch below takes no reference.
            bool hMenu_addRef = false;
            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HMENU hMenu_local;
                // A null hMenu is accepted and becomes a zero menu handle, which is how a caller
                // passes zero through this SafeHandle overload.
                if (hMenu is null)
                {
                    hMenu_local = (Windows.Win32.UI.WindowsAndMessaging.HMENU)global::System.IntPtr.Zero;
                }
                else
                {
                    // Holds the menu alive across SetMenu; a closed handle throws
                    // ObjectDisposedException here.
                    hMenu.DangerousAddRef(ref hMenu_addRef);
                    hMenu_local = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                }
                // The raw BOOL result is returned unchanged; nothing here checks it or reports an
                // error.
                Windows.Win32.Foundation.BOOL result_ = SetMenu(hWnd, hMenu_local);
                return result_;
            }
            finally
            {
                // Releases only when the non-null branch took a reference.
                if (hMenu_addRef) hMenu.DangerousRelease();
            }
        }

        /// <inheritdoc cref="ChangeMenu(Windows.Win32.UI.WindowsAndMessaging.HMENU, uint, Windows.Win32.Foundation.PCWSTR, uint, uint)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe Windows.Win32.Foundation.BOOL ChangeMenu(global::System.Runtime.InteropServices.SafeHandle hMenu, uint cmd, string lpszNewItem, uint cmdInsert, uint flags)
        {
            // The flag guards the one release in finally.
            bool hMenu_addRef = false;
            try
            {
                // lpszNewItem is pinned in place; a null string becomes a null pointer, and the
                // other arguments are passed as given.
                fixed (char* lpszNewItem_ptr = lpszNewItem)
                {
                    Windows.Win32.UI.WindowsAndMessaging.HMENU hMenu_local;
                    // Unlike SetMenu, ChangeMenu requires a menu: null throws before any reference
                    // is taken.
                    if (hMenu is null)
                    {
                        throw new global::System.ArgumentNullException(nameof(hMenu));
                    }
                    else
                    {
                        // Takes a reference only after the null check passes, so the flag becomes
                        // true only on this path.
                        hMenu.DangerousAddRef(ref hMenu_addRef);
                        hMenu_local = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                    }
                    // cmd, cmdInsert and flags go through as plain uint values with no checks
                    // here.
                    Windows.Win32.Foundation.BOOL result_ = ChangeMenu(hMenu_local, cmd, lpszNewItem_ptr, cmdInsert, flags);
                    return result_;
                }
            }
            finally
            {
                // Runs whether ChangeMenu returns or throws.
                if (hMenu_addRef) hMenu.DangerousRelease();
            }
        }

        /// <inheritdoc cref="HiliteMenuItem(Windows.Win32.Foundation.HWND, Windows.Win32.UI.WindowsAndMessaging.HMENU, uint, uint)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static Windows.Win32.Foundation.BOOL HiliteMenuItem(Windows.Win32.Foundation.HWND hWnd, global::System.Runtime.InteropServices.SafeHandle hMenu, uint uIDHiliteItem, uint uHilite)
        {
            // No argument here needs pinning, so the method has no fixed block.
            bool hMenu_addRef = false;
            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HMENU hMenu_local;
                if (hMenu is null)
                {
                    // A null hMenu throws, leaving the flag false.
                    throw new global::System.ArgumentNullException(nameof(hMenu));
                }
                else
                {
                    hMenu.DangerousAddRef(ref hMenu_addRef);
                    hMenu_local = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                }
                // hWnd is raw and not reference counted; the item id and highlight flags pass
                // straight through.
                Windows.Win32.Foundation.BOOL result_ = HiliteMenuItem(hWnd, hMenu_local, uIDHiliteItem, uHilite);
                return result_;
            }
            finally
            {
                // Releases the menu reference on every exit once it was taken.
                if (hMenu_addRef) hMenu.DangerousRelease();
            }
        }

        /// <inheritdoc cref="GetMenuString(Windows.Win32.UI.WindowsAndMessaging.HMENU, uint, Windows.Win32.Foundation.PWSTR, int, Windows.Win32.UI.WindowsAndMessaging.MENU_ITEM_FLAGS)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static int GetMenuString(global::System.Runtime.InteropServices.SafeHandle hMenu, uint uIDItem, Windows.Win32.Foundation.PWSTR lpString, int cchMax, Windows.Win32.UI.WindowsAndMessaging.MENU_ITEM_FLAGS flags)
        {
            // lpString is a PWSTR passed as is, not pinned here, so the caller owns that buffer
            // and must keep it valid and at least cchMax characters long.
            bool hMenu_addRef = false;
            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HMENU hMenu_local;
                if (hMenu is null)
                {
                    // A null hMenu is rejected before any add-ref.
                    throw new global::System.ArgumentNullException(nameof(hMenu));
                }
                else
                {
                    hMenu.DangerousAddRef(ref hMenu_addRef);
                    hMenu_local = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                }
                // The int result from the raw call is returned unchanged.
                int result_ = GetMenuString(hMenu_local, uIDItem, lpString, cchMax, flags);
                return result_;
            }
            finally
            {
                // Undoes the add-ref above.
                if (hMenu_addRef) hMenu.DangerousRelease();
            }
        }

        /// <inheritdoc cref="GetMenuState(Windows.Win32.UI.WindowsAndMessaging.HMENU, uint, Windows.Win32.UI.WindowsAndMessaging.MENU_ITEM_FLAGS)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static uint GetMenuState(global::System.Runtime.InteropServices.SafeHandle hMenu, uint uId, Windows.Win32.UI.WindowsAndMessaging.MENU_ITEM_FLAGS uFlags)
        {
            // Same add-ref pattern; no pinning is needed because every other argument is a value.
            bool hMenu_addRef = false;
            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HMENU hMenu_local;
                if (hMenu is null)
                {
                    // Null hMenu throws ArgumentNullException here.
                    throw new global::System.ArgumentNullException(nameof(hMenu));
                }
                else
                {
                    hMenu.DangerousAddRef(ref hMenu_addRef);
                    hMenu_local = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                }
                // The uint state value from the native call is returned unchanged, with no
                // decoding.
                uint result_ = GetMenuState(hMenu_local, uId, uFlags);
                return result_;
            }
            finally
            {
                // Releases the menu reference on both exit paths.
                if (hMenu_addRef) hMenu.DangerousRelease();
            }
        }

        /// <inheritdoc cref="GetSystemMenu(Windows.Win32.Foundation.HWND, Windows.Win32.Foundation.BOOL)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static DestroyMenuSafeHandle GetSystemMenu_SafeHandle(Windows.Win32.Foundation.HWND hWnd, Windows.Win32.Foundation.BOOL bRevert)
        {
            // Both arguments are raw values, so no reference counting is needed; the result is
            // wrapped like the other _SafeHandle variants.
            Windows.Win32.UI.WindowsAndMessaging.HMENU result_ = GetSystemMenu(hWnd, bRevert);
            return new DestroyMenuSafeHandle(result_, true);
        }

        /// <inheritdoc cref="CreateMenu()"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static DestroyMenuSafeHandle CreateMenu_SafeHandle()
        {
            // CreateMenu takes no arguments, so this variant only converts the returned menu value
            // into a wrapper.
            Windows.Win32.UI.WindowsAndMessaging.HMENU result_ = CreateMenu();
            return new DestroyMenuSafeHandle(result_, true);
        }

        /// <inheritdoc cref="CreatePopupMenu()"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static DestroyMenuSafeHandle CreatePopupMenu_SafeHandle()
        {
            // Same as CreateMenu_SafeHandle, but starting from CreatePopupMenu.
            Windows.Win32.UI.WindowsAndMessaging.HMENU result_ = CreatePopupMenu();
            return new DestroyMenuSafeHandle(result_, true);
        }

        /// <inheritdoc cref="CheckMenuItem(Windows.Win32.UI.WindowsAndMessaging.HMENU, uint, uint)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static uint CheckMenuItem(global::System.Runtime.InteropServices.SafeHandle hMenu, uint uIDCheckItem, uint uCheck)
        {
            // Guards the release of hMenu in finally.
            bool hMenu_addRef = false;
            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HMENU hMenu_local;
                if (hMenu is null)
                {
                    // Null hMenu throws before any reference is taken.
                    throw new global::System.ArgumentNullException(nameof(hMenu));
                }
                else
                {
                    hMenu.DangerousAddRef(ref hMenu_addRef);
                    hMenu_local = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                }
                // uIDCheckItem and uCheck are forwarded as plain uint values, and the
                // previous-state uint is returned as is.
                uint result_ = CheckMenuItem(hMenu_local, uIDCheckItem, uCheck);
                return result_;
            }
            finally
            {
                // Releases once the add-ref has succeeded.
                if (hMenu_addRef) hMenu.DangerousRelease();
            }
        }

        /// <inheritdoc cref="EnableMenuItem(Windows.Win32.UI.WindowsAndMessaging.HMENU, uint, Windows.Win32.UI.WindowsAndMessaging.MENU_ITEM_FLAGS)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static Windows.Win32.Foundation.BOOL EnableMenuItem(global::System.Runtime.InteropServices.SafeHandle hMenu, uint uIDEnableItem, Windows.Win32.UI.WindowsAndMessaging.MENU_ITEM_FLAGS uEnable)
        {
            // Guards the release of hMenu in finally.
            bool hMenu_addRef = false;
            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HMENU hMenu_local;
                if (hMenu is null)
                {
                    // Null hMenu throws.
                    throw new global::System.ArgumentNullException(nameof(hMenu));
                }
                else
                {
                    hMenu.DangerousAddRef(ref hMenu_addRef);
                    hMenu_local = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                }
                // The flag argument is a typed MENU_ITEM_FLAGS value passed unchanged, and the
                // BOOL result is returned as is.
                Windows.Win32.Foundation.BOOL result_ = EnableMenuItem(hMenu_local, uIDEnableItem, uEnable);
                return result_;
            }
            finally
            {
                // Releases the add-ref on every exit.
                if (hMenu_addRef) hMenu.DangerousRelease();
            }
        }

        /// <inheritdoc cref="GetSubMenu(Windows.Win32.UI.WindowsAndMessaging.HMENU, int)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static DestroyMenuSafeHandle GetSubMenu(global::System.Runtime.InteropServices.SafeHandle hMenu, int nPos)
        {
            // The input menu is protected only for the duration of this call; the returned submenu
            // is a separate wrapper object.
            bool hMenu_addRef = false;
            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HMENU hMenu_local;
                if (hMenu is null)
                {
                    // A null parent menu throws before any add-ref.
                    throw new global::System.ArgumentNullException(nameof(hMenu));
                }
                else
                {
                    hMenu.DangerousAddRef(ref hMenu_addRef);
                    hMenu_local = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                }
                // nPos is forwarded unchecked, so any range handling is left to the native call.
                Windows.Win32.UI.WindowsAndMessaging.HMENU result_ = GetSubMenu(hMenu_local, nPos);
                // The submenu value is wrapped before finally runs; releasing the parent reference
                // afterwards does not affect the returned wrapper.
                return new DestroyMenuSafeHandle(result_, true);
            }
            finally
            {
                if (hMenu_addRef) hMenu.DangerousRelease();
            }
        }

        /// <inheritdoc cref="GetMenuItemID(Windows.Win32.UI.WindowsAndMessaging.HMENU, int)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static uint GetMenuItemID(global::System.Runtime.InteropServices.SafeHandle hMenu, int nPos)
        {
            // Guards the release of hMenu in finally.
            bool hMenu_addRef = false;
            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HMENU hMenu_local;
                if (hMenu is null)
                {
                    // Null hMenu throws ArgumentNullException.
                    throw new global::System.ArgumentNullException(nameof(hMenu));
                }
                else
                {
                    hMenu.DangerousAddRef(ref hMenu_addRef);
                    hMenu_local = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                }
                // The position is forwarded as given, and the uint item id is returned unchanged.
                uint result_ = GetMenuItemID(hMenu_local, nPos);
                return result_;
            }
            finally
            {
                if (hMenu_addRef) hMenu.DangerousRelease();
            }
        }

        /// <inheritdoc cref="GetMenuItemCount(Windows.Win32.UI.WindowsAndMessaging.HMENU)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static int GetMenuItemCount(global::System.Runtime.InteropServices.SafeHandle hMenu)
        {
            // Only a non-null hMenu sets this flag.
            bool hMenu_addRef = false;
            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HMENU hMenu_local;
                if (hMenu is null)
                {
                    // Null is allowed here and becomes a zero menu handle, so
                    // GetMenuItemCount(null) reaches the native call with zero instead of
                    // throwing.
                    hMenu_local = (Windows.Win32.UI.WindowsAndMessaging.HMENU)global::System.IntPtr.Zero;
                }
                else
                {
                    hMenu.DangerousAddRef(ref hMenu_addRef);
                    hMenu_local = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                }
                // The int count comes back untouched, including any failure value the native call
                // returns.
                int result_ = GetMenuItemCount(hMenu_local);
                return result_;
            }
            finally
            {
                if (hMenu_addRef) hMenu.DangerousRelease();
            }
        }

        /// <inheritdoc cref="InsertMenu(Windows.Win32.UI.WindowsAndMessaging.HMENU, uint, Windows.Win32.UI.WindowsAndMessaging.MENU_ITEM_FLAGS, nuint, Windows.Win32.Foundation.PCWSTR)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe Windows.Win32.Foundation.BOOL InsertMenu(global::System.Runtime.InteropServices.SafeHandle hMenu, uint uPosition, Windows.Win32.UI.WindowsAndMessaging.MENU_ITEM_FLAGS uFlags, nuint uIDNewItem, string lpNewItem)
        {
            // uIDNewItem is an nuint, so it is pointer-sized and passes through at the native
            // width.
            bool hMenu_addRef = false;
            try
            {
                // lpNewItem is pinned; a null string becomes a null pointer.
                fixed (char* lpNewItem_ptr = lpNewItem)
                {
                    Windows.Win32.UI.WindowsAndMessaging.HMENU hMenu_local;
                    if (hMenu is null)
                    {
                        // A null hMenu throws from inside the fixed block, before any reference is
                        // taken.
                        throw new global::System.ArgumentNullException(nameof(hMenu));
                    }
                    else
                    {
                        hMenu.DangerousAddRef(ref hMenu_addRef);
                        hMenu_local = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                    }
                    // uPosition, uFlags and uIDNewItem are forwarded as given; how they are read
                    // depends on the flags the native call receives.
                    Windows.Win32.Foundation.BOOL result_ = InsertMenu(hMenu_local, uPosition, uFlags, uIDNewItem, lpNewItem_ptr);
                    return result_;
                }
            }
            finally
            {
                // Releases once the add-ref has succeeded.
                if (hMenu_addRef) hMenu.DangerousRelease();
            }
        }

        /// <inheritdoc cref="AppendMenu(Windows.Win32.UI.WindowsAndMessaging.HMENU, Windows.Win32.UI.WindowsAndMessaging.MENU_ITEM_FLAGS, nuint, Windows.Win32.Foundation.PCWSTR)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe Windows.Win32.Foundation.BOOL AppendMenu(global::System.Runtime.InteropServices.SafeHandle hMenu, Windows.Win32.UI.WindowsAndMessaging.MENU_ITEM_FLAGS uFlags, nuint uIDNewItem, string lpNewItem)
        {
            // Guards the release of hMenu in finally.
            bool hMenu_addRef = false;
            try
            {
                // The new item's text is pinned for the call; a null string becomes a null
                // pointer.
                fixed (char* lpNewItem_ptr = lpNewItem)
                {
                    Windows.Win32.UI.WindowsAndMessaging.HMENU hMenu_local;
                    if (hMenu is null)
                    {
                        // Null hMenu throws.
                        throw new global::System.ArgumentNullException(nameof(hMenu));
                    }
                    else
                    {
                        hMenu.DangerousAddRef(ref hMenu_addRef);
                        hMenu_local = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                    }
                    // Each value argument passes through unchanged, and the BOOL result is
                    // returned as is.
                    Windows.Win32.Foundation.BOOL result_ = AppendMenu(hMenu_local, uFlags, uIDNewItem, lpNewItem_ptr);
                    return result_;
                }
            }
            finally
            {
                // Releases the menu reference on every exit.
                if (hMenu_addRef) hMenu.DangerousRelease();
            }
        }

        /// <inheritdoc cref="ModifyMenu(Windows.Win32.UI.WindowsAndMessaging.HMENU, uint, Windows.Win32.UI.WindowsAndMessaging.MENU_ITEM_FLAGS, nuint, Windows.Win32.Foundation.PCWSTR)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe Windows.Win32.Foundation.BOOL ModifyMenu(global::System.Runtime.InteropServices.SafeHandle hMnu, uint uPosition, Windows.Win32.UI.WindowsAndMessaging.MENU_ITEM_FLAGS uFlags, nuint uIDNewItem, string lpNewItem)
        {
            // The parameter is named hMnu, so nameof below reports "hMnu" as the parameter name in
            // the exception.
            bool hMnu_addRef = false;
            try
            {
                // Pins lpNewItem for the call; a null string becomes a null pointer.
                fixed (char* lpNewItem_ptr = lpNewItem)
                {
                    Windows.Win32.UI.WindowsAndMessaging.HMENU hMnu_local;
                    if (hMnu is null)
                    {
                        // A null hMnu throws ArgumentNullException with the parameter name "hMnu".
                        throw new global::System.ArgumentNullException(nameof(hMnu));
                    }
                    else
                    {
                        hMnu.DangerousAddRef(ref hMnu_addRef);
                        hMnu_local = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMnu.DangerousGetHandle();
                    }
                    // The position, flags and item id are forwarded as given.
                    Windows.Win32.Foundation.BOOL result_ = ModifyMenu(hMnu_local, uPosition, uFlags, uIDNewItem, lpNewItem_ptr);
                    return result_;
                }
            }
            finally
            {
                // Releases hMnu once its add-ref has succeeded.
                if (hMnu_addRef) hMnu.DangerousRelease();
            }
        }

        /// <inheritdoc cref="RemoveMenu(Windows.Win32.UI.WindowsAndMessaging.HMENU, uint, Windows.Win32.UI.WindowsAndMessaging.MENU_ITEM_FLAGS)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static Windows.Win32.Foundation.BOOL RemoveMenu(global::System.Runtime.InteropServices.SafeHandle hMenu, uint uPosition, Windows.Win32.UI.WindowsAndMessaging.MENU_ITEM_FLAGS uFlags)
        {
            // Guards the release of hMenu in finally.
            bool hMenu_addRef = false;
            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HMENU hMenu_local;
                if (hMenu is null)
                {
                    // Null hMenu throws.
                    throw new global::System.ArgumentNullException(nameof(hMenu));
                }
                else
                {
                    hMenu.DangerousAddRef(ref hMenu_addRef);
                    hMenu_local = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                }
                // uPosition is passed with uFlags unchanged, so whether it means a position or an
                // id is left to the native call.
                Windows.Win32.Foundation.BOOL result_ = RemoveMenu(hMenu_local, uPosition, uFlags);
                return result_;
            }
            finally
            {
                // Releases on both exit paths.
                if (hMenu_addRef) hMenu.DangerousRelease();
            }
        }

        /// <inheritdoc cref="DeleteMenu(Windows.Win32.UI.WindowsAndMessaging.HMENU, uint, Windows.Win32.UI.WindowsAndMessaging.MENU_ITEM_FLAGS)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static Windows.Win32.Foundation.BOOL DeleteMenu(global::System.Runtime.InteropServices.SafeHandle hMenu, uint uPosition, Windows.Win32.UI.WindowsAndMessaging.MENU_ITEM_FLAGS uFlags)
        {
            // Same pattern as RemoveMenu; this flag guards the release of hMenu.
            bool hMenu_addRef = false;
            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HMENU hMenu_local;
                if (hMenu is null)
                {
                    // Null hMenu throws.
                    throw new global::System.ArgumentNullException(nameof(hMenu));
                }
                else
                {
                    hMenu.DangerousAddRef(ref hMenu_addRef);
                    hMenu_local = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                }
                // The BOOL result is returned unchanged.
                Windows.Win32.Foundation.BOOL result_ = DeleteMenu(hMenu_local, uPosition, uFlags);
                return result_;
            }
            finally
            {
                // Releases the menu reference.
                if (hMenu_addRef) hMenu.DangerousRelease();
            }
        }

        /// <inheritdoc cref="SetMenuItemBitmaps(Windows.Win32.UI.WindowsAndMessaging.HMENU, uint, Windows.Win32.UI.WindowsAndMessaging.MENU_ITEM_FLAGS, Windows.Win32.Graphics.Gdi.HBITMAP, Windows.Win32.Graphics.Gdi.HBITMAP)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static Windows.Win32.Foundation.BOOL SetMenuItemBitmaps(global::System.Runtime.InteropServices.SafeHandle hMenu, uint uPosition, Windows.Win32.UI.WindowsAndMessaging.MENU_ITEM_FLAGS uFlags, global::System.Runtime.InteropServices.SafeHandle hBitmapUnchecked, global::System.Runtime.InteropServices.SafeHandle hBitmapChecked)
        {
            // Each of the three handles has its own flag, so the finally block can undo exactly
            // the add-refs that succeeded.
            bool hMenu_addRef = false;
            bool hBitmapUnchecked_addRef = false;
            bool hBitmapChecked_addRef = false;
            // All three add-refs happen inside this try, so a failure on any later one still
            // reaches the cleanup of the earlier ones.
            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HMENU hMenu_local;
                // The menu is required, but the two bitmaps below are optional.
                if (hMenu is null)
                {
                    throw new global::System.ArgumentNullException(nameof(hMenu));
                }
                else
                {
                    hMenu.DangerousAddRef(ref hMenu_addRef);
                    hMenu_local = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                }
                Windows.Win32.Graphics.Gdi.HBITMAP hBitmapUnchecked_local;
                // A null unchecked bitmap becomes a zero HBITMAP and takes no reference.
                if (hBitmapUnchecked is null)
                {
                    hBitmapUnchecked_local = (Windows.Win32.Graphics.Gdi.HBITMAP)global::System.IntPtr.Zero;
                }
                else
                {
                    // Add-ref'd only when present, keeping that bitmap alive across the call.
                    hBitmapUnchecked.DangerousAddRef(ref hBitmapUnchecked_addRef);
                    hBitmapUnchecked_local = (Windows.Win32.Graphics.Gdi.HBITMAP)hBitmapUnchecked.DangerousGetHandle();
                }
                Windows.Win32.Graphics.Gdi.HBITMAP hBitmapChecked_local;
                // A null checked bitmap likewise becomes zero without a reference.
                if (hBitmapChecked is null)
                {
                    hBitmapChecked_local = (Windows.Win32.Graphics.Gdi.HBITMAP)global::System.IntPtr.Zero;
                }
                else
                {
                    // If this add-ref throws ObjectDisposedException, the menu and
                    // unchecked-bitmap flags are already true, so both are still released in
                    // finally.
                    hBitmapChecked.DangerousAddRef(ref hBitmapChecked_addRef);
                    hBitmapChecked_local = (Windows.Win32.Graphics.Gdi.HBITMAP)hBitmapChecked.DangerousGetHandle();
                }
                // Both bitmap values are passed even when zero; uPosition and uFlags are forwarded
                // unchanged.
                Windows.Win32.Foundation.BOOL result_ = SetMenuItemBitmaps(hMenu_local, uPosition, uFlags, hBitmapUnchecked_local, hBitmapChecked_local);
                return result_;
            }
            finally
            {
                // The three releases are independent: for example, with hBitmapUnchecked null only
                // the menu and checked-bitmap flags are true, so exactly those two are released.
                if (hMenu_addRef) hMenu.DangerousRelease();
                if (hBitmapUnchecked_addRef) hBitmapUnchecked.DangerousRelease();
                if (hBitmapChecked_addRef) hBitmapChecked.DangerousRelease();
            }
        }

        /// <inheritdoc cref="GetMenuInfo(Windows.Win32.UI.WindowsAndMessaging.HMENU, Windows.Win32.UI.WindowsAndMessaging.MENUINFO*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe Windows.Win32.Foundation.BOOL GetMenuInfo(global::System.Runtime.InteropServices.SafeHandle param0, ref Windows.Win32.UI.WindowsAndMessaging.MENUINFO param1)
        {
            // Guards the release of param0 in finally.
            bool param0_addRef = false;
            try
            {
                // param1 is passed by ref and pinned, so the native call reads and writes the
                // caller's MENUINFO in place.
                fixed (Windows.Win32.UI.WindowsAndMessaging.MENUINFO* param1_ptr = &param1)
                {
                    Windows.Win32.UI.WindowsAndMessaging.HMENU param0_local;
                    if (param0 is null)
                    {
                        // nameof(param0) reports the parameter as "param0".
                        throw new global::System.ArgumentNullException(nameof(param0));
                    }
                    else
                    {
                        param0.DangerousAddRef(ref param0_addRef);
                        param0_local = (Windows.Win32.UI.WindowsAndMessaging.HMENU)param0.DangerousGetHandle();
                    }
                    // The BOOL result is returned as is; the caller's struct holds whatever the
                    // native call wrote.
                    Windows.Win32.Foundation.BOOL result_ = GetMenuInfo(param0_local, param1_ptr);
                    return result_;
                }
            }
            finally
            {
                // Releases the menu reference on every exit.
                if (param0_addRef) param0.DangerousRelease();
            }
        }

        /// <inheritdoc cref="SetMenuInfo(Windows.Win32.UI.WindowsAndMessaging.HMENU, Windows.Win32.UI.WindowsAndMessaging.MENUINFO*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe Windows.Win32.Foundation.BOOL SetMenuInfo(global::System.Runtime.InteropServices.SafeHandle param0, in Windows.Win32.UI.WindowsAndMessaging.MENUINFO param1)
        {
            // Guards the release of param0 in finally.
            bool param0_addRef = false;
            try
            {
                // param1 is an in reference, pinned so the native call reads the caller's struct
                // without a copy.
                fixed (Windows.Win32.UI.WindowsAndMessaging.MENUINFO* param1_ptr = &param1)
                {
                    Windows.Win32.UI.WindowsAndMessaging.HMENU param0_local;
                    if (param0 is null)
                    {
                        // Null param0 throws ArgumentNullException.
                        throw new global::System.ArgumentNullException(nameof(param0));
                    }
                    else
                    {
                        param0.DangerousAddRef(ref param0_addRef);
                        param0_local = (Windows.Win32.UI.WindowsAndMessaging.HMENU)param0.DangerousGetHandle();
                    }
                    // The pinned pointer is valid only inside this block, which is why the call is
                    // made here.
                    Windows.Win32.Foundation.BOOL result_ = SetMenuInfo(param0_local, param1_ptr);
                    return result_;
                }
            }
            finally
            {
                // Releases param0 once the add-ref has succeeded.
                if (param0_addRef) param0.DangerousRelease();
            }
        }

        /// <inheritdoc cref="InsertMenuItem(Windows.Win32.UI.WindowsAndMessaging.HMENU, uint, Windows.Win32.Foundation.BOOL, Windows.Win32.UI.WindowsAndMessaging.MENUITEMINFOW*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe Windows.Win32.Foundation.BOOL InsertMenuItem(global::System.Runtime.InteropServices.SafeHandle hmenu, uint item, Windows.Win32.Foundation.BOOL fByPosition, in Windows.Win32.UI.WindowsAndMessaging.MENUITEMINFOW lpmi)
        {
            // Guards the release of hmenu in finally.
            bool hmenu_addRef = false;
            try
            {
                // lpmi is pinned so the native call reads the caller's MENUITEMINFOW in place.
                fixed (Windows.Win32.UI.WindowsAndMessaging.MENUITEMINFOW* lpmi_ptr = &lpmi)
                {
                    Windows.Win32.UI.WindowsAndMessaging.HMENU hmenu_local;
                    if (hmenu is null)
                    {
                        // Null hmenu throws before any reference is taken.
                        throw new global::System.ArgumentNullException(nameof(hmenu));
                    }
                    else
                    {
                        hmenu.DangerousAddRef(ref hmenu_addRef);
                        hmenu_local = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hmenu.DangerousGetHandle();
                    }
                    // item and fByPosition are forwarded unchanged; fByPosition decides how the
                    // native call reads item.
                    Windows.Win32.Foundation.BOOL result_ = InsertMenuItem(hmenu_local, item, fByPosition, lpmi_ptr);
                    return result_;
                }
            }
            finally
            {
                // Releases hmenu on both exit paths.
                if (hmenu_addRef) hmenu.DangerousRelease();
            }
        }

        /// <inheritdoc cref="GetMenuItemInfo(Windows.Win32.UI.WindowsAndMessaging.HMENU, uint, Windows.Win32.Foundation.BOOL, Windows.Win32.UI.WindowsAndMessaging.MENUITEMINFOW*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe Windows.Win32.Foundation.BOOL GetMenuItemInfo(global::System.Runtime.InteropServices.SafeHandle hmenu, uint item, Windows.Win32.Foundation.BOOL fByPosition, ref Windows.Win32.UI.WindowsAndMessaging.MENUITEMINFOW lpmii)
        {
            // Guards the release of hmenu in finally.
            bool hmenu_addRef = false;
            try
            {
                // lpmii is a ref parameter, so the caller's struct is both read and written
                // through this pinned pointer.
                fixed (Windows.Win32.UI.WindowsAndMessaging.MENUITEMINFOW* lpmii_ptr = &lpmii)
                {
                    Windows.Win32.UI.WindowsAndMessaging.HMENU hmenu_local;
                    if (hmenu is null)
                    {
                        // Null hmenu throws.
                        throw new global::System.ArgumentNullException(nameof(hmenu));
                    }
                    else
                    {
                        hmenu.DangerousAddRef(ref hmenu_addRef);
                        hmenu_local = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hmenu.DangerousGetHandle();
                    }
                    // The BOOL result is returned unchanged, and lpmii holds whatever the native
                    // call wrote.
                    Windows.Win32.Foundation.BOOL result_ = GetMenuItemInfo(hmenu_local, item, fByPosition, lpmii_ptr);
                    return result_;
                }
            }
            finally
            {
                // Releases hmenu once it was add-ref'd.
                if (hmenu_addRef) hmenu.DangerousRelease();
            }
        }

        /// <inheritdoc cref="SetMenuItemInfo(Windows.Win32.UI.WindowsAndMessaging.HMENU, uint, Windows.Win32.Foundation.BOOL, Windows.Win32.UI.WindowsAndMessaging.MENUITEMINFOW*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe Windows.Win32.Foundation.BOOL SetMenuItemInfo(global::System.Runtime.InteropServices.SafeHandle hmenu, uint item, Windows.Win32.Foundation.BOOL fByPositon, in Windows.Win32.UI.WindowsAndMessaging.MENUITEMINFOW lpmii)
        {
            // The flag parameter here is named fByPositon and is forwarded under that name.
            bool hmenu_addRef = false;
            try
            {
                // The in struct is pinned for reading by the native call.
                fixed (Windows.Win32.UI.WindowsAndMessaging.MENUITEMINFOW* lpmii_ptr = &lpmii)
                {
                    Windows.Win32.UI.WindowsAndMessaging.HMENU hmenu_local;
                    if (hmenu is null)
                    {
                        // Null hmenu throws.
                        throw new global::System.ArgumentNullException(nameof(hmenu));
                    }
                    else
                    {
                        hmenu.DangerousAddRef(ref hmenu_addRef);
                        hmenu_local = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hmenu.DangerousGetHandle();
                    }
                    // item and fByPositon pass through unchanged with the pinned pointer.
                    Windows.Win32.Foundation.BOOL result_ = SetMenuItemInfo(hmenu_local, item, fByPositon, lpmii_ptr);
                    return result_;
                }
            }
            finally
            {
                // Releases hmenu on every exit.
                if (hmenu_addRef) hmenu.DangerousRelease();
            }
        }

        /// <inheritdoc cref="GetMenuDefaultItem(Windows.Win32.UI.WindowsAndMessaging.HMENU, uint, Windows.Win32.UI.WindowsAndMessaging.GET_MENU_DEFAULT_ITEM_FLAGS)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static uint GetMenuDefaultItem(global::System.Runtime.InteropServices.SafeHandle hMenu, uint fByPos, Windows.Win32.UI.WindowsAndMessaging.GET_MENU_DEFAULT_ITEM_FLAGS gmdiFlags)
        {
            // Guards the release of hMenu in finally.
            bool hMenu_addRef = false;
            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HMENU hMenu_local;
                if (hMenu is null)
                {
                    // Null hMenu throws.
                    throw new global::System.ArgumentNullException(nameof(hMenu));
                }
                else
                {
                    hMenu.DangerousAddRef(ref hMenu_addRef);
                    hMenu_local = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                }
                // fByPos and gmdiFlags are forwarded as given, and the uint result is returned
                // unchanged.
                uint result_ = GetMenuDefaultItem(hMenu_local, fByPos, gmdiFlags);
                return result_;
            }
            finally
            {
                // Releases hMenu on both exit paths.
                if (hMenu_addRef) hMenu.DangerousRelease();
            }
        }

        /// <inheritdoc cref="SetMenuDefaultItem(Windows.Win32.UI.WindowsAndMessaging.HMENU, uint, uint)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static Windows.Win32.Foundation.BOOL SetMenuDefaultItem(global::System.Runtime.InteropServices.SafeHandle hMenu, uint uItem, uint fByPos)
        {
            // Guards the release of hMenu in finally.
            bool hMenu_addRef = false;
            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HMENU hMenu_local;
                if (hMenu is null)
                {
                    // Null hMenu throws.
                    throw new global::System.ArgumentNullException(nameof(hMenu));
                }
                else
                {
                    hMenu.DangerousAddRef(ref hMenu_addRef);
                    hMenu_local = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                }
                // uItem and fByPos are plain uint values passed through unchanged.
                Windows.Win32.Foundation.BOOL result_ = SetMenuDefaultItem(hMenu_local, uItem, fByPos);
                return result_;
            }
            finally
            {
                // Releases hMenu once its add-ref has succeeded.
                if (hMenu_addRef) hMenu.DangerousRelease();
            }
        }

        /// <inheritdoc cref="GetMenuItemRect(Windows.Win32.Foundation.HWND, Windows.Win32.UI.WindowsAndMessaging.HMENU, uint, Windows.Win32.Foundation.RECT*)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe Windows.Win32.Foundation.BOOL GetMenuItemRect(Windows.Win32.Foundation.HWND hWnd, global::System.Runtime.InteropServices.SafeHandle hMenu, uint uItem, out Windows.Win32.Foundation.RECT lprcItem)
        {
            // Guards the release of hMenu in finally.
            bool hMenu_addRef = false;
            try
            {
                // The out RECT is pinned so the native call can write the rectangle straight into
                // the caller's variable.
                fixed (Windows.Win32.Foundation.RECT* lprcItem_ptr = &lprcItem)
                {
                    Windows.Win32.UI.WindowsAndMessaging.HMENU hMenu_local;
                    if (hMenu is null)
                    {
                        // Null hMenu throws from inside the fixed block.
                        throw new global::System.ArgumentNullException(nameof(hMenu));
                    }
                    else
                    {
                        hMenu.DangerousAddRef(ref hMenu_addRef);
                        hMenu_local = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                    }
                    // hWnd is raw and uItem is forwarded unchanged; the BOOL tells the caller
                    // whether the rectangle was filled.
                    Windows.Win32.Foundation.BOOL result_ = GetMenuItemRect(hWnd, hMenu_local, uItem, lprcItem_ptr);
                    return result_;
                }
            }
            finally
            {
                // Releases hMenu on every exit.
                if (hMenu_addRef) hMenu.DangerousRelease();
            }
        }

        /// <inheritdoc cref="MenuItemFromPoint(Windows.Win32.Foundation.HWND, Windows.Win32.UI.WindowsAndMessaging.HMENU, global::System.Drawing.Point)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static int MenuItemFromPoint(Windows.Win32.Foundation.HWND hWnd, global::System.Runtime.InteropServices.SafeHandle hMenu, global::System.Drawing.Point ptScreen)
        {
            // ptScreen is a value-type Point passed by value, so only the menu needs reference
            // counting.
            bool hMenu_addRef = false;
            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HMENU hMenu_local;
                if (hMenu is null)
                {
                    // Null hMenu throws.
                    throw new global::System.ArgumentNullException(nameof(hMenu));
                }
                else
                {
                    hMenu.DangerousAddRef(ref hMenu_addRef);
                    hMenu_local = (Windows.Win32.UI.WindowsAndMessaging.HMENU)hMenu.DangerousGetHandle();
                }
                // The int result is returned unchanged.
                int result_ = MenuItemFromPoint(hWnd, hMenu_local, ptScreen);
                return result_;
            }
            finally
            {
                // Releases hMenu once it was add-ref'd.
                if (hMenu_addRef) hMenu.DangerousRelease();
            }
        }

        /// <inheritdoc cref="DragObject(Windows.Win32.Foundation.HWND, Windows.Win32.Foundation.HWND, uint, nuint, Windows.Win32.UI.WindowsAndMessaging.HCURSOR)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static uint DragObject(Windows.Win32.Foundation.HWND hwndParent, Windows.Win32.Foundation.HWND hwndFrom, uint fmt, nuint data, global::System.Runtime.InteropServices.SafeHandle hcur)
        {
            // The cursor is optional, so this flag is set only for a non-null hcur.
            bool hcur_addRef = false;
            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HCURSOR hcur_local;
                if (hcur is null)
                {
                    // A null cursor becomes a zero HCURSOR with no reference taken.
                    hcur_local = (Windows.Win32.UI.WindowsAndMessaging.HCURSOR)global::System.IntPtr.Zero;
                }
                else
                {
                    hcur.DangerousAddRef(ref hcur_addRef);
                    hcur_local = (Windows.Win32.UI.WindowsAndMessaging.HCURSOR)hcur.DangerousGetHandle();
                }
                // Both window handles are raw, and fmt and data are forwarded unchanged; data is
                // an nuint.
                uint result_ = DragObject(hwndParent, hwndFrom, fmt, data, hcur_local);
                return result_;
            }
            finally
            {
                // Releases the cursor reference only when one was taken.
                if (hcur_addRef) hcur.DangerousRelease();
            }
        }

        /// <inheritdoc cref="DrawIcon(Windows.Win32.Graphics.Gdi.HDC, int, int, Windows.Win32.UI.WindowsAndMessaging.HICON)"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static Windows.Win32.Foundation.BOOL DrawIcon(Windows.Win32.Graphics.Gdi.HDC hDC, int X, int Y, global::System.Runtime.InteropServices.SafeHandle hIcon)
        {
            // Guards the release of hIcon in finally.
            bool hIcon_addRef = false;
            try
            {
                Windows.Win32.UI.WindowsAndMessaging.HICON hIcon_local;
                if (hIcon is null)
                {
                    // Unlike the cursor in DragObject, the icon is required: null throws.
                    throw new global::System.ArgumentNullException(nameof(hIcon));
                }
                else
                {
                    hIcon.DangerousAddRef(ref hIcon_addRef);
                    hIcon_local = (Windows.Win32.UI.WindowsAndMessaging.HICON)hIcon.DangerousGetHandle();
                }
                // The device context is raw and not reference counted; X and Y pass through
                // unchanged.
                Windows.Win32.Foundation.BOOL result_ = DrawIcon(hDC, X, Y, hIcon_local);
                return result_;
            }
            finally
            {
                // Releases the icon reference on every exit.
                if (hIcon_addRef) hIcon.DangerousRelease();
            }
        }

        /// <summary>
        ///  Public wrapper for GetScrollRange that returns the min/max as out parameters.
        /// </summary>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe Windows.Win32.Foundation.BOOL GetScrollRange(Windows.Win32.Foundation.HWND hWnd, Windows.Win32.UI.WindowsAndMessaging.SCROLLBAR_CONSTANTS nBar, out int lpMinPos, out int lpMaxPos)
        {
            // The two stacked fixed statements pin both out ints, so the native call writes the
            // range straight into the caller's variables. No handle is reference counted here, so
            // no try or finally is needed.
            fixed (int* lpMinPos_ptr = &lpMinPos)
            fixed (int* lpMaxPos_ptr = &lpMaxPos)
            {
                // The BOOL result is returned as is, and the out values hold whatever the native
                // call wrote.
                Windows.Win32.Foundation.BOOL result_ = GetScrollRange(hWnd, nBar, lpMinPos_ptr, lpMaxPos_ptr);
                return result_;
            }
        }
    }
}
