/*
 * Exposes a creatable COM class as a .NET type: new LinkCollectionClass() creates the native
 * object from the class GUID, and every member is an extern InternalCall stub that the runtime
 * forwards to that object. The public virtual members serve each implemented interface member
 * whose signature they match. The explicit ICollection and IAdoCollection members bind those
 * interfaces' own slots, including the indexer, Count and Session, which have no public
 * counterpart.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MelnoRio
{
    /// <summary>Obsługuje LinkCollection COM Class.</summary>
    [Guid("583CEC01-041F-4007-B259-0ABC41B45B96")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class LinkCollectionClass : ILinkCollection, LinkCollection, ICollection, IAdoCollection,
        RensaTo.IProvideClassInfo, RensaTo.IProvideClassInfo2, System.Collections.IEnumerable
    {
        /// <summary>
        /// This public GetEnumerator also satisfies System.Collections.IEnumerable, so a foreach
        /// over an instance asks the native object for its enumerator. The custom marshaler then
        /// wraps that enumerator as an IEnumerator.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// When vClone is omitted, C# passes Type.Missing, which marshals as a missing-parameter
        /// VARIANT. The new item comes back as IDispatch and must be cast to the interface the
        /// caller expects.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object AddNew([In][Optional][MarshalAs(UnmanagedType.Struct)] object vClone);
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete([In][MarshalAs(UnmanagedType.Struct)] object vWhere);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Resync([In][Optional][MarshalAs(UnmanagedType.Struct)] object vWhere);
        [DispId(55)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveObjectsFromSession();
        [DispId(56)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveObjectFromSession([In][MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ICollection0000);
        /// <summary>
        /// This is the getter of the COM property Bookmark, exposed as a method. It takes one
        /// VARIANT and returns a VARIANT.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [SpecialName]
        public virtual extern object get_Bookmark([In][MarshalAs(UnmanagedType.Struct)] object vObject);
        [DispId(51)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteSoft([In][MarshalAs(UnmanagedType.Struct)] object vWhere);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(52)]
        public virtual extern void Reload();
        /// <summary>
        /// ICollection does not resolve to System.Collections.ICollection, because this file does
        /// not import that namespace. These explicit members bind that interface's own slots and
        /// are reached only through a cast to it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern System.Collections.IEnumerator ICollection.GetEnumerator();
        /// <summary>
        /// The indexer and Count exist only as explicit members, so code holding a
        /// LinkCollectionClass must cast to ICollection or IAdoCollection to read them. vIndex is a
        /// VARIANT, so its type is whatever the native side accepts.
        /// </summary>
        extern object ICollection.this[[In][MarshalAs(UnmanagedType.Struct)] object vIndex] { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int ICollection.Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern object ICollection.AddNew([In][Optional][MarshalAs(UnmanagedType.Struct)] object vClone);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICollection.Delete([In][MarshalAs(UnmanagedType.Struct)] object vWhere);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICollection.Resync([In][Optional][MarshalAs(UnmanagedType.Struct)] object vWhere);
        extern ISession ICollection.Session { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICollection.RemoveObjectsFromSession();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICollection.RemoveObjectFromSession([In][MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ICollection0000);
        /// <summary>
        /// IAdoCollection repeats the ICollection set and adds DeleteSoft and Reload. Each explicit
        /// member here is separate, so a call through IAdoCollection uses that interface's slots
        /// even where ICollection declares the same name.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern System.Collections.IEnumerator IAdoCollection.GetEnumerator();
        extern object IAdoCollection.this[[In][MarshalAs(UnmanagedType.Struct)] object vIndex] { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IAdoCollection.Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern object IAdoCollection.AddNew([In][Optional][MarshalAs(UnmanagedType.Struct)] object vClone);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IAdoCollection.Delete([In][MarshalAs(UnmanagedType.Struct)] object vWhere);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IAdoCollection.Resync([In][Optional][MarshalAs(UnmanagedType.Struct)] object vWhere);
        extern ISession IAdoCollection.Session { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IAdoCollection.RemoveObjectsFromSession();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IAdoCollection.RemoveObjectFromSession([In][MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ICollection0000);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IAdoCollection.DeleteSoft([In][MarshalAs(UnmanagedType.Struct)] object vWhere);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IAdoCollection.Reload();
        /// <summary>
        /// TypeToTypeInfoMarshaler turns the native ITypeInfo into a System.Type. This public
        /// method also serves any interface member with the same signature that has no explicit
        /// body, while IProvideClassInfo2 gets its own binding below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void RensaTo.IProvideClassInfo2.GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);
        /// <summary>
        /// dwGuidKind selects which GUID the native object writes to pGUID. In the COM
        /// IProvideClassInfo2 contract, kind 1 requests the IID of the default outgoing
        /// dispinterface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In]UInt32 dwGuidKind, out Guid pGUID);
    }
}
