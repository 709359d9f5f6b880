/*
 * Adds convenience overloads to the partial Api class that turn managed arguments into the raw
 * forms the Win32 overloads with pointer and raw-handle parameters expect, call those overloads,
 * and hand back the result. Strings and by-reference structs or integers are pinned with fixed so
 * their addresses stay put for the call. SafeHandle arguments are null-checked or mapped to a zero
 * handle, reference-counted with DangerousAddRef, unwrapped with DangerousGetHandle, and released
 * in a finally block. Raw handles that come back are wrapped in a matching SafeHandle subclass,
 * and the ownsHandle flag decides whether disposing that wrapper releases the native resource. The
 * required order inside each wrapper is: add-ref, then unwrap, then call, then release.
 */
namespace Windows.Win32
{
	using global::System.Runtime.InteropServices;
	
    public static partial class Api
    {
        /// <summary>
        /// Forwards hdc and index unchanged to __PInvoke and returns its int result as is; no
        /// pinning, reference counting or handle wrapping is involved.
        /// </summary>
        public static int GetDeviceCaps(global::Windows.Win32.Graphics.Gdi.HDC hdc, [MarshalAs(UnmanagedType.I4)] global::Windows.Win32.Graphics.Gdi.GET_DEVICE_CAPS_INDEX index)
        {
            int __result = __PInvoke(hdc, index);
            return __result;
        }

        /// <inheritdoc cref="LoadLibrary(Foundation.PCWSTR)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe FreeLibrarySafeHandle LoadLibrary(string lpLibFileName)
        {
            // fixed on a string pins it and yields a pointer to its first character, which is
            // valid only inside this block, so both the native call and the wrapping happen here;
            // a null lpLibFileName yields a null pointer rather than an exception.
            fixed (char* pLpLibFileName = lpLibFileName)
            {
                // Binds to the pointer overload; the OverloadResolutionPriority(1) attribute above
                // makes the compiler prefer this string form when a call could bind to either.
                global::Windows.Win32.Foundation.HMODULE __result = LoadLibrary(pLpLibFileName);
                // ownsHandle true makes the returned FreeLibrarySafeHandle responsible for
                // releasing the module; a zero result is wrapped too, so callers must inspect the
                // handle rather than expect an exception.
                return new FreeLibrarySafeHandle((nint)__result, true);
            }
        }

