/*
 * Declares a read-only COM interface of 18 getters that describe one object: integer types and
 * identifiers, text fields such as Name, Currency and the e-mail lists, DateTime values, and a
 * double Value. The interface is based on IUnknown, so managed calls go through vtable slots in
 * declaration order and do not use the DispIds 1 to 0x12 (18). Reordering members or inserting one
 * between others would make each getter read another slot.
 */
namespace MelnoRio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// FDual describes the type library entry, while InterfaceIsIUnknown decides how the runtime
    /// actually calls the object.
    /// </summary>
    [ComImport, Guid("0B13B89B-0D84-4B5C-8513-68265CDCFF0D"), TypeLibType(TypeLibTypeFlags.FDual), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOptimaObjectTypeInfo
    {
        [DispId(1)]
        int Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        [DispId(2)]
        int SubType { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(3)]
        int ID { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; }
        /// <summary>
        /// The BSTR results are turned into managed strings.
        /// </summary>
        [DispId(4)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(5)]
        string Description { [return: MarshalAs(UnmanagedType.BStr)] [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// COM DATE values come back marshalled as DateTime.
        /// </summary>
        [DispId(6)]
        DateTime Date { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; }
        [DispId(7)]
        DateTime DateLimit { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; }
        [DispId(8)]
        int SubjectType { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; }
        [DispId(9)]
        int SubjectId { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] get; }
        [DispId(10)]
        double Value { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] get; }
        [DispId(11)]
        string Currency { [return: MarshalAs(UnmanagedType.BStr)] [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(12)]
        string EMailTo { [return: MarshalAs(UnmanagedType.BStr)] [DispId(12), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(13)]
        string EMailCC { [return: MarshalAs(UnmanagedType.BStr)] [DispId(13), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(14)]
        int ModOpeId { [DispId(14), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(15)]
        string FullNumber { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(15)] get; }
        [DispId(0x10)]
        DateTime BirthDate { [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x11)]
        string Pesel { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x12)]
        string PasswordForPrintout { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
