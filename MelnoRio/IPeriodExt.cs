/*
 * Declares a dual COM interface with the same three members, DispIds and signatures as
 * IMonthYearExt, but with its own GUID, so the runtime treats the two as unrelated interfaces.
 */
namespace MelnoRio
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, DefaultMember("IsEmpty"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("989C2EFE-D47F-4FC1-9496-B55E8EBA3518")]
    public interface IPeriodExt
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void Verify();
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        void InitializeParent([In, MarshalAs(UnmanagedType.IDispatch)] object _rParent);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2724)]
        void Init([In] int bReadOnly);
    }
}
