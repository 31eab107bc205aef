/*
 * Declares a dual COM interface through which .NET code reaches a native collection of objects:
 * enumerating it, indexing it by a VARIANT key, counting, adding, deleting, resyncing and
 * reloading items, and detaching them from their session. Members have no .NET body; the runtime
 * forwards each call to the underlying COM object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace MelnoRio
{
	/// <summary>
	/// Members of a ComImport interface map to vtable slots in declaration order, so inserting,
	/// removing or reordering them changes which native method each call reaches.
	/// </summary>
	[Guid("9CED41D8-0453-49AD-AEA2-A8F8FAEB9325")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IAdoCollection : ICollection
	{
		/// <summary>
		/// DispId -4 is the COM new-enumerator slot; the custom marshaler wraps the returned
		/// IEnumVARIANT as an IEnumerator, and new makes this replace ICollection.GetEnumerator.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		new IEnumerator GetEnumerator();
		/// <summary>
		/// The key travels as a VARIANT, so any type the COM side accepts can index; the item
		/// returns as IDispatch.
		/// </summary>
		[DispId(0)]
		object this[[In][MarshalAs(UnmanagedType.Struct)] object vIndex]
		{
			[DispId(0)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(1)]
		int Count
		{
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object AddNew([In][Optional][MarshalAs(UnmanagedType.Struct)] object vClone);
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Delete([In][MarshalAs(UnmanagedType.Struct)] object vWhere);
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Resync([In][Optional][MarshalAs(UnmanagedType.Struct)] object vWhere);
		[DispId(23)]
		ISession Session
		{
			[DispId(23)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(55)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveObjectsFromSession();
		[DispId(56)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveObjectFromSession([In][MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ICollection0000);
		/// <summary>
		/// Declared as a plain method with a VARIANT argument, not a property getter, so callers
		/// invoke it directly.
		/// </summary>
		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_Bookmark([In][MarshalAs(UnmanagedType.Struct)] object vObject);
		[DispId(51)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void DeleteSoft([In][MarshalAs(UnmanagedType.Struct)] object vWhere);
		[DispId(52)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Reload();
	}
}
