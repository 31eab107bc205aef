/*
 * Dual COM row interface: a default indexed Value reads or writes one cell by column, and
 * read-only ID and Number plus Delete and ToString cover the rest.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RensaTo
{
	[ComImport]
	[Guid("05C6902B-ADE7-427C-B70E-087E06423669")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IMatrixRow
	{
		/// <summary>
		/// DispId 0 is DISPID_VALUE, the default member, so late-bound callers can write row(col)
		/// without naming Value.
		/// </summary>
		[IndexerName("Value")]
		[DispId(0)]
		object this[[In, MarshalAs(UnmanagedType.Struct)] object vCol]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(0)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(2000000004)]
		int ID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2000000004)]
			get;
		}

		/// <summary>
		/// new hides object.ToString, so only calls made through an IMatrixRow reference reach the
		/// COM method.
		/// </summary>
		[DispId(2000000001)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		new string ToString();

		[DispId(2000000002)]
		int Number
		{
			[DispId(2000000002)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2000000003)]
		void Delete();
	}
}
