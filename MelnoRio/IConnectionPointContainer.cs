/*
 * Declares the standard OLE container that hands out connection points. FindConnectionPoint takes
 * the outgoing interface's IID by reference and returns the matching IConnectionPoint, whose
 * Advise then attaches a sink.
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
    [Guid("B196B284-BAB4-101A-B69C-00AA00341D07")]
    public interface IConnectionPointContainer
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnumConnectionPoints(
            [MarshalAs(UnmanagedType.Interface)]
            out IEnumConnectionPoints ppEnum);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void FindConnectionPoint(
            [In]
            ref Guid riid,
            [MarshalAs(UnmanagedType.Interface)]
            out IConnectionPoint ppCP);
    }
}
