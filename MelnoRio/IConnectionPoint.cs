/*
 * Declares the standard OLE connection-point interface as IUnknown-only, so calls bind strictly by
 * vtable order and no DispIds apply. A client passes a sink to Advise, keeps the returned cookie,
 * and later hands that same cookie to Unadvise to disconnect.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using RensaTo;
using ADODB;

namespace MelnoRio
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("B196B286-BAB4-101A-B69C-00AA00341D07")]
    public interface IConnectionPoint
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetConnectionInterface(out Guid pIID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetConnectionPointContainer(
            [MarshalAs(UnmanagedType.Interface)]
            out IConnectionPointContainer ppCPC);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Advise(
            [In]
            [MarshalAs(UnmanagedType.IUnknown)]
            object pUnkSink,
            out uint pdwCookie);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Unadvise(
            [In]
            uint dwCookie);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnumConnections(
            [MarshalAs(UnmanagedType.Interface)]
            out IEnumConnections ppEnum);
    }
}
