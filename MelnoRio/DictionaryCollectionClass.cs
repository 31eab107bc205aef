/*
 * Declares the managed face of a COM collection class that receives a RensaTo.Dictionary through
 * Init. Every member is an extern InternalCall stub. The runtime forwards each call to the COM
 * object created from the class GUID, converting arguments according to their marshalling
 * attributes. The collection operations appear both as public members and as explicit ICollection
 * and IAdoCollection members. Count, the indexer and Session are declared on this class only in
 * the explicit form.
 */
using System;
namespace MelnoRio {
/// <summary>
/// This GUID is the CLSID used when the class is constructed, and it differs from
/// ConstCollectionClass's. ClassInterfaceType.None keeps the type from generating a class interface
/// of its own.
/// </summary>
[System.Runtime.InteropServices.Guid("C0B5867E-2130-4E1B-8072-4A0D640184AD")]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
[System.Runtime.InteropServices.ComImport()]
public class DictionaryCollectionClass : DictionaryCollection, IDictionaryCollection, ICollection, IAdoCollection, RensaTo.IProvideClassInfo, RensaTo.IProvideClassInfo2, System.Collections.IEnumerable {
	/// <summary>
	/// DispId -4 marks the DISPID_NEWENUM enumerator used by late-bound For Each. The marshaler
	/// converts IEnumVARIANT into a managed IEnumerator, so foreach yields objects.
	/// </summary>
	[System.Runtime.InteropServices.DispId(-4), System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	public virtual extern System.Collections.IEnumerator GetEnumerator();
	/// <summary>
	/// Returns the new item as IDispatch. The optional vClone is passed as a VARIANT and may be
	/// omitted.
	/// </summary>
	[System.Runtime.InteropServices.DispId(2), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	public virtual extern object AddNew([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]object vClone);
	/// <summary>
	/// vWhere crosses as a VARIANT, and an error from the COM side surfaces as a managed exception.
	/// </summary>
	[System.Runtime.InteropServices.DispId(3), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	public virtual extern void Delete([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]object vWhere);
	/// <summary>
	/// The VARIANT selector here is optional, unlike Delete's.
	/// </summary>
	[System.Runtime.InteropServices.DispId(4), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	public virtual extern void Resync([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.Optional]object vWhere);
	/// <summary>
	/// Takes no argument. RemoveObjectFromSession below takes one object as IDispatch.
	/// </summary>
	[System.Runtime.InteropServices.DispId(55), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	public virtual extern void RemoveObjectsFromSession();
	[System.Runtime.InteropServices.DispId(56), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	public virtual extern void RemoveObjectFromSession([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]object __MIDL__ICollection0000);
	/// <summary>
	/// pDic is passed as a COM interface pointer and sItemClass as a BSTR. bEnableDelete is a
	/// 32-bit int rather than a bool, so no bool conversion happens and the caller supplies the
	/// integer itself.
	/// </summary>
	[System.Runtime.InteropServices.DispId(30), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	public virtual extern void Init([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]RensaTo.Dictionary pDic, [System.Runtime.InteropServices.In]int bEnableDelete, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string sItemClass);
	/// <summary>
	/// The explicit ICollection members start here. They fill that interface's slots, so calls made
	/// through an ICollection reference reach the COM object's ICollection implementation.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	extern System.Collections.IEnumerator ICollection.GetEnumerator();
	/// <summary>
	/// This is a read-only lookup with a VARIANT index. It returns IDispatch, so item members are
	/// reached late-bound or after a cast.
	/// </summary>
	extern object ICollection.this[[System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]object vIndex] { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		get; }
	/// <summary>
	/// There is no public Count on this class. Read it through an interface cast such as
	/// ICollection or IAdoCollection.
	/// </summary>
	extern int ICollection.Count { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		get; }
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	extern object ICollection.AddNew([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]object vClone);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	extern void ICollection.Delete([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]object vWhere);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	extern void ICollection.Resync([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.Optional]object vWhere);
	/// <summary>
	/// Returned as an ISession interface pointer rather than as IDispatch.
	/// </summary>
	extern ISession ICollection.Session { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		get; }
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	extern void ICollection.RemoveObjectsFromSession();
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	extern void ICollection.RemoveObjectFromSession([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]object __MIDL__ICollection0000);
	/// <summary>
	/// Unlike ConstCollectionClass, this IAdoCollection block declares no explicit DeleteSoft or
	/// Reload. Those interface members are satisfied by the public DeleteSoft and Reload declared
	/// further down.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	extern System.Collections.IEnumerator IAdoCollection.GetEnumerator();
	extern object IAdoCollection.this[[System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]object vIndex] { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		get; }
	extern int IAdoCollection.Count { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		get; }
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	extern object IAdoCollection.AddNew([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]object vClone);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	extern void IAdoCollection.Delete([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]object vWhere);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	extern void IAdoCollection.Resync([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.Optional]object vWhere);
	extern ISession IAdoCollection.Session { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		get; }
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	extern void IAdoCollection.RemoveObjectsFromSession();
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	extern void IAdoCollection.RemoveObjectFromSession([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]object __MIDL__ICollection0000);
	/// <summary>
	/// SpecialName marks this as the getter of a parameterised Bookmark property, which C# can only
	/// call as a method. It takes the object as a VARIANT and returns a VARIANT.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName, System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	public virtual extern object get_Bookmark([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]object vObject);
	/// <summary>
	/// With no explicit form declared, this public method also serves as IAdoCollection.DeleteSoft.
	/// It takes the same VARIANT selector as Delete.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	public virtual extern void DeleteSoft([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]object vWhere);
	/// <summary>
	/// This public Reload also serves as IAdoCollection.Reload, since no explicit form is declared,
	/// and it takes no arguments.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	public virtual extern void Reload();
	/// <summary>
	/// TypeToTypeInfoMarshaler converts the COM ITypeInfo into a System.Type, so ppTI arrives as a
	/// managed Type.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	public virtual extern void GetClassInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"), System.Runtime.InteropServices.Out]out System.Type ppTI);
	/// <summary>
	/// Occupies the RensaTo.IProvideClassInfo2 slot for GetClassInfo on its own, separately from
	/// the public method above.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	extern void RensaTo.IProvideClassInfo2.GetClassInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"), System.Runtime.InteropServices.Out]out System.Type ppTI);
	/// <summary>
	/// The GUID is returned through the out parameter. Which one depends on dwGuidKind, whose
	/// accepted values are set by the COM side.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	public virtual extern void GetGUID([System.Runtime.InteropServices.In]uint dwGuidKind, [System.Runtime.InteropServices.Out]out System.Guid pGUID);
}
}
