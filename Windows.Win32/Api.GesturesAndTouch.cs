/*
 * Adds SafeHandle and by-reference overloads of four touch and gesture calls to the shared Api
 * class. Each one converts its managed arguments and forwards them to the pointer-based overload
 * of the same name. A SafeHandle argument gets its reference count raised before its raw value is
 * read, and that reference is dropped in finally, so another thread cannot release the handle
 * while the native call runs. A null SafeHandle throws ArgumentNullException before any native
 * call is made. Results come back unchanged.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.UI.Input.Touch;

namespace Windows.Win32;
public static partial class Api
{
    /// <summary>
    /// Priority 1 outranks the default of 0, so when a call could bind both to this overload and to
    /// the raw HTOUCHINPUT one, the compiler picks this one.
    /// </summary>
    [OverloadResolutionPriority(1)]
    public static unsafe BOOL GetTouchInputInfo(SafeHandle hTouchInput, uint cInputs, TOUCHINPUT* pInputs, int cbSize)
    {
        // DangerousAddRef sets this to true only when the count was actually raised. If AddRef
        // throws, for example on a closed handle, the flag stays false and finally skips the
        // release.
        bool hTouchInput_gotRef = false;
        try
        {
            HTOUCHINPUT hTouchInput_local;
            if (hTouchInput is not null)
            {
                hTouchInput.DangerousAddRef(ref hTouchInput_gotRef);
                hTouchInput_local = (HTOUCHINPUT)hTouchInput.DangerousGetHandle();
            }
            else
            {
                throw new ArgumentNullException(nameof(hTouchInput));
            }

            BOOL __result0 = GetTouchInputInfo(hTouchInput_local, cInputs, pInputs, cbSize);
            return __result0;
        }
        finally
        {
            // Releases only the reference taken above, so the count the caller's handle had before
            // the call is restored.
            if (hTouchInput_gotRef)
                hTouchInput.DangerousRelease();
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe BOOL GetGestureInfo(SafeHandle hGestureInfo, out GESTUREINFO pGestureInfo)
    {
        bool hGestureInfo_gotRef = false;
        try
        {
            // Pins the caller's out variable, so the native side writes the gesture data straight
            // into it. The pin lasts until the forwarded call returns.
            fixed (GESTUREINFO* ppGestureInfo = &pGestureInfo)
            {
                HGESTUREINFO hGestureInfo_local;
                if (hGestureInfo is not null)
                {
                    hGestureInfo.DangerousAddRef(ref hGestureInfo_gotRef);
                    hGestureInfo_local = (HGESTUREINFO)hGestureInfo.DangerousGetHandle();
                }
                else
                {
                    throw new ArgumentNullException(nameof(hGestureInfo));
                }

                BOOL __result0 = GetGestureInfo(hGestureInfo_local, ppGestureInfo);
                return __result0;
            }
        }
        finally
        {
            if (hGestureInfo_gotRef)
                hGestureInfo.DangerousRelease();
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe BOOL GetGestureExtraArgs(SafeHandle hGestureInfo, uint cbExtraArgs, byte* pExtraArgs)
    {
        bool hGestureInfo_gotRef = false;
        try
        {
            HGESTUREINFO hGestureInfo_local;
            if (hGestureInfo is not null)
            {
                hGestureInfo.DangerousAddRef(ref hGestureInfo_gotRef);
                hGestureInfo_local = (HGESTUREINFO)hGestureInfo.DangerousGetHandle();
            }
            else
            {
                throw new ArgumentNullException(nameof(hGestureInfo));
            }

            BOOL __result0 = GetGestureExtraArgs(hGestureInfo_local, cbExtraArgs, pExtraArgs);
            return __result0;
        }
        finally
        {
            if (hGestureInfo_gotRef)
                hGestureInfo.DangerousRelease();
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe BOOL GetGestureConfig(HWND hwnd, uint dwReserved, uint dwFlags, in uint pcIDs, GESTURECONFIG* pGestureConfig, uint cbSize)
    {
            // Pins whatever location the in argument refers to. That is the caller's variable, or
            // a temporary the compiler creates when the argument is not a variable.
            fixed (uint* ppcIDs = &pcIDs)
            {
                BOOL __result0 = GetGestureConfig(hwnd, dwReserved, dwFlags, ppcIDs, pGestureConfig, cbSize);
                return __result0;
            }
    }

}
