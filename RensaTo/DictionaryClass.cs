/*
 * Wraps a creatable COM dictionary coclass. Every member is extern with InternalCall, so the
 * runtime forwards each call to the underlying COM object, and keys and values cross as VARIANTs.
 * Its DispIds mirror RensaTo.IDictionary, which wins over System.Collections.IDictionary because
 * it lives in this namespace, and the remaining members answer class-info and error-info queries.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace RensaTo
{

	/// <summary>
	/// ComImport with this Guid makes new DictionaryClass() create the COM object from that CLSID,
	/// and ClassInterfaceType.None means callers reach it only through the listed interfaces.
	/// </summary>
	[ComImport]
	[Guid("FEB12358-3BB0-4154-A1F2-A556C4F6831A")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class DictionaryClass : Dictionary, IDictionary, IProvideClassInfo, IProvideClassInfo2, ISupportErrorInfo
	{
		/// <summary>
		/// SpecialName keeps the property-getter form: an int index yields the key as a VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[SpecialName]
		public virtual extern object get_Key([In] int iIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern int Delete([In, MarshalAs(UnmanagedType.Struct)] object vKey);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern int Exists([In, MarshalAs(UnmanagedType.Struct)] object vKey);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void Clear();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern void Add([In, MarshalAs(UnmanagedType.Struct)] object vKey, [In, MarshalAs(UnmanagedType.Struct)] object newVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IProvideClassInfo2.GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetGUID([In] uint dwGuidKind, out Guid pGUID);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
	}
}
