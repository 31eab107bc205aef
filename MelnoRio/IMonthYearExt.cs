/*
 * Declares a dual COM interface whose Verify, InitializeParent and Init members have no managed
 * bodies; their order and DispIds must match the server.
 */
namespace MelnoRio
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("9BE1537F-39D6-4D61-9129-8236C3E54EA2"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), DefaultMember("IsEmpty")]
    public interface IMonthYearExt
    {
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        void Verify();
        /// <summary>
        /// The parent is passed as an IDispatch pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        void InitializeParent([In, MarshalAs(UnmanagedType.IDispatch)] object _rParent);
        [DispId(0x2724), MethodImpl(MethodImplOptions.InternalCall)]
        void Init([In] int bReadOnly);
    }
}
