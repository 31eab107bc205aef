using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;

namespace MelnoRio
{
	/// <summary>
	/// The collection interface that IAdoCollection and IDictionaryCollection extend; its members
	/// are the explicit ICollection ones of the collection classes, with IAdoCollection's DispIds.
	/// The files give no GUID for it.
	/// </summary>
	[Guid("00000000-0000-0000-0000-00000000BB01")] // made up: the files give no GUID
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface ICollection : IEnumerable
	{
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		new IEnumerator GetEnumerator();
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
	}

	/// <summary>
	/// The root that IAdoSession, IApplication, ILogin and IDatabase_2010 extend: Variables, with
	/// the DispId that ILogin gives it.
	/// </summary>
	[Guid("00000000-0000-0000-0000-00000000BB02")] // made up: the files give no GUID
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IBaseRoot
	{
		[DispId(2000)]
		RensaTo.Dictionary Variables { [return: MarshalAs(UnmanagedType.Interface)] [DispId(2000), MethodImpl(MethodImplOptions.InternalCall)] get; }
	}
}
