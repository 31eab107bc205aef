/*
 * Declares an IUnknown-based COM interface with WillDelete and DeleteCompleted, each taking an
 * IDispatch collection argument.
 */
namespace MelnoRio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("EE1768A8-909B-4975-A175-D6B1B80C3241"), TypeLibType(TypeLibTypeFlags.FDual), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOnDeleteObject
    {
        /// <summary>
        /// DispIds 0x47a (1146) and 0x479 (1145) run in reverse; managed calls use only the vtable
        /// order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x47a)]
        void WillDelete([In, MarshalAs(UnmanagedType.IDispatch)] object pCollection);
        [DispId(0x479), MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteCompleted([In, MarshalAs(UnmanagedType.IDispatch)] object pCollection);
    }
}
