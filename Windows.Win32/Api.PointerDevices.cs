/*
 * Gives pointer-device queries and synthetic pointer injection overloads that take a SafeHandle
 * for the device and by-reference counts or outputs, and forwards them to pointer-based overloads
 * of the same names. Every SafeHandle device argument is required: null throws
 * ArgumentNullException. Otherwise its reference count is raised before the raw handle is read and
 * dropped in finally. Counts passed by ref are pinned, so the native side can read the caller's
 * value and write a new one back.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.UI.Controls;

namespace Windows.Win32;
public static partial class Api
{
    /// <summary>
    /// The pointer-info array is already a raw pointer and is forwarded with its count, without any
    /// check here.
    /// </summary>
    [OverloadResolutionPriority(1)]
    public static unsafe BOOL InjectSyntheticPointerInput(SafeHandle device, POINTER_TYPE_INFO* pointerInfo, uint count)
    {
        bool device_gotRef = false;
        try
        {
            HSYNTHETICPOINTERDEVICE device_local;
            if (device is not null)
            {
                device.DangerousAddRef(ref device_gotRef);
                // Only this wrapper casts to HSYNTHETICPOINTERDEVICE; the other device wrappers
                // here cast to HANDLE.
                device_local = (HSYNTHETICPOINTERDEVICE)device.DangerousGetHandle();
            }
            else
            {
                throw new ArgumentNullException(nameof(device));
            }

            BOOL __result0 = InjectSyntheticPointerInput(device_local, pointerInfo, count);
            return __result0;
        }
        finally
        {
            if (device_gotRef)
                device.DangerousRelease();
        }
    }

    /// <summary>
    /// Takes no handle, so the only conversion is pinning the count.
    /// </summary>
    [OverloadResolutionPriority(1)]
    public static unsafe BOOL GetPointerDevices(ref uint deviceCount, POINTER_DEVICE_INFO* pointerDevices)
    {
            // Pins the caller's count. With ref, the value set before the call is visible to the
            // native side, and whatever it writes back lands in the caller's variable.
            fixed (uint* pdeviceCount = &deviceCount)
            {
                BOOL __result0 = GetPointerDevices(pdeviceCount, pointerDevices);
                return __result0;
            }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe BOOL GetPointerDevice(SafeHandle device, out POINTER_DEVICE_INFO pointerDevice)
    {
        bool device_gotRef = false;
        try
        {
            // The output is pinned before the null check. A null device therefore throws while the
            // pin is held, and leaving the block releases the pin.
            fixed (POINTER_DEVICE_INFO* ppointerDevice = &pointerDevice)
            {
                HANDLE device_local;
                if (device is not null)
                {
                    device.DangerousAddRef(ref device_gotRef);
                    device_local = (HANDLE)device.DangerousGetHandle();
                }
                else
                {
                    throw new ArgumentNullException(nameof(device));
                }

                BOOL __result0 = GetPointerDevice(device_local, ppointerDevice);
                return __result0;
            }
        }
        finally
        {
            if (device_gotRef)
                device.DangerousRelease();
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe BOOL GetPointerDeviceProperties(SafeHandle device, ref uint propertyCount, POINTER_DEVICE_PROPERTY* pointerProperties)
    {
        bool device_gotRef = false;
        try
        {
            fixed (uint* ppropertyCount = &propertyCount)
            {
                HANDLE device_local;
                if (device is not null)
                {
                    device.DangerousAddRef(ref device_gotRef);
                    device_local = (HANDLE)device.DangerousGetHandle();
                }
                else
                {
                    throw new ArgumentNullException(nameof(device));
                }

                BOOL __result0 = GetPointerDeviceProperties(device_local, ppropertyCount, pointerProperties);
                return __result0;
            }
        }
        finally
        {
            if (device_gotRef)
                device.DangerousRelease();
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe BOOL GetPointerDeviceRects(SafeHandle device, out RECT pointerDeviceRect, out RECT displayRect)
    {
        bool device_gotRef = false;
        try
        {
            // Nested fixed blocks pin both output rectangles for the call. Their order does not
            // matter, since each pins a separate variable.
            fixed (RECT* pdisplayRect = &displayRect)
            {
                fixed (RECT* ppointerDeviceRect = &pointerDeviceRect)
                {
                    HANDLE device_local;
                    if (device is not null)
                    {
                        device.DangerousAddRef(ref device_gotRef);
                        device_local = (HANDLE)device.DangerousGetHandle();
                    }
                    else
                    {
                        throw new ArgumentNullException(nameof(device));
                    }

                    BOOL __result0 = GetPointerDeviceRects(device_local, ppointerDeviceRect, pdisplayRect);
                    return __result0;
                }
            }
        }
        finally
        {
            // Runs whether the native call returned or an exception left the nested blocks, as
            // long as AddRef succeeded.
            if (device_gotRef)
                device.DangerousRelease();
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe BOOL GetPointerDeviceCursors(SafeHandle device, ref uint cursorCount, POINTER_DEVICE_CURSOR_INFO* deviceCursors)
    {
        bool device_gotRef = false;
        try
        {
            // The cursor count is pinned like the other ref counts, and the cursor buffer is
            // passed through as a raw pointer.
            fixed (uint* pcursorCount = &cursorCount)
            {
                HANDLE device_local;
                if (device is not null)
                {
                    device.DangerousAddRef(ref device_gotRef);
                    device_local = (HANDLE)device.DangerousGetHandle();
                }
                else
                {
                    throw new ArgumentNullException(nameof(device));
                }

                BOOL __result0 = GetPointerDeviceCursors(device_local, pcursorCount, deviceCursors);
                return __result0;
            }
        }
        finally
        {
            if (device_gotRef)
                device.DangerousRelease();
        }
    }

    /// <summary>
    /// Pins the caller's single int, and passes its address as the values pointer along with the
    /// three counts unchanged.
    /// </summary>
    [OverloadResolutionPriority(1)]
    public static unsafe BOOL GetRawPointerDeviceData(uint pointerId, uint historyCount, uint propertiesCount, POINTER_DEVICE_PROPERTY* pProperties, out int pValues)
    {
            fixed (int* ppValues = &pValues)
            {
                BOOL __result0 = GetRawPointerDeviceData(pointerId, historyCount, propertiesCount, pProperties, ppValues);
                return __result0;
            }
    }

}
