/*
 * Declares an IUnknown-based COM interface with a read-write int ROSaveMode and with OnSave, which
 * receives a SaveType value. Calls use vtable slots in declaration order.
 */
namespace MelnoRio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FDual), Guid("E367BAA6-44B1-4385-810F-093167EE3C44")]
    public interface ISaveable
    {
        [DispId(0x7c7)]
        int ROSaveMode { [DispId(0x7c7), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7c7)] set; }
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void OnSave([In] SaveType _iAction);
    }
}
