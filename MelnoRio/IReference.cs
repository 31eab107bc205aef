/*
 * Declares a dual COM interface with two read-only properties: Session, returned as an ISession
 * interface pointer, and Object, returned as an IDispatch.
 */
namespace MelnoRio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("BF46FEEA-724C-4991-8774-D0153A8DC2DF")]
    public interface IReference
    {
        [DispId(0x17)]
        ISession Session { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// DispId 0x3b9aca00 is 1000000000.
        /// </summary>
        [DispId(0x3b9aca00)]
        object Object { [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(0x3b9aca00), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
