/*
 * Dual COM dictionary interface. Calls bind either by vtable, in declaration order, or through
 * IDispatch by these DispIds, which DictionaryClass repeats for the same members.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace RensaTo
{

	[ComImport]
	[Guid("CD0F088D-91BE-435F-8156-6A2178817629")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IDictionary
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[SpecialName]
		object get_Key([In] int iIndex);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		int Delete([In, MarshalAs(UnmanagedType.Struct)] object vKey);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		int Exists([In, MarshalAs(UnmanagedType.Struct)] object vKey);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void Clear();

		/// <summary>
		/// Key and value are both marshalled to VARIANT, so a boxed C# int key arrives as VT_I4.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void Add([In, MarshalAs(UnmanagedType.Struct)] object vKey, [In, MarshalAs(UnmanagedType.Struct)] object newVal);
	}
}
