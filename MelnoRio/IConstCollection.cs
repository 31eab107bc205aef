/*
 * Gives managed code typed access to a dual COM collection extending IAdoCollection. It supports
 * enumerating, adding, deleting, resyncing and reloading items, and removing objects from a
 * session. All members are InternalCall stubs forwarded through COM interop. VARIANT arguments
 * arrive as object, and new items come back as IDispatch wrappers.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MelnoRio
{
    [ComImport]
    [Guid("F176AF44-F2B5-48D1-B7E8-242081D3E2D3")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IConstCollection : IAdoCollection
    {
        /// <summary>
        /// DispId -4 is the standard new-enum ID. The custom marshaler wraps the server's
        /// IEnumVARIANT as an IEnumerator so foreach works over the collection, and FRestricted
        /// hides the member from type-library browsing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        /// <summary>
        /// Optional with VARIANT marshaling lets a caller omit vClone. In that case a
        /// missing-argument VARIANT is passed instead of null, and Resync's vWhere works the same
        /// way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object AddNew(
            [In]
            [Optional]
            [MarshalAs(UnmanagedType.Struct)]
            object vClone);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void Delete(
            [In]
            [MarshalAs(UnmanagedType.Struct)]
            object vWhere);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Resync(
            [In]
            [Optional]
            [MarshalAs(UnmanagedType.Struct)]
            object vWhere);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(55)]
        void RemoveObjectsFromSession();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(56)]
        void RemoveObjectFromSession(
            [In]
            [MarshalAs(UnmanagedType.IDispatch)]
            object __MIDL__ICollection0000);

        /// <summary>
        /// SpecialName marks this as the accessor of an indexed Bookmark property keyed by an
        /// object. No property is declared over it, so callers invoke get_Bookmark as a method and
        /// receive a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_Bookmark(
            [In]
            [MarshalAs(UnmanagedType.Struct)]
            object vObject);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(51)]
        void DeleteSoft(
            [In]
            [MarshalAs(UnmanagedType.Struct)]
            object vWhere);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(52)]
        void Reload();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        void LoadResource(
            [In]
            [MarshalAs(UnmanagedType.BStr)]
            string sModule,
            [In]
            [MarshalAs(UnmanagedType.BStr)]
            string sType,
            [In]
            int iNumber);
    }
}
