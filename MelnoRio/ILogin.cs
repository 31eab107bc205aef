/*
 * Declares ILogin, a COM interface that lets managed code call an unmanaged object through the
 * runtime; none of its members has a managed body. It hands out ADODB connections and AdoSession
 * objects, and exposes read-only values such as OperatorID and several size figures. Moduly and
 * ConfigValue are indexed values that can be both read and set. Early-bound calls use vtable slots
 * in declaration order, and late-bound calls use the DispIds, so both must match the COM server.
 */
namespace MelnoRio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// No InterfaceType attribute is given, so the runtime treats the interface as dual, which
    /// matches the FDual flag.
    /// </summary>
    [ComImport, Guid("A92ABF41-5D5A-4A11-8B0B-8EFE5107B133"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ILogin : IBaseRoot
    {
        [DispId(2000)]
        RensaTo.Dictionary Variables { [return: MarshalAs(UnmanagedType.Interface)] [DispId(2000), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The C# default of 0 for bConfig lets callers omit it, and the connection comes back as
        /// an ADODB interface pointer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        ADODB.Connection GetConnection([In] int bConfig = 0);
        /// <summary>
        /// Takes the same int bConfig as GetConnection, but marked Optional rather than given a C#
        /// default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void PushBackConnection([In, MarshalAs(UnmanagedType.Interface)] ADODB.Connection pCN, [In, Optional] int bConfig);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        AdoSession CreateSession();
        [DispId(6)]
        IFirm Firm { [return: MarshalAs(UnmanagedType.Interface)] [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(8)]
        int OperatorID { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; }
        [DispId(9)]
        Application Application { [return: MarshalAs(UnmanagedType.Interface)] [DispId(9), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        object CreateObject([MarshalAs(UnmanagedType.BStr), In] string sClassName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void ClearState();
        /// <summary>
        /// Returns a double, not a DateTime; if it holds an OLE Automation date,
        /// DateTime.FromOADate converts it.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        double DateToday();
        [DispId(13)]
        int StanowiskoID { [DispId(13), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(14)]
        ParametryOperatora OperatorParam { [return: MarshalAs(UnmanagedType.Interface)] [DispId(14), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// IndexerName exposes this int indexer as the property Moduly through DispId 15, so
        /// login[3] = 1 writes Moduly(3).
        /// </summary>
        [DispId(15), IndexerName("Moduly")]
        int this[[In] int vIndex] { [DispId(15), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(15), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// C# cannot declare a named property with a parameter, so ConfigValue's getter and setter
        /// appear as two SpecialName methods that share DispId 0x10 (16); callers invoke
        /// get_ConfigValue(id) and set_ConfigValue(id, value) directly.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        string get_ConfigValue([In] int lId);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_ConfigValue([In] int lId, [MarshalAs(UnmanagedType.BStr), In] string pVal);
        [DispId(0x11)]
        int DBSizeLimitExceeded { [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x12)]
        int SQLServerVersion { [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x13)]
        int TablesSize { [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(20)]
        int TablesSizeLimitExceeded { [DispId(20), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)]
        void SetContextInfo([MarshalAs(UnmanagedType.Interface), In] ADODB.Connection pCN);
        [DispId(0x16)]
        int RejestrujOperacjeOperatora { [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Firm is marshalled as a VARIANT, so any value that COM can wrap in a VARIANT may be
        /// passed.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)]
        AdoSession CreateSessionInDatabase([MarshalAs(UnmanagedType.Struct), In] object Firm);
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall)]
        int TablesSizeLimitExceededEx([In] int isConfig);
    }
}