        /// <inheritdoc cref="UserHandleGrantAccess(Foundation.HANDLE, Foundation.HANDLE, Foundation.BOOL)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static global::Windows.Win32.Foundation.BOOL UserHandleGrantAccess(global::System.Runtime.InteropServices.SafeHandle hUserHandle, global::System.Runtime.InteropServices.SafeHandle hJob, global::Windows.Win32.Foundation.BOOL bGrant)
        {
            // Each flag starts false and turns true only inside a successful DangerousAddRef, so
            // the finally releases exactly the references that were actually taken.
            bool hUserHandleAddRef = false;
            bool hJobAddRef = false;
            try
            {
                global::Windows.Win32.Foundation.HANDLE hUserHandle__local;
                // Null is rejected before any reference is taken, so this throw needs no cleanup
                // for hUserHandle.
                if (hUserHandle is null)
                {
                    throw new global::System.ArgumentNullException(nameof(hUserHandle));
                }

                // DangerousAddRef raises the handle's reference count so a Dispose on another
                // thread cannot close the native handle while it is in use below; if the handle is
                // already closed it throws and leaves the flag false.
                hUserHandle.DangerousAddRef(ref hUserHandleAddRef);
                // The raw value is read only after the add-ref succeeds, so it names a handle that
                // stays open until DangerousRelease in the finally.
                hUserHandle__local = (global::Windows.Win32.Foundation.HANDLE)hUserHandle.DangerousGetHandle();
                global::Windows.Win32.Foundation.HANDLE hJob__local;
                // Worked case: with a valid hUserHandle and a null hJob, hUserHandleAddRef is
                // already true when this throws, so the finally still releases hUserHandle and
                // skips hJob.
                if (hJob is null)
                {
                    throw new global::System.ArgumentNullException(nameof(hJob));
                }

                hJob.DangerousAddRef(ref hJobAddRef);
                hJob__local = (global::Windows.Win32.Foundation.HANDLE)hJob.DangerousGetHandle();
                // Calls the raw-HANDLE overload; bGrant passes through unchanged and the BOOL
                // result is returned without conversion.
                global::Windows.Win32.Foundation.BOOL __result = UserHandleGrantAccess(hUserHandle__local, hJob__local, bGrant);
                return __result;
            }
            finally
            {
                // Releases sit in the finally so they run whether the native call returns or an
                // exception escapes, each gated by its own flag.
                if (hUserHandleAddRef)
                {
                    hUserHandle.DangerousRelease();
                }

                if (hJobAddRef)
                {
                    hJob.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="RegisterPowerSettingNotification(Foundation.HANDLE, System.Guid*, UI.WindowsAndMessaging.REGISTER_NOTIFICATION_FLAGS)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe UnregisterPowerSettingNotificationSafeHandle RegisterPowerSettingNotification(global::System.Runtime.InteropServices.SafeHandle hRecipient, in global::System.Guid PowerSettingGuid, global::Windows.Win32.UI.WindowsAndMessaging.REGISTER_NOTIFICATION_FLAGS Flags)
        {
            // Turns true only after a successful DangerousAddRef on hRecipient, so the finally
            // undoes exactly that add-ref and nothing more.
            bool hRecipientAddRef = false;
            try
            {
                // PowerSettingGuid arrives as a readonly reference; fixed pins its storage and
                // yields the Guid pointer the native signature needs, and the pin ends when the
                // block exits.
                fixed (global::System.Guid* __localPowerSettingGuid = &PowerSettingGuid)
                {
                    global::Windows.Win32.Foundation.HANDLE hRecipient__local;
                    // The null check runs inside the pin, so a null hRecipient leaves the fixed
                    // block by exception and reaches the finally with the flag still false.
                    if (hRecipient is null)
                    {
                        throw new global::System.ArgumentNullException(nameof(hRecipient));
                    }

                    hRecipient.DangerousAddRef(ref hRecipientAddRef);
                    hRecipient__local = (global::Windows.Win32.Foundation.HANDLE)hRecipient.DangerousGetHandle();
                    // Calls the overload that takes the raw HANDLE, the pinned Guid pointer and
                    // the flags unchanged.
                    global::Windows.Win32.System.Power.HPOWERNOTIFY __result = RegisterPowerSettingNotification(hRecipient__local, __localPowerSettingGuid, Flags);
                    // The HPOWERNOTIFY is wrapped with ownsHandle true, so the returned
                    // UnregisterPowerSettingNotificationSafeHandle carries the registration;
                    // hRecipient is only borrowed for the call and released in the finally.
                    return new UnregisterPowerSettingNotificationSafeHandle((nint)__result, true);
                }
            }
            finally
            {
                if (hRecipientAddRef)
                {
                    hRecipient.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="RegisterSuspendResumeNotification(Foundation.HANDLE, UI.WindowsAndMessaging.REGISTER_NOTIFICATION_FLAGS)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static UnregisterSuspendResumeNotificationSafeHandle RegisterSuspendResumeNotification(global::System.Runtime.InteropServices.SafeHandle hRecipient, global::Windows.Win32.UI.WindowsAndMessaging.REGISTER_NOTIFICATION_FLAGS Flags)
        {
            // One flag for the single SafeHandle argument, read in the finally to decide whether a
            // release is owed.
            bool hRecipientAddRef = false;
            try
            {
                global::Windows.Win32.Foundation.HANDLE hRecipient__local;
                if (hRecipient is null)
                {
                    throw new global::System.ArgumentNullException(nameof(hRecipient));
                }

                // Takes a reference so hRecipient cannot be closed by another thread during the
                // registration call below.
                hRecipient.DangerousAddRef(ref hRecipientAddRef);
                hRecipient__local = (global::Windows.Win32.Foundation.HANDLE)hRecipient.DangerousGetHandle();
                global::Windows.Win32.System.Power.HPOWERNOTIFY __result = RegisterSuspendResumeNotification(hRecipient__local, Flags);
                // As with the power-setting registration, the result is wrapped with ownsHandle
                // true, so disposing the returned UnregisterSuspendResumeNotificationSafeHandle is
                // the caller's way to end the registration.
                return new UnregisterSuspendResumeNotificationSafeHandle((nint)__result, true);
            }
            finally
            {
                if (hRecipientAddRef)
                {
                    hRecipient.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="UnregisterSuspendResumeNotification(System.Power.HPOWERNOTIFY)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static global::Windows.Win32.Foundation.BOOL UnregisterSuspendResumeNotification(global::System.Runtime.InteropServices.SafeHandle Handle)
        {
            bool HandleAddRef = false;
            try
            {
                // The SafeHandle's raw value is reinterpreted as an HPOWERNOTIFY, so the caller
                // must pass a SafeHandle that actually holds a suspend-resume registration value.
                global::Windows.Win32.System.Power.HPOWERNOTIFY Handle__local;
                if (Handle is null)
                {
                    throw new global::System.ArgumentNullException(nameof(Handle));
                }

                // Add-ref happens before the value is read, keeping Handle open for the duration
                // of the unregister call.
                Handle.DangerousAddRef(ref HandleAddRef);
                Handle__local = (global::Windows.Win32.System.Power.HPOWERNOTIFY)Handle.DangerousGetHandle();
                // Returns the native BOOL directly; this wrapper does not mark Handle closed or
                // invalid afterwards.
                global::Windows.Win32.Foundation.BOOL __result = UnregisterSuspendResumeNotification(Handle__local);
                return __result;
            }
            finally
            {
                if (HandleAddRef)
                {
                    Handle.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="DdeSetQualityOfService(Foundation.HWND, Security.SECURITY_QUALITY_OF_SERVICE*, Security.SECURITY_QUALITY_OF_SERVICE*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL DdeSetQualityOfService(global::Windows.Win32.Foundation.HWND hwndClient, in global::Windows.Win32.Security.SECURITY_QUALITY_OF_SERVICE pqosNew, ref global::Windows.Win32.Security.SECURITY_QUALITY_OF_SERVICE pqosPrev)
        {
            // Both structures are pinned so their addresses can be passed; pqosPrev is ref so
            // whatever the callee writes lands in the caller's variable, while pqosNew goes in by
            // readonly reference.
            fixed (global::Windows.Win32.Security.SECURITY_QUALITY_OF_SERVICE* __localPqosPrev = &pqosPrev)
            {
                fixed (global::Windows.Win32.Security.SECURITY_QUALITY_OF_SERVICE* __localPqosNew = &pqosNew)
                {
                    // Argument order matters: the new settings go second and the previous-settings
                    // slot third, the reverse of the nesting order of the fixed blocks.
                    global::Windows.Win32.Foundation.BOOL __result = DdeSetQualityOfService(hwndClient, __localPqosNew, __localPqosPrev);
                    return __result;
                }
            }
        } 

        /// <inheritdoc cref="UnpackDDElParam(uint, Foundation.LPARAM, nuint*, nuint*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL UnpackDDElParam(uint msg, Foundation.LPARAM lParam, out nuint puiLo, out nuint puiHi)
        {
            // puiLo and puiHi are out parameters; pinning them gives the callee somewhere to
            // write, and taking their address with & counts as definite assignment in C#, which
            // lets the method return without assigning them itself.
            fixed (nuint* __localPuiHi = &puiHi)
            {
                fixed (nuint* __localPuiLo = &puiLo)
                {
                    // Returns the pointer overload's BOOL; the out variables hold whatever the
                    // callee wrote into them.
                    global::Windows.Win32.Foundation.BOOL __result = UnpackDDElParam(msg, lParam, __localPuiLo, __localPuiHi);
                    return __result;
                }
            }
        }

        /// <inheritdoc cref="DdeInitialize(uint*, System.DataExchange.PFNCALLBACK, System.DataExchange.DDE_INITIALIZE_COMMAND, uint)" />
        public static unsafe uint DdeInitialize(ref uint pidInst, global::Windows.Win32.System.DataExchange.PFNCALLBACK pfnCallback, global::Windows.Win32.System.DataExchange.DDE_INITIALIZE_COMMAND afCmd)
        {
            // pidInst is pinned so the callee can read the incoming value and write a new one back
            // into the caller's variable.
            fixed (uint* __localPidInst = &pidInst)
            {
                // The fourth argument of the pointer overload is fixed at 0, so this form exposes
                // only three parameters; unlike its neighbours it carries no
                // OverloadResolutionPriority attribute.
                uint __result = DdeInitialize(__localPidInst, pfnCallback, afCmd, 0);
                return __result;
            }
        } 

        /// <inheritdoc cref="DdeQueryNextServer(System.DataExchange.HCONVLIST, System.DataExchange.HCONV)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static DdeDisconnectSafeHandle DdeQueryNextServer(global::System.Runtime.InteropServices.SafeHandle hConvList, global::System.Runtime.InteropServices.SafeHandle hConvPrev)
        {
            // Two independent flags, one per handle, so a failure between the two add-refs
            // releases only what was taken.
            bool hConvListAddRef = false;
            bool hConvPrevAddRef = false;
            try
            {
                global::Windows.Win32.System.DataExchange.HCONVLIST hConvList__local;
                // hConvList must be non-null; a null here throws before either handle is touched.
                if (hConvList is null)
                {
                    throw new global::System.ArgumentNullException(nameof(hConvList));
                }

                hConvList.DangerousAddRef(ref hConvListAddRef);
                hConvList__local = (global::Windows.Win32.System.DataExchange.HCONVLIST)hConvList.DangerousGetHandle();
                global::Windows.Win32.System.DataExchange.HCONV hConvPrev__local;
                // A null hConvPrev throws rather than mapping to zero, so passing a zero previous
                // conversation needs a SafeHandle whose value is zero.
                if (hConvPrev is null)
                {
                    throw new global::System.ArgumentNullException(nameof(hConvPrev));
                }

                // Second add-ref; from here on both handles stay open until the finally runs.
                hConvPrev.DangerousAddRef(ref hConvPrevAddRef);
                hConvPrev__local = (global::Windows.Win32.System.DataExchange.HCONV)hConvPrev.DangerousGetHandle();
                // Calls the raw overload with the two unwrapped values.
                global::Windows.Win32.System.DataExchange.HCONV __result = DdeQueryNextServer(hConvList__local, hConvPrev__local);
                // The returned HCONV is wrapped with ownsHandle true, leaving its release to the
                // new DdeDisconnectSafeHandle; the two input handles are only borrowed.
                return new DdeDisconnectSafeHandle((nint)__result, true);
            }
            finally
            {
                // The two releases are independent of each other; each runs only if its own
                // add-ref succeeded.
                if (hConvListAddRef)
                {
                    hConvList.DangerousRelease();
                }

                if (hConvPrevAddRef)
                {
                    hConvPrev.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="DdeReconnect(System.DataExchange.HCONV)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static DdeDisconnectSafeHandle DdeReconnect(global::System.Runtime.InteropServices.SafeHandle hConv)
        {
            // Guards the single release in the finally, as in the other one-handle wrappers.
            bool hConvAddRef = false;
            try
            {
                global::Windows.Win32.System.DataExchange.HCONV hConv__local;
                if (hConv is null)
                {
                    throw new global::System.ArgumentNullException(nameof(hConv));
                }

                // Keeps hConv open across the reconnect call.
                hConv.DangerousAddRef(ref hConvAddRef);
                hConv__local = (global::Windows.Win32.System.DataExchange.HCONV)hConv.DangerousGetHandle();
                global::Windows.Win32.System.DataExchange.HCONV __result = DdeReconnect(hConv__local);
                // The reconnected conversation comes back in a fresh DdeDisconnectSafeHandle with
                // ownsHandle true; the hConv wrapper passed in is only released from this method's
                // add-ref.
                return new DdeDisconnectSafeHandle((nint)__result, true);
            }
            finally
            {
                if (hConvAddRef)
                {
                    hConv.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="DdeQueryConvInfo(System.DataExchange.HCONV, uint, System.DataExchange.CONVINFO*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe uint DdeQueryConvInfo(global::System.Runtime.InteropServices.SafeHandle hConv, uint idTransaction, ref global::Windows.Win32.System.DataExchange.CONVINFO pConvInfo)
        {
            // Set only by a successful DangerousAddRef, so a null hConv or a closed handle skips
            // the release.
            bool hConvAddRef = false;
            try
            {
                // pConvInfo is pinned before hConv is checked, so the callee can fill the caller's
                // CONVINFO in place through the pointer.
                fixed (global::Windows.Win32.System.DataExchange.CONVINFO* __localPConvInfo = &pConvInfo)
                {
                    global::Windows.Win32.System.DataExchange.HCONV hConv__local;
                    if (hConv is null)
                    {
                        throw new global::System.ArgumentNullException(nameof(hConv));
                    }

                    // Taken inside the pin; the finally outside the fixed block still sees the
                    // flag.
                    hConv.DangerousAddRef(ref hConvAddRef);
                    hConv__local = (global::Windows.Win32.System.DataExchange.HCONV)hConv.DangerousGetHandle();
                    // idTransaction passes through unchanged and the uint result is returned
                    // exactly as the native call gives it.
                    uint __result = DdeQueryConvInfo(hConv__local, idTransaction, __localPConvInfo);
                    return __result;
                }
            }
            finally
            {
                if (hConvAddRef)
                {
                    hConv.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="DdeSetUserHandle(System.DataExchange.HCONV, uint, nuint)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static global::Windows.Win32.Foundation.BOOL DdeSetUserHandle(global::System.Runtime.InteropServices.SafeHandle hConv, uint id, nuint hUser)
        {
            // Tracks the add-ref on hConv for the finally.
            bool hConvAddRef = false;
            try
            {
                global::Windows.Win32.System.DataExchange.HCONV hConv__local;
                if (hConv is null)
                {
                    throw new global::System.ArgumentNullException(nameof(hConv));
                }

                // The conversation handle is the only argument needing unwrapping; id and hUser
                // are plain values.
                hConv.DangerousAddRef(ref hConvAddRef);
                hConv__local = (global::Windows.Win32.System.DataExchange.HCONV)hConv.DangerousGetHandle();
                // Returns the native BOOL without conversion.
                global::Windows.Win32.Foundation.BOOL __result = DdeSetUserHandle(hConv__local, id, hUser);
                return __result;
            }
            finally
            {
                if (hConvAddRef)
                {
                    hConv.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="DdeAbandonTransaction(uint, System.DataExchange.HCONV, uint)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static global::Windows.Win32.Foundation.BOOL DdeAbandonTransaction(uint idInst, global::System.Runtime.InteropServices.SafeHandle hConv, uint idTransaction)
        {
            // Same one-handle pattern: the flag records whether a release is owed.
            bool hConvAddRef = false;
            try
            {
                // idInst and idTransaction are plain integers; only hConv is a SafeHandle.
                global::Windows.Win32.System.DataExchange.HCONV hConv__local;
                if (hConv is null)
                {
                    throw new global::System.ArgumentNullException(nameof(hConv));
                }

                hConv.DangerousAddRef(ref hConvAddRef);
                hConv__local = (global::Windows.Win32.System.DataExchange.HCONV)hConv.DangerousGetHandle();
                // Calls the raw overload with the unwrapped conversation between the two integers,
                // matching the native parameter order.
                global::Windows.Win32.Foundation.BOOL __result = DdeAbandonTransaction(idInst, hConv__local, idTransaction);
                return __result;
            }
            finally
            {
                if (hConvAddRef)
                {
                    hConv.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="DdeEnableCallback(uint, System.DataExchange.HCONV, System.DataExchange.DDE_ENABLE_CALLBACK_CMD)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static global::Windows.Win32.Foundation.BOOL DdeEnableCallback(uint idInst, global::System.Runtime.InteropServices.SafeHandle hConv, global::Windows.Win32.System.DataExchange.DDE_ENABLE_CALLBACK_CMD wCmd)
        {
            // Tracks the add-ref on hConv.
            bool hConvAddRef = false;
            try
            {
                global::Windows.Win32.System.DataExchange.HCONV hConv__local;
                if (hConv is null)
                {
                    throw new global::System.ArgumentNullException(nameof(hConv));
                }

                // Prevents hConv from being closed while the callback state is changed below.
                hConv.DangerousAddRef(ref hConvAddRef);
                hConv__local = (global::Windows.Win32.System.DataExchange.HCONV)hConv.DangerousGetHandle();
                // wCmd passes through as the enum value given.
                global::Windows.Win32.Foundation.BOOL __result = DdeEnableCallback(idInst, hConv__local, wCmd);
                return __result;
            }
            finally
            {
                if (hConvAddRef)
                {
                    hConv.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="DdeImpersonateClient(System.DataExchange.HCONV)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static global::Windows.Win32.Foundation.BOOL DdeImpersonateClient(global::System.Runtime.InteropServices.SafeHandle hConv)
        {
            // Tracks the add-ref on hConv.
            bool hConvAddRef = false;
            try
            {
                global::Windows.Win32.System.DataExchange.HCONV hConv__local;
                if (hConv is null)
                {
                    throw new global::System.ArgumentNullException(nameof(hConv));
                }

                // Keeps the conversation open for the duration of the impersonation call.
                hConv.DangerousAddRef(ref hConvAddRef);
                hConv__local = (global::Windows.Win32.System.DataExchange.HCONV)hConv.DangerousGetHandle();
                // Returns the native BOOL; this wrapper does nothing to undo any impersonation
                // afterwards.
                global::Windows.Win32.Foundation.BOOL __result = DdeImpersonateClient(hConv__local);
                return __result;
            }
            finally
            {
                if (hConvAddRef)
                {
                    hConv.DangerousRelease();
                }
            }
        }
        
        /// <inheritdoc cref="DdeNameService(uint, System.DataExchange.HSZ, System.DataExchange.HSZ, System.DataExchange.DDE_NAME_SERVICE_CMD)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static DdeFreeDataHandleSafeHandle DdeNameService_SafeHandle(uint idInst, global::Windows.Win32.System.DataExchange.HSZ hsz1, global::Windows.Win32.System.DataExchange.HSZ hsz2, global::Windows.Win32.System.DataExchange.DDE_NAME_SERVICE_CMD afCmd)
        {
            // Has the same parameters as the raw DdeNameService, and C# cannot overload on return
            // type alone, so the variant that wraps the result takes the _SafeHandle suffix
            // instead.
            global::Windows.Win32.System.DataExchange.HDDEDATA __result = DdeNameService(idInst, hsz1, hsz2, afCmd);
            // ownsHandle true hands the HDDEDATA to the returned DdeFreeDataHandleSafeHandle,
            // including a zero value.
            return new DdeFreeDataHandleSafeHandle((nint)__result, true);
        }
        
        /// <inheritdoc cref="DdeCreateDataHandle(uint, byte*, uint, uint, System.DataExchange.HSZ, uint, uint)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe DdeFreeDataHandleSafeHandle DdeCreateDataHandle_SafeHandle(uint idInst, byte* pSrc, uint cb, uint cbOff, global::Windows.Win32.System.DataExchange.HSZ hszItem, uint wFmt, uint afCmd)
        {
            // pSrc is already a pointer, so nothing is pinned here; the caller must keep the
            // source bytes fixed in memory for the call, and the method name carries the suffix
            // for the same return-type reason as DdeNameService_SafeHandle.
            global::Windows.Win32.System.DataExchange.HDDEDATA __result = DdeCreateDataHandle(idInst, pSrc, cb, cbOff, hszItem, wFmt, afCmd);
            // Wraps the result with ownsHandle true, so the returned handle's disposal is the
            // release path.
            return new DdeFreeDataHandleSafeHandle((nint)__result, true);
        }

        /// <inheritdoc cref="DdeAddData(System.DataExchange.HDDEDATA, byte*, uint, uint)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe DdeFreeDataHandleSafeHandle DdeAddData(global::System.Runtime.InteropServices.SafeHandle hData, byte* pSrc, uint cb, uint cbOff)
        {
            // Tracks the add-ref on hData.
            bool hDataAddRef = false;
            try
            {
                global::Windows.Win32.System.DataExchange.HDDEDATA hData__local;
                if (hData is null)
                {
                    throw new global::System.ArgumentNullException(nameof(hData));
                }

                // Keeps hData open while the bytes at pSrc are added to it.
                hData.DangerousAddRef(ref hDataAddRef);
                hData__local = (global::Windows.Win32.System.DataExchange.HDDEDATA)hData.DangerousGetHandle();
                // pSrc, cb and cbOff pass through unchanged; the caller owns the memory at pSrc.
                global::Windows.Win32.System.DataExchange.HDDEDATA __result = DdeAddData(hData__local, pSrc, cb, cbOff);
                // The HDDEDATA returned is wrapped in a new owning DdeFreeDataHandleSafeHandle,
                // separate from the hData wrapper passed in.
                return new DdeFreeDataHandleSafeHandle((nint)__result, true);
            }
            finally
            {
                if (hDataAddRef)
                {
                    hData.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="DdeGetData(System.DataExchange.HDDEDATA, byte*, uint, uint)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe uint DdeGetData(global::System.Runtime.InteropServices.SafeHandle hData, byte* pDst, uint cbMax, uint cbOff)
        {
            // Tracks the add-ref on hData.
            bool hDataAddRef = false;
            try
            {
                global::Windows.Win32.System.DataExchange.HDDEDATA hData__local;
                if (hData is null)
                {
                    throw new global::System.ArgumentNullException(nameof(hData));
                }

                // Keeps hData open while data is copied out of it.
                hData.DangerousAddRef(ref hDataAddRef);
                hData__local = (global::Windows.Win32.System.DataExchange.HDDEDATA)hData.DangerousGetHandle();
                // pDst and cbMax describe a caller-owned buffer; nothing is pinned here, so pDst
                // must already point at stable memory of at least cbMax bytes.
                uint __result = DdeGetData(hData__local, pDst, cbMax, cbOff);
                return __result;
            }
            finally
            {
                if (hDataAddRef)
                {
                    hData.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="DdeAccessData(System.DataExchange.HDDEDATA, uint*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe byte* DdeAccessData(global::System.Runtime.InteropServices.SafeHandle hData, uint* pcbDataSize)
        {
            // Tracks the add-ref on hData.
            bool hDataAddRef = false;
            try
            {
                global::Windows.Win32.System.DataExchange.HDDEDATA hData__local;
                if (hData is null)
                {
                    throw new global::System.ArgumentNullException(nameof(hData));
                }

                // Holds hData open only for the duration of the access call.
                hData.DangerousAddRef(ref hDataAddRef);
                hData__local = (global::Windows.Win32.System.DataExchange.HDDEDATA)hData.DangerousGetHandle();
                // The returned pointer refers to memory reached through hData, and the add-ref is
                // dropped in the finally before the caller uses it, so keeping hData alive while
                // using the pointer is the caller's job.
                byte* __result = DdeAccessData(hData__local, pcbDataSize);
                return __result;
            }
            finally
            {
                if (hDataAddRef)
                {
                    hData.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="DdeUnaccessData(System.DataExchange.HDDEDATA)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static global::Windows.Win32.Foundation.BOOL DdeUnaccessData(global::System.Runtime.InteropServices.SafeHandle hData)
        {
            // Tracks the add-ref on hData.
            bool hDataAddRef = false;
            try
            {
                global::Windows.Win32.System.DataExchange.HDDEDATA hData__local;
                if (hData is null)
                {
                    throw new global::System.ArgumentNullException(nameof(hData));
                }

                // Keeps hData open while access is ended.
                hData.DangerousAddRef(ref hDataAddRef);
                hData__local = (global::Windows.Win32.System.DataExchange.HDDEDATA)hData.DangerousGetHandle();
                // Returns the native BOOL unchanged.
                global::Windows.Win32.Foundation.BOOL __result = DdeUnaccessData(hData__local);
                return __result;
            }
            finally
            {
                if (hDataAddRef)
                {
                    hData.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="DdeCreateStringHandle(uint, Foundation.PCWSTR, int)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.System.DataExchange.HSZ DdeCreateStringHandle(uint idInst, string psz, int iCodePage)
        {
            // Pins psz and passes a pointer to its first character; a null psz yields a null
            // pointer rather than an exception.
            fixed (char* pPsz = psz)
            {
                // The HSZ is returned raw, not wrapped, so freeing it is left to the caller.
                global::Windows.Win32.System.DataExchange.HSZ __result = DdeCreateStringHandle(idInst, pPsz, iCodePage);
                return __result;
            }
        }

        /// <inheritdoc cref="SetClipboardData(uint, Foundation.HANDLE)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static global::Microsoft.Win32.SafeHandles.SafeFileHandle SetClipboardData(uint uFormat, global::System.Runtime.InteropServices.SafeHandle hMem)
        {
            // Guards the release in the finally; stays false on the null path below.
            bool hMemAddRef = false;
            try
            {
                global::Windows.Win32.Foundation.HANDLE hMem__local;
                // Unlike most wrappers here, a null hMem is not rejected: it becomes a zero HANDLE
                // and no reference is taken.
                if (hMem is null)
                {
                    hMem__local = (global::Windows.Win32.Foundation.HANDLE)new nint();
                }
                else
                {
                    // Only a non-null hMem is add-ref'd and unwrapped.
                    hMem.DangerousAddRef(ref hMemAddRef);
                    hMem__local = (global::Windows.Win32.Foundation.HANDLE)hMem.DangerousGetHandle();
                }

                // Calls the raw overload with the format number unchanged.
                global::Windows.Win32.Foundation.HANDLE __result = SetClipboardData(uFormat, hMem__local);
                // The returned HANDLE is wrapped in a SafeFileHandle with ownsHandle false, so
                // disposing the wrapper does not release it.
                return new global::Microsoft.Win32.SafeHandles.SafeFileHandle((nint)__result, false);
            }
            finally
            {
                if (hMemAddRef)
                {
                    hMem.DangerousRelease();
                }
            }
        }
        
        /// <inheritdoc cref="GetClipboardData(uint)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static global::Microsoft.Win32.SafeHandles.SafeFileHandle GetClipboardData_SafeHandle(uint uFormat)
        {
            // No SafeHandle input, and the parameters match the raw GetClipboardData, hence the
            // _SafeHandle suffix.
            global::Windows.Win32.Foundation.HANDLE __result = GetClipboardData(uFormat);
            // ownsHandle false: the wrapper only carries the value, and disposing it leaves the
            // clipboard data untouched.
            return new global::Microsoft.Win32.SafeHandles.SafeFileHandle((nint)__result, false);
        }

        /// <inheritdoc cref="RegisterClipboardFormat(Foundation.PCWSTR)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe uint RegisterClipboardFormat(string lpszFormat)
        {
            // Pins the format name as a character pointer for the call.
            fixed (char* pLpszFormat = lpszFormat)
            {
                // The uint returned by the pointer overload is passed back unchanged.
                uint __result = RegisterClipboardFormat(pLpszFormat);
                return __result;
            }
        }
        
        /// <inheritdoc cref="GetUpdatedClipboardFormats(uint*, uint, uint*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL GetUpdatedClipboardFormats(uint* lpuiFormats, uint cFormats, out uint pcFormatsOut)
        {
            // Only the count output is pinned; lpuiFormats is a raw pointer that the caller
            // supplies with room for cFormats entries.
            fixed (uint* __localPcFormatsOut = &pcFormatsOut)
            {
                // The BOOL result is returned as given; pcFormatsOut holds whatever the callee
                // wrote.
                global::Windows.Win32.Foundation.BOOL __result = GetUpdatedClipboardFormats(lpuiFormats, cFormats, __localPcFormatsOut);
                return __result;
            }
        }
        
        /// <inheritdoc cref="ShutdownBlockReasonCreate(Foundation.HWND, Foundation.PCWSTR)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL ShutdownBlockReasonCreate(global::Windows.Win32.Foundation.HWND hWnd, string pwszReason)
        {
            // Pins the reason text as a character pointer; hWnd passes through as a plain HWND.
            fixed (char* pPwszReason = pwszReason)
            {
                // Returns the native BOOL unchanged.
                global::Windows.Win32.Foundation.BOOL __result = ShutdownBlockReasonCreate(hWnd, pPwszReason);
                return __result;
            }
        }

        /// <inheritdoc cref="ShutdownBlockReasonQuery(Foundation.HWND, Foundation.PWSTR, uint*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL ShutdownBlockReasonQuery(global::Windows.Win32.Foundation.HWND hWnd, global::Windows.Win32.Foundation.PWSTR pwszBuff, ref uint pcchBuff)
        {
            // pcchBuff is ref, so the caller's value goes in and whatever the callee writes comes
            // back in the same variable; pwszBuff is a PWSTR passed through, so the caller owns
            // and sizes that buffer.
            fixed (uint* __localPcchBuff = &pcchBuff)
            {
                // Calls the pointer overload with hWnd and the buffer unchanged.
                global::Windows.Win32.Foundation.BOOL __result = ShutdownBlockReasonQuery(hWnd, pwszBuff, __localPcchBuff);
                return __result;
            }
        }

        /// <inheritdoc cref="OpenDesktop(Foundation.PCWSTR, System.StationsAndDesktops.DESKTOP_CONTROL_FLAGS, Foundation.BOOL, uint)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe CloseDesktopSafeHandle OpenDesktop(string lpszDesktop, global::Windows.Win32.System.StationsAndDesktops.DESKTOP_CONTROL_FLAGS dwFlags, global::Windows.Win32.Foundation.BOOL fInherit, uint dwDesiredAccess)
        {
            // Pins the desktop name; dwFlags, fInherit and dwDesiredAccess pass through unchanged.
            fixed (char* pLpszDesktop = lpszDesktop)
            {
                global::Windows.Win32.System.StationsAndDesktops.HDESK __result = OpenDesktop(pLpszDesktop, dwFlags, fInherit, dwDesiredAccess);
                // ownsHandle true: the returned CloseDesktopSafeHandle is responsible for
                // releasing the desktop handle opened here.
                return new CloseDesktopSafeHandle((nint)__result, true);
            }
        }
        
        /// <inheritdoc cref="OpenInputDesktop(System.StationsAndDesktops.DESKTOP_CONTROL_FLAGS, Foundation.BOOL, System.StationsAndDesktops.DESKTOP_ACCESS_FLAGS)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static CloseDesktopSafeHandle OpenInputDesktop_SafeHandle(global::Windows.Win32.System.StationsAndDesktops.DESKTOP_CONTROL_FLAGS dwFlags, global::Windows.Win32.Foundation.BOOL fInherit, global::Windows.Win32.System.StationsAndDesktops.DESKTOP_ACCESS_FLAGS dwDesiredAccess)
        {
            // Takes no SafeHandle and matches the raw signature, hence the _SafeHandle suffix.
            global::Windows.Win32.System.StationsAndDesktops.HDESK __result = OpenInputDesktop(dwFlags, fInherit, dwDesiredAccess);
            // Wrapped with ownsHandle true, the same as OpenDesktop.
            return new CloseDesktopSafeHandle((nint)__result, true);
        }

        /// <inheritdoc cref="EnumDesktops(System.StationsAndDesktops.HWINSTA, System.StationsAndDesktops.DESKTOPENUMPROCW, Foundation.LPARAM)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static global::Windows.Win32.Foundation.BOOL EnumDesktops(global::System.Runtime.InteropServices.SafeHandle hwinsta, global::Windows.Win32.System.StationsAndDesktops.DESKTOPENUMPROCW lpEnumFunc, global::Windows.Win32.Foundation.LPARAM lParam)
        {
            // Guards the release; stays false when hwinsta is null.
            bool hwinstaAddRef = false;
            try
            {
                global::Windows.Win32.System.StationsAndDesktops.HWINSTA hwinsta__local;
                // A null hwinsta maps to a zero HWINSTA instead of throwing, and no add-ref is
                // taken, so the finally skips the release.
                if (hwinsta is null)
                {
                    hwinsta__local = (global::Windows.Win32.System.StationsAndDesktops.HWINSTA)new nint();
                }
                else
                {
                    // Only a non-null station handle is add-ref'd and unwrapped.
                    hwinsta.DangerousAddRef(ref hwinstaAddRef);
                    hwinsta__local = (global::Windows.Win32.System.StationsAndDesktops.HWINSTA)hwinsta.DangerousGetHandle();
                }

                // lpEnumFunc and lParam pass straight through; the callbacks run during this call
                // while the add-ref still holds hwinsta open.
                global::Windows.Win32.Foundation.BOOL __result = EnumDesktops(hwinsta__local, lpEnumFunc, lParam);
                return __result;
            }
            finally
            {
                if (hwinstaAddRef)
                {
                    hwinsta.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="EnumDesktopWindows(System.StationsAndDesktops.HDESK, UI.WindowsAndMessaging.WNDENUMPROC, Foundation.LPARAM)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static global::Windows.Win32.Foundation.BOOL EnumDesktopWindows(global::System.Runtime.InteropServices.SafeHandle hDesktop, global::Windows.Win32.UI.WindowsAndMessaging.WNDENUMPROC lpfn, global::Windows.Win32.Foundation.LPARAM lParam)
        {
            // Guards the release; stays false when hDesktop is null.
            bool hDesktopAddRef = false;
            try
            {
                global::Windows.Win32.System.StationsAndDesktops.HDESK hDesktop__local;
                // A null hDesktop maps to a zero HDESK rather than throwing, and no reference is
                // taken.
                if (hDesktop is null)
                {
                    hDesktop__local = (global::Windows.Win32.System.StationsAndDesktops.HDESK)new nint();
                }
                else
                {
                    hDesktop.DangerousAddRef(ref hDesktopAddRef);
                    hDesktop__local = (global::Windows.Win32.System.StationsAndDesktops.HDESK)hDesktop.DangerousGetHandle();
                }

                // lpfn and lParam pass straight through; enumeration happens inside this call,
                // before the finally releases hDesktop.
                global::Windows.Win32.Foundation.BOOL __result = EnumDesktopWindows(hDesktop__local, lpfn, lParam);
                return __result;
            }
            finally
            {
                if (hDesktopAddRef)
                {
                    hDesktop.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="SwitchDesktop(System.StationsAndDesktops.HDESK)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static global::Windows.Win32.Foundation.BOOL SwitchDesktop(global::System.Runtime.InteropServices.SafeHandle hDesktop)
        {
            // Tracks the add-ref on hDesktop.
            bool hDesktopAddRef = false;
            try
            {
                global::Windows.Win32.System.StationsAndDesktops.HDESK hDesktop__local;
                // Here, unlike in EnumDesktopWindows, a null hDesktop throws.
                if (hDesktop is null)
                {
                    throw new global::System.ArgumentNullException(nameof(hDesktop));
                }

                hDesktop.DangerousAddRef(ref hDesktopAddRef);
                hDesktop__local = (global::Windows.Win32.System.StationsAndDesktops.HDESK)hDesktop.DangerousGetHandle();
                // Returns the native BOOL unchanged.
                global::Windows.Win32.Foundation.BOOL __result = SwitchDesktop(hDesktop__local);
                return __result;
            }
            finally
            {
                if (hDesktopAddRef)
                {
                    hDesktop.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="SetThreadDesktop(System.StationsAndDesktops.HDESK)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static global::Windows.Win32.Foundation.BOOL SetThreadDesktop(global::System.Runtime.InteropServices.SafeHandle hDesktop)
        {
            // Tracks the add-ref on hDesktop.
            bool hDesktopAddRef = false;
            try
            {
                global::Windows.Win32.System.StationsAndDesktops.HDESK hDesktop__local;
                if (hDesktop is null)
                {
                    throw new global::System.ArgumentNullException(nameof(hDesktop));
                }

                // Holds hDesktop open only across the call; the thread's use of the desktop
                // afterwards does not keep this reference.
                hDesktop.DangerousAddRef(ref hDesktopAddRef);
                hDesktop__local = (global::Windows.Win32.System.StationsAndDesktops.HDESK)hDesktop.DangerousGetHandle();
                // Returns the native BOOL unchanged.
                global::Windows.Win32.Foundation.BOOL __result = SetThreadDesktop(hDesktop__local);
                return __result;
            }
            finally
            {
                if (hDesktopAddRef)
                {
                    hDesktop.DangerousRelease();
                }
            }
        }
        
        /// <inheritdoc cref="GetThreadDesktop(uint)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static CloseDesktopSafeHandle GetThreadDesktop_SafeHandle(uint dwThreadId)
        {
            // Matches the raw signature and takes no SafeHandle, hence the _SafeHandle suffix.
            global::Windows.Win32.System.StationsAndDesktops.HDESK __result = GetThreadDesktop(dwThreadId);
            // ownsHandle false: disposing the returned CloseDesktopSafeHandle does not release the
            // desktop handle, unlike the owning wrappers from OpenDesktop and
            // OpenInputDesktop_SafeHandle.
            return new CloseDesktopSafeHandle((nint)__result, false);
        }

        /// <inheritdoc cref="OpenWindowStation(Foundation.PCWSTR, Foundation.BOOL, uint)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe CloseWindowStationSafeHandle OpenWindowStation(string lpszWinSta, global::Windows.Win32.Foundation.BOOL fInherit, uint dwDesiredAccess)
        {
            // Pins the station name; fInherit and dwDesiredAccess pass through.
            fixed (char* pLpszWinSta = lpszWinSta)
            {
                global::Windows.Win32.System.StationsAndDesktops.HWINSTA __result = OpenWindowStation(pLpszWinSta, fInherit, dwDesiredAccess);
                // ownsHandle true: the returned CloseWindowStationSafeHandle releases the station
                // handle opened here.
                return new CloseWindowStationSafeHandle((nint)__result, true);
            }
        }
        
        /// <inheritdoc cref="SetProcessWindowStation(System.StationsAndDesktops.HWINSTA)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static global::Windows.Win32.Foundation.BOOL SetProcessWindowStation(global::System.Runtime.InteropServices.SafeHandle hWinSta)
        {
            bool hWinStaAddRef = false;
            try
            {
                global::Windows.Win32.System.StationsAndDesktops.HWINSTA hWinSta__local;
                // A null hWinSta throws before any reference is taken.
                if (hWinSta is null)
                {
                    throw new global::System.ArgumentNullException(nameof(hWinSta));
                }

                hWinSta.DangerousAddRef(ref hWinStaAddRef);
                hWinSta__local = (global::Windows.Win32.System.StationsAndDesktops.HWINSTA)hWinSta.DangerousGetHandle();
                // Returns the native BOOL; hWinSta is released afterwards in the finally.
                global::Windows.Win32.Foundation.BOOL __result = SetProcessWindowStation(hWinSta__local);
                return __result;
            }
            finally
            {
                if (hWinStaAddRef)
                {
                    hWinSta.DangerousRelease();
                }
            }
        }
        
        /// <inheritdoc cref="GetProcessWindowStation()" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static CloseWindowStationSafeHandle GetProcessWindowStation_SafeHandle()
        {
            // No arguments and a raw return of the same name, so the suffix distinguishes this
            // wrapping form.
            global::Windows.Win32.System.StationsAndDesktops.HWINSTA __result = GetProcessWindowStation();
            // ownsHandle false: the station handle is not released when the wrapper is disposed,
            // in contrast with OpenWindowStation.
            return new CloseWindowStationSafeHandle((nint)__result, false);
        }

        /// <inheritdoc cref="GetUserObjectInformation(Foundation.HANDLE, System.StationsAndDesktops.USER_OBJECT_INFORMATION_INDEX, void*, uint, uint*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL GetUserObjectInformation(global::System.Runtime.InteropServices.SafeHandle hObj, global::Windows.Win32.System.StationsAndDesktops.USER_OBJECT_INFORMATION_INDEX nIndex, void* pvInfo, uint nLength, uint* lpnLengthNeeded)
        {
            // Tracks the add-ref on hObj.
            bool hObjAddRef = false;
            try
            {
                global::Windows.Win32.Foundation.HANDLE hObj__local;
                if (hObj is null)
                {
                    throw new global::System.ArgumentNullException(nameof(hObj));
                }

                // Any SafeHandle whose raw value is a station or desktop handle fits here, since
                // it is reinterpreted as a plain HANDLE.
                hObj.DangerousAddRef(ref hObjAddRef);
                hObj__local = (global::Windows.Win32.Foundation.HANDLE)hObj.DangerousGetHandle();
                // pvInfo, nLength and lpnLengthNeeded pass through as raw pointers; the caller
                // supplies a buffer of nLength bytes and the length slot.
                global::Windows.Win32.Foundation.BOOL __result = GetUserObjectInformation(hObj__local, nIndex, pvInfo, nLength, lpnLengthNeeded);
                return __result;
            }
            finally
            {
                if (hObjAddRef)
                {
                    hObj.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="SetUserObjectInformation(Foundation.HANDLE, int, void*, uint)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL SetUserObjectInformation(global::System.Runtime.InteropServices.SafeHandle hObj, int nIndex, void* pvInfo, uint nLength)
        {
            // Tracks the add-ref on hObj.
            bool hObjAddRef = false;
            try
            {
                global::Windows.Win32.Foundation.HANDLE hObj__local;
                if (hObj is null)
                {
                    throw new global::System.ArgumentNullException(nameof(hObj));
                }

                // Keeps hObj open while its information is set.
                hObj.DangerousAddRef(ref hObjAddRef);
                hObj__local = (global::Windows.Win32.Foundation.HANDLE)hObj.DangerousGetHandle();
                // nIndex is a plain int here, not the USER_OBJECT_INFORMATION_INDEX enum used by
                // GetUserObjectInformation; pvInfo and nLength pass through.
                global::Windows.Win32.Foundation.BOOL __result = SetUserObjectInformation(hObj__local, nIndex, pvInfo, nLength);
                return __result;
            }
            finally
            {
                if (hObjAddRef)
                {
                    hObj.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="WaitForInputIdle(Foundation.HANDLE, uint)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static uint WaitForInputIdle(global::System.Runtime.InteropServices.SafeHandle hProcess, uint dwMilliseconds)
        {
            // Tracks the add-ref on hProcess.
            bool hProcessAddRef = false;
            try
            {
                global::Windows.Win32.Foundation.HANDLE hProcess__local;
                if (hProcess is null)
                {
                    throw new global::System.ArgumentNullException(nameof(hProcess));
                }

                // Keeps the process handle open for the whole wait.
                hProcess.DangerousAddRef(ref hProcessAddRef);
                hProcess__local = (global::Windows.Win32.Foundation.HANDLE)hProcess.DangerousGetHandle();
                // dwMilliseconds passes through unchanged; the calling thread stays inside this
                // call for the wait while the add-ref holds hProcess open.
                uint __result = WaitForInputIdle(hProcess__local, dwMilliseconds);
                return __result;
            }
            finally
            {
                if (hProcessAddRef)
                {
                    hProcess.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="GetGuiResources(Foundation.HANDLE, System.Threading.GET_GUI_RESOURCES_FLAGS)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static uint GetGuiResources(global::System.Runtime.InteropServices.SafeHandle hProcess, global::Windows.Win32.System.Threading.GET_GUI_RESOURCES_FLAGS uiFlags)
        {
            // Tracks the add-ref on hProcess.
            bool hProcessAddRef = false;
            try
            {
                global::Windows.Win32.Foundation.HANDLE hProcess__local;
                if (hProcess is null)
                {
                    throw new global::System.ArgumentNullException(nameof(hProcess));
                }

                // Keeps the process handle open while its resource count is queried.
                hProcess.DangerousAddRef(ref hProcessAddRef);
                hProcess__local = (global::Windows.Win32.Foundation.HANDLE)hProcess.DangerousGetHandle();
                // uiFlags selects what is counted; the uint result is returned unchanged.
                uint __result = GetGuiResources(hProcess__local, uiFlags);
                return __result;
            }
            finally
            {
                if (hProcessAddRef)
                {
                    hProcess.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="IsImmersiveProcess(Foundation.HANDLE)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static global::Windows.Win32.Foundation.BOOL IsImmersiveProcess(global::System.Runtime.InteropServices.SafeHandle hProcess)
        {
            // Tracks the add-ref on hProcess.
            bool hProcessAddRef = false;
            try
            {
                global::Windows.Win32.Foundation.HANDLE hProcess__local;
                if (hProcess is null)
                {
                    throw new global::System.ArgumentNullException(nameof(hProcess));
                }

                // Keeps the process handle open across the query.
                hProcess.DangerousAddRef(ref hProcessAddRef);
                hProcess__local = (global::Windows.Win32.Foundation.HANDLE)hProcess.DangerousGetHandle();
                // Returns the native BOOL unchanged.
                global::Windows.Win32.Foundation.BOOL __result = IsImmersiveProcess(hProcess__local);
                return __result;
            }
            finally
            {
                if (hProcessAddRef)
                {
                    hProcess.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="IMPGetIMEA(Foundation.HWND, System.WindowsProgramming.IMEPROA*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL IMPGetIMEA(Foundation.HWND param0, ref global::Windows.Win32.System.WindowsProgramming.IMEPROA param1)
        {
            // param1 is pinned so the callee can fill the caller's IMEPROA in place through the
            // pointer.
            fixed (global::Windows.Win32.System.WindowsProgramming.IMEPROA* __localParam1 = &param1)
            {
                // param0 passes through as a plain HWND; the BOOL result is returned as given.
                global::Windows.Win32.Foundation.BOOL __result = IMPGetIMEA(param0, __localParam1);
                return __result;
            }
        }

        /// <inheritdoc cref="IMPGetIMEW(Foundation.HWND, System.WindowsProgramming.IMEPROW*)" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static unsafe global::Windows.Win32.Foundation.BOOL IMPGetIMEW(Foundation.HWND param0, ref global::Windows.Win32.System.WindowsProgramming.IMEPROW param1)
        {
            // Same as IMPGetIMEA but for the IMEPROW structure, pinned so the callee writes
            // straight into the caller's variable.
            fixed (global::Windows.Win32.System.WindowsProgramming.IMEPROW* __localParam1 = &param1)
            {
                // param0 passes through unchanged; the BOOL result is returned as given.
                global::Windows.Win32.Foundation.BOOL __result = IMPGetIMEW(param0, __localParam1);
                return __result;
            }
        }
	}
}
