/*
 * Declares the managed face of a COM collection class, plus three status enums.
 * ConstCollectionClass has no managed bodies. Every member is an extern InternalCall stub, so the
 * runtime forwards each call to the COM object created from the class GUID. The marshalling
 * attributes decide how each argument and result is converted on the way. Most collection
 * operations appear twice: once as public virtual members and again as explicit ICollection and
 * IAdoCollection members, each bound to that interface's own slot. The enums carry plain numbers,
 * and those numbers have to agree with what the COM side sends and expects.
 */
using System;
namespace MelnoRio {
/// <summary>
/// This GUID is the CLSID. Constructing ConstCollectionClass asks COM to create the class
/// registered under it, so it has to match that registration. ClassInterfaceType.None means no
/// extra class interface is generated, and callers work through the listed interfaces.
/// </summary>
[System.Runtime.InteropServices.Guid("D50D21AC-A42F-42F7-A2AD-08B9E973D994")]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
[System.Runtime.InteropServices.ComImport()]
public class ConstCollectionClass : ConstCollection, IConstCollection, ICollection, IAdoCollection, RensaTo.IProvideClassInfo, RensaTo.IProvideClassInfo2, System.Collections.IEnumerable {
	/// <summary>
	/// DispId -4 is the standard DISPID_NEWENUM slot that late-bound clients use for For Each. The
	/// custom marshaler wraps the COM IEnumVARIANT as a managed IEnumerator, so each element
	/// arrives as an object.
	/// </summary>
	[System.Runtime.InteropServices.DispId(-4), System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	public virtual extern System.Collections.IEnumerator GetEnumerator();
	/// <summary>
	/// The new item comes back marshalled as IDispatch, so its members are reached late-bound or
	/// after a cast to its interface. vClone travels as a VARIANT and is marked optional, so
	/// callers may leave it out.
	/// </summary>
	[System.Runtime.InteropServices.DispId(2), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
	public virtual extern object AddNew([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]object vClone);
	/// <summary>
	/// vWhere is converted to a VARIANT, and the COM side alone decides which kinds of value it
	/// accepts. A failing HRESULT from that side is raised in managed code as an exception rather
	/// than returned.
	/// </summary>
	[System.Runtime.InteropServices.DispId(3), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	public virtual extern void Delete([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]object vWhere);
	/// <summary>
	/// Takes the same VARIANT selector as Delete, but here it is optional.
	/// </summary>
	[System.Runtime.InteropServices.DispId(4), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	public virtual extern void Resync([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct), System.Runtime.InteropServices.Optional]object vWhere);
	/// <summary>
	/// Takes no argument, unlike RemoveObjectFromSession below, which names a single object passed
	/// as IDispatch.
	/// </summary>
	[System.Runtime.InteropServices.DispId(55), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	public virtual extern void RemoveObjectsFromSession();
	[System.Runtime.InteropServices.DispId(56), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	public virtual extern void RemoveObjectFromSession([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]object __MIDL__ICollection0000);
	/// <summary>
	/// The explicit ICollection members start here. They repeat the public members but fill the
	/// ICollection slots, so a call made through an ICollection reference is dispatched to the COM
	/// object's implementation of that interface.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	extern System.Collections.IEnumerator ICollection.GetEnumerator();
	/// <summary>
	/// Items are looked up by a VARIANT index, so a number or a string can be passed as the same
	/// object parameter, and they are returned as IDispatch. There is no setter, so items cannot be
	/// replaced through the indexer.
	/// </summary>
	extern object ICollection.this[[System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]object vIndex] { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		get; }
	/// <summary>
	/// This class declares Count only as explicit interface members. Code holding a
	/// ConstCollectionClass reference therefore reads it through an interface cast such as
	/// ICollection.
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
	/// Session is marshalled as a COM interface pointer typed ISession, not as IDispatch, so calls
	/// on it bind early. Like Count, it is declared here only as an explicit interface member.
	/// </summary>
	extern ISession ICollection.Session { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		get; }
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	extern void ICollection.RemoveObjectsFromSession();
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	extern void ICollection.RemoveObjectFromSession([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]object __MIDL__ICollection0000);
	/// <summary>
	/// The IAdoCollection block repeats every ICollection member and adds DeleteSoft and Reload.
	/// Each member is declared again because the two interfaces have separate slots, even where the
	/// signatures are identical.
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
	/// Takes the same kind of VARIANT selector as Delete. How it differs from Delete is decided
	/// entirely on the COM side.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	extern void IAdoCollection.DeleteSoft([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]object vWhere);
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	extern void IAdoCollection.Reload();
	/// <summary>
	/// SpecialName marks get_Bookmark as the getter of a parameterised Bookmark property, which C#
	/// cannot declare by name, so callers invoke it as a method. The object is passed in as a
	/// VARIANT and the result comes back as a VARIANT.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName, System.Runtime.InteropServices.DispId(11), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
	public virtual extern object get_Bookmark([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]object vObject);
	[System.Runtime.InteropServices.DispId(51), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	public virtual extern void DeleteSoft([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]object vWhere);
	[System.Runtime.InteropServices.DispId(52), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	public virtual extern void Reload();
	/// <summary>
	/// TypeToTypeInfoMarshaler turns the ITypeInfo returned by COM into a System.Type, so ppTI
	/// arrives as a managed Type rather than a raw pointer.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	public virtual extern void GetClassInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"), System.Runtime.InteropServices.Out]out System.Type ppTI);
	/// <summary>
	/// Both strings are marshalled as BSTRs and iNumber as a plain 32-bit int.
	/// </summary>
	[System.Runtime.InteropServices.DispId(13), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	public virtual extern void LoadResource([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string sModule, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string sType, [System.Runtime.InteropServices.In]int iNumber);
	/// <summary>
	/// The result is written through the out parameter. Which GUID comes back depends on
	/// dwGuidKind, whose accepted values are defined on the COM side.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	public virtual extern void GetGUID([System.Runtime.InteropServices.In]uint dwGuidKind, [System.Runtime.InteropServices.Out]out System.Guid pGUID);
	/// <summary>
	/// Fills the RensaTo.IProvideClassInfo2 slot for GetClassInfo separately from the public
	/// GetClassInfo, using the same Type marshalling.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
	extern void RensaTo.IProvideClassInfo2.GetClassInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"), System.Runtime.InteropServices.Out]out System.Type ppTI);
}
/// <summary>
/// The values are fixed explicitly so they match the numbers the COM side reports. Zero, which is
/// also the default of an unset field, is dbsiOK.
/// </summary>
public enum DBSizeInfo {
	dbsiOK = 0, 
	dbsiMoreThan96Proc = 1, 
	dbsiFull = 2, 
}
/// <summary>
/// The Guid identifies this enum in the type library. The values start at 1, so
/// default(FirmStateEnum), which is 0, matches no named member. A zero value therefore has to be
/// handled before it is mapped to a member name.
/// </summary>
[System.Runtime.InteropServices.Guid("CBB60730-FFC9-4820-B498-E2C09C3C7540")]
public enum FirmStateEnum {
	calrebexStateOK = 1, 
	calrebexStateInvalidDB = 2, 
	calrebexStateOldDB = 3, 
	calrebexStateOldProgram = 4, 
	calrebexStateInvalidCheckSum = 5, 
	calrebexStateChangedDBPass = 6, 
}
/// <summary>
/// frNotFirst is 0, so a FirstRunState field that was never assigned reads as frNotFirst.
/// </summary>
public enum FirstRunState {
	frNotFirst = 0, 
	frLocalServerNotFound = 1, 
	frLocalServerFound = 2, 
}
}
