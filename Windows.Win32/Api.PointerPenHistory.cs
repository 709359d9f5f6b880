/*
 * Pins the two by-reference counts of a pen history query, forwards them with the pointer id and
 * buffer pointer to the pointer-based overload of the same name, and returns its result unchanged.
 */
using System.Runtime.CompilerServices;
using Windows.Win32.Foundation;
using Windows.Win32.UI.Input.Pointer;
namespace Windows.Win32;
public static partial class Api
{
    [OverloadResolutionPriority(1)]
    public static unsafe BOOL GetPointerFramePenInfoHistory(uint pointerId, ref uint entriesCount, ref uint pointerCount, POINTER_PEN_INFO* penInfo)
    {
            // Both counts are pinned for the whole call, so the native side can read the caller's
            // values and write new ones back.
            fixed (uint* pentriesCount = &entriesCount)
            {
                fixed (uint* ppointerCount = &pointerCount)
                {
                    BOOL __result0 = GetPointerFramePenInfoHistory(pointerId, pentriesCount, ppointerCount, penInfo);
                    return __result0;
                }
            }
    }

}
