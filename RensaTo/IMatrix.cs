/*
 * Dual COM table of rows. Columns are added by name and rows by an integer ID with up to six
 * VARIANT values. Cells are read by ID or by matching a key column, and the content can be loaded
 * from or turned into an ADODB Recordset. Enumeration runs through DISPID_NEWENUM, so foreach
 * works on it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;
using ADODB;

namespace RensaTo
{

	[ComImport]
	[Guid("E4EB0367-7FCB-4B70-B8A6-61B52DD6EA3E")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IMatrix : IEnumerable
	{
		/// <summary>
		/// The name is fully qualified because RensaTo.IEnumerator would otherwise be picked, and
		/// the custom marshaler wraps the returned IEnumVARIANT as a managed enumerator.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void AddColumn([In, MarshalAs(UnmanagedType.BStr)] string sName);

		/// <summary>
		/// C# callers may omit any of v1 to v6, and omitted ones are sent as Type.Missing.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void AddRow([In] int iID, [In, Optional, MarshalAs(UnmanagedType.Struct)] object v1, [In, MarshalAs(UnmanagedType.Struct), Optional] object v2, [In, Optional, MarshalAs(UnmanagedType.Struct)] object v3, [In, Optional, MarshalAs(UnmanagedType.Struct)] object v4, [In, Optional, MarshalAs(UnmanagedType.Struct)] object v5, [In, MarshalAs(UnmanagedType.Struct), Optional] object v6);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_ItemByID([In] int iID, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vCol);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void LoadRecordset([In, MarshalAs(UnmanagedType.Interface)] Recordset pRS, [In, MarshalAs(UnmanagedType.Struct)] object vFieldID);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void Clear();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_ItemByCol([In, MarshalAs(UnmanagedType.Struct)] object vKeyCol, [In, MarshalAs(UnmanagedType.Struct)] object vColValue, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vCol);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Recordset MakeRecordset();
	}
}
