/*
 * Declares the .NET bindings that reach COM objects: a type-library reader interface, an action
 * enum, and four creatable COM classes, one of which raises an event and each of which reports its
 * own type information. Each class carries a CLSID in its Guid attribute, so constructing one asks
 * COM to create the object. Every class member is extern, so the runtime sends each call to that
 * COM object instead of running managed code. Arguments and results cross through the MarshalAs
 * settings shown, and a failing HRESULT surfaces as an exception rather than a return value.
 */
namespace RensaTo
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Bound as an IUnknown-based vtable interface, so the runtime calls each member by its
    /// position: inserting, removing or reordering a declaration shifts every later call onto the
    /// wrong slot. ComConversionLoss marks that some signatures carry less type detail than the COM
    /// side, as with the raw IntPtr in RemoteGetLibAttr.
    /// </summary>
    [ComImport, Guid("00020402-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComConversionLoss]
    public interface ITypeLib
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoteGetTypeInfoCount([Out] out uint pcTInfo);
        /// <summary>
        /// The custom marshaler turns the returned ITypeInfo into a System.Type, so index selects a
        /// type description and the caller receives it as a managed Type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetTypeInfo([In] uint index, [Out, MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTInfo);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetTypeInfoType([In] uint index, [Out] out tagTYPEKIND pTKind);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetTypeInfoOfGuid([In] ref Guid guid, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"), Out] out System.Type ppTInfo);
        /// <summary>
        /// ppTLibAttr is passed by value as a bare pointer, so nothing is marshaled for it and any
        /// data behind it must be read with unmanaged access; ComAliasName only records that pDummy
        /// is a DWORD.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoteGetLibAttr([Out] IntPtr ppTLibAttr, [Out, ComAliasName("RensaTo.DWORD")] out uint pDummy);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetTypeComp([MarshalAs(UnmanagedType.Interface), Out] out ITypeComp ppTComp);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoteGetDocumentation([In] int index, [In] uint refPtrFlags, [MarshalAs(UnmanagedType.BStr), Out] out string pBstrName, [Out, MarshalAs(UnmanagedType.BStr)] out string pBstrDocString, [Out] out uint pdwHelpContext, [MarshalAs(UnmanagedType.BStr), Out] out string pBstrHelpFile);
        /// <summary>
        /// pfName comes back as an int in the COM BOOL style, where any nonzero value means true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoteIsName([In, MarshalAs(UnmanagedType.LPWStr)] string szNameBuf, [In] uint lHashVal, [Out] out int pfName, [MarshalAs(UnmanagedType.BStr), Out] out string pBstrLibName);
        /// <summary>
        /// pcFound travels in both directions, so it must hold a value before the call and holds a
        /// count again afterwards; rgMemId receives a single int here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoteFindName([In, MarshalAs(UnmanagedType.LPWStr)] string szNameBuf, [In] uint lHashVal, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"), Out] out System.Type ppTInfo, [Out] out int rgMemId, [In, Out] ref ushort pcFound, [Out, MarshalAs(UnmanagedType.BStr)] out string pBstrLibName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LocalReleaseTLibAttr();
    }

    /// <summary>
    /// The values are consecutive, and pmfStep (3) equals pmfActivate | pmfDeActivate (1 | 2), so
    /// tests must use equality rather than bit checks.
    /// </summary>
    public enum InsectActionFlagEnum
    {
        pmfActivate = 1,
        pmfDeActivate = 2,
        pmfStep = 3
    }

    /// <summary>
    /// ComSourceInterfaces takes the outgoing interfaces as a null-separated string that ends in a
    /// double null. It is what lets the SendAction event below attach to the COM object's
    /// connection point.
    /// </summary>
    [Guid("5CAC8CE1-9DEE-4848-8FAB-0032CC40B48C"), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("RensaTo._IInsectEvents\0\0"), ClassInterface(ClassInterfaceType.None)]
    public class InsectAdapterClass : IProvideClassInfo, InsectAdapter, _IInsectEvents_Event, IProvideClassInfo2
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([Out, MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
        /// <summary>
        /// IProvideClassInfo2 redeclares GetClassInfo, so it needs its own explicit implementation
        /// next to the public one, and both reach the same COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IProvideClassInfo2.GetClassInfo([Out, MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
        /// <summary>
        /// dwGuidKind selects which GUID the object reports through IProvideClassInfo2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In] uint dwGuidKind, [Out] out Guid pGUID);
        /// <summary>
        /// Adding a handler subscribes a sink through the source interface named on the class, and
        /// removing the last handler ends that subscription.
        /// </summary>
        public virtual extern event _IInsectEvents_SendActionEventHandler SendAction;
    }

    [Guid("6FE8272C-7E6A-4A77-AC78-D20C082C739F"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class LibraryClass : ILibrary, Library, IProvideClassInfo, IProvideClassInfo2
    {
        /// <summary>
        /// DispIds are the ids that late-bound callers use, so they must match the COM object.
        /// Currency marshaling carries a decimal as OLE CURRENCY, a 64-bit integer scaled by
        /// 10,000, so a result holds at most four fraction digits. A DateTime travels as an OLE
        /// Automation date.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Currency)]
        public virtual extern decimal MulTime([In] DateTime dTime, [In] double dCurrPerTime);
        /// <summary>
        /// cKwota is converted to CURRENCY before the call, so a decimal with more than four
        /// fraction digits, or one outside CURRENCY's range, cannot pass through unchanged.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double DivTime([In] DateTime dTime, [MarshalAs(UnmanagedType.Currency), In] decimal cKwota);
        /// <summary>
        /// Both operands go through the same CURRENCY conversion as the result.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Currency)]
        public virtual extern decimal Min([MarshalAs(UnmanagedType.Currency), In] decimal cKwota1, [MarshalAs(UnmanagedType.Currency), In] decimal cKwota2);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Currency)]
        public virtual extern decimal Max([In, MarshalAs(UnmanagedType.Currency)] decimal cKwota1, [MarshalAs(UnmanagedType.Currency), In] decimal cKwota2);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([Out, MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IProvideClassInfo2.GetClassInfo([Out, MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In] uint dwGuidKind, [Out] out Guid pGUID);
    }

    [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("3080BCB1-3EF1-4E0F-B0DF-CDBF6B9C4AE1"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class MatrixClass : IMatrix, Matrix, IProvideClassInfo, IProvideClassInfo2, ISupportErrorInfo, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enumerator id. The custom marshaler wraps the IEnumVARIANT
        /// the object returns as an IEnumerator, which is what lets foreach walk a MatrixClass.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void AddColumn([MarshalAs(UnmanagedType.BStr), In] string sName);
        /// <summary>
        /// Each value is marshaled as a VARIANT. Any v parameter left out in C# is passed as
        /// Type.Missing, which COM receives as a missing argument, so a row carries iID plus up to
        /// six values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void AddRow([In] int iID, [Optional, MarshalAs(UnmanagedType.Struct), In] object v1, [Optional, MarshalAs(UnmanagedType.Struct), In] object v2, [Optional, MarshalAs(UnmanagedType.Struct), In] object v3, [In, Optional, MarshalAs(UnmanagedType.Struct)] object v4, [In, MarshalAs(UnmanagedType.Struct), Optional] object v5, [In, Optional, MarshalAs(UnmanagedType.Struct)] object v6);
        /// <summary>
        /// SpecialName marks this as the getter of an indexed property, which C# can only call as a
        /// method. Leaving out vCol passes Type.Missing.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_ItemByID([In] int iID, [MarshalAs(UnmanagedType.Struct), In, Optional] object vCol);
        /// <summary>
        /// The recordset crosses as an interface pointer rather than a copy, and vFieldID is a
        /// VARIANT, so any type the COM side accepts may be given.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void LoadRecordset([MarshalAs(UnmanagedType.Interface), In] ADODB.Recordset pRS, [MarshalAs(UnmanagedType.Struct), In] object vFieldID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern void Clear();
        /// <summary>
        /// The key column, the value to match and the optional result column all travel as
        /// VARIANTs.
        /// </summary>
        [SpecialName, DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_ItemByCol([MarshalAs(UnmanagedType.Struct), In] object vKeyCol, [MarshalAs(UnmanagedType.Struct), In] object vColValue, [In, MarshalAs(UnmanagedType.Struct), Optional] object vCol);
        /// <summary>
        /// The recordset comes back as a COM interface reference that the caller then holds.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ADODB.Recordset MakeRecordset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([Out, MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IProvideClassInfo2.GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"), Out] out System.Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In] uint dwGuidKind, [Out] out Guid pGUID);
        /// <summary>
        /// Under default signature handling a failing HRESULT throws, while any success code
        /// returns normally, so the caller cannot see which success code came back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
    }

    [Guid("96E57126-C778-423B-99B4-A9622CC1935F"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class MonthYearClass : IMonthYear, MonthYear, IProvideClassInfo, IProvideClassInfo2
    {
        /// <summary>
        /// This is declared as a new virtual rather than an override, so a call through an
        /// object-typed reference reaches Object.ToString, not this COM method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToString();
        /// <summary>
        /// iValue is a short that defaults to 1, so Next() moves one step. The result comes back as
        /// a MonthYear interface reference.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MonthYear Next([In] short iValue = 1);
        /// <summary>
        /// Previous mirrors Next: the same short range, a default of one step, and a MonthYear
        /// interface reference as the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MonthYear Previous([In] short iValue = 1);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern void Today();
        /// <summary>
        /// pVal crosses as an interface pointer, so the comparison runs against the caller's live
        /// object rather than a copy.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Compare([MarshalAs(UnmanagedType.Interface), In] MonthYear pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([Out, MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IProvideClassInfo2.GetClassInfo([Out, MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
        /// <summary>
        /// As in the other classes, dwGuidKind selects which GUID IProvideClassInfo2 reports.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In] uint dwGuidKind, [Out] out Guid pGUID);
    }
}
