/*
 * Declares managed bindings for COM objects. Both classes are creatable and every method on them
 * is extern, so a call on a ServerCollectionClass or StempelClass instance is passed by the
 * runtime to the underlying COM object rather than run as .NET code. ServerCollectionClass offers
 * the same collection operations through several interfaces and raises three events, which the
 * runtime routes from the _ICollectionEvents dispatch interface to the handler delegates declared
 * below. StempelClass gathers session, recordset, save, state, verify and delete hooks on one
 * object. The attributes carry the contract: DispIds, marshaling modes and interface kinds must
 * match what the COM object implements, or calls reach the wrong member.
 */
using System.Runtime.InteropServices;
using System;
using System.Runtime.CompilerServices;
using System.Collections;

namespace MelnoRio
{
    /// <summary>
    /// Constructing this class with new creates the COM object from the class GUID.
    /// ClassInterfaceType.None means no class interface is generated, so callers reach members only
    /// through the implemented interfaces or these extern stubs. The ComSourceInterfaces string
    /// ends in a double null because that form of the attribute takes a null-separated list of
    /// outgoing interfaces.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("76DBCCD4-71E0-4FE8-9F04-7C9B6AA9FEDB"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("MelnoRio._ICollectionEvents\0\0"), ComImport]
    public class ServerCollectionClass : IServerCollection, ServerCollection, _ICollectionEvents_Event, ICollection, IAdoCollection, RensaTo.IProvideClassInfo, RensaTo.IProvideClassInfo2, IEnumerable
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// When vClone is omitted, a missing-value variant is passed. The result is marshaled as a
        /// dispatch pointer typed object, so callers cast it or use late binding to reach its
        /// members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object AddNew([Optional, In, MarshalAs(UnmanagedType.Struct)] object vClone);
        /// <summary>
        /// The vWhere argument is marshaled as a VARIANT (UnmanagedType.Struct). The compiler
        /// checks none of its type, and the COM object decides what values it accepts. The same
        /// holds for Resync and DeleteSoft.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object vWhere);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void Resync([Optional, In, MarshalAs(UnmanagedType.Struct)] object vWhere);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x37)]
        public virtual extern void RemoveObjectsFromSession();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x38)]
        public virtual extern void RemoveObjectFromSession([MarshalAs(UnmanagedType.IDispatch), In] object __MIDL__ICollection0000);
        /// <summary>
        /// SpecialName marks this as the getter of an indexed property, which C# cannot declare by
        /// name, so C# code calls it as an ordinary method with the object as its argument.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Bookmark([MarshalAs(UnmanagedType.Struct), In] object vObject);
        [DispId(0x33), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteSoft([MarshalAs(UnmanagedType.Struct), In] object vWhere);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x34)]
        public virtual extern void Reload();
        /// <summary>
        /// The explicit implementations from here on expose the same operations again through the
        /// ICollection and IAdoCollection interfaces. A call through an interface reference asks
        /// the COM object for that interface and calls its slot, so each path is a separate COM
        /// call to the same object.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern IEnumerator ICollection.GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        extern object IAdoCollection.AddNew([Optional, In, MarshalAs(UnmanagedType.Struct)] object vClone);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IAdoCollection.Delete([MarshalAs(UnmanagedType.Struct), In] object vWhere);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IAdoCollection.Resync([MarshalAs(UnmanagedType.Struct), Optional, In] object vWhere);
        /// <summary>
        /// Each accessor is its own COM method, so each carries its own marshaling attributes. The
        /// indexer's variant argument leaves it to the COM object to interpret the index.
        /// </summary>
        extern object ICollection.this[[In, MarshalAs(UnmanagedType.Struct)] object vIndex] { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern object IAdoCollection.this[[In, MarshalAs(UnmanagedType.Struct)] object vIndex] { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern ISession ICollection.Session { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern ISession IAdoCollection.Session { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int ICollection.Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int IAdoCollection.Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        extern object ICollection.AddNew([Optional, In, MarshalAs(UnmanagedType.Struct)] object vClone);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICollection.Delete([In, MarshalAs(UnmanagedType.Struct)] object vWhere);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICollection.Resync([Optional, In, MarshalAs(UnmanagedType.Struct)] object vWhere);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICollection.RemoveObjectsFromSession();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ICollection.RemoveObjectFromSession([MarshalAs(UnmanagedType.IDispatch), In] object __MIDL__ICollection0000);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IAdoCollection.RemoveObjectsFromSession();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IAdoCollection.RemoveObjectFromSession([MarshalAs(UnmanagedType.IDispatch), In] object __MIDL__ICollection0000);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IAdoCollection.DeleteSoft([MarshalAs(UnmanagedType.Struct), In] object vWhere);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IAdoCollection.Reload();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern IEnumerator IAdoCollection.GetEnumerator();
        /// <summary>
        /// TypeToTypeInfoMarshaler turns the returned ITypeInfo into a managed Type, so ppTI
        /// arrives as a Type rather than a raw pointer. The same method is also declared explicitly
        /// for IProvideClassInfo2 just below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void RensaTo.IProvideClassInfo2.GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);
        /// <summary>
        /// pGUID is filled according to dwGuidKind, and the COM object interprets the kind value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In] uint dwGuidKind, out Guid pGUID);
        /// <summary>
        /// These events are backed by the _ICollectionEvents source interface. Adding a handler
        /// subscribes to the COM object's outgoing calls, and each incoming call, matched by
        /// DispId, is delivered to the delegate of the same name.
        /// </summary>
        public virtual extern event _ICollectionEvents_UpdateCollectionEventHandler UpdateCollection;
        public virtual extern event _ICollectionEvents_ObjectDeletedEventHandler ObjectDeleted;
        public virtual extern event _ICollectionEvents_ObjectAddedEventHandler ObjectAdded;
    }

    /// <summary>
    /// The values act as bit flags although the enum lacks [Flags]. 1 and 2 pick single or
    /// multiple, and 4 adds no-transaction, so stSingleNoTransact is 1|4 = 5 and
    /// stMultipleNoTransact is 2|4 = 6. 0 is stNone, and 3 has no name.
    /// </summary>
    public enum SessionType
    {
        stNone = 0,
        stSingle = 1,
        stMultiple = 2,
        stNoTransact = 4,
        stSingleNoTransact = 5,
        stMultipleNoTransact = 6
    }

    /// <summary>
    /// As with ServerCollectionClass, new creates the COM object from its GUID and every member is
    /// passed to it. No source interface is declared here, so this class raises no .NET events.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("548FED70-5669-11D4-9129-0048546C1016"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class StempelClass : IStempel, Stempel, RensaTo.IProvideClassInfo, RensaTo.IProvideClassInfo2, IInitializeSession, IInitializeRS, ISessionable, ISaveable, IStateable, IVerifiable, IOnDeleteObject
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern void Verify();
        /// <summary>
        /// DispIds 0x3e8 through 0x3f0 (1000 to 1008) run consecutively over the nine methods that
        /// follow. Late-bound callers reach these methods by these numbers, so the numbers must
        /// stay in step with the COM object.
        /// </summary>
        [DispId(0x3e8), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UpdateInfo();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3e9)]
        public virtual extern void UstawOpeModID([In] int val);
        [DispId(0x3ea), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UstawOpeZalID([In] int val);
        /// <summary>
        /// newVal is marshaled as a plain IUnknown, so any COM object can be passed, and the COM
        /// side decides what to do with it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3eb)]
        public virtual extern void SetParent([MarshalAs(UnmanagedType.IUnknown)] object newVal);
        /// <summary>
        /// Opis crosses as a BSTR, and a null string is passed as a null BSTR. The same applies to
        /// the other string parameters below.
        /// </summary>
        [DispId(0x3ec), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RejestrOperacjiDodaj(int typOperacji, [MarshalAs(UnmanagedType.BStr)] string Opis);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ed)]
        public virtual extern void RejestrOperacjiOznaczDelete();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ee)]
        public virtual extern void RejestrOperacjiUstawTyp(int typOperacji);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ef)]
        public virtual extern void RejestrOperacjiUstawOpis([MarshalAs(UnmanagedType.BStr)] string Opis);
        [DispId(0x3f0), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RejestrOperacjiUstawNazwe([MarshalAs(UnmanagedType.BStr)] string Opis);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void RensaTo.IProvideClassInfo2.GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In] uint dwGuidKind, out Guid pGUID);
        /// <summary>
        /// The result is typed as SessionType, so a returned combination with no name, such as 3,
        /// still arrives as a SessionType value. The same call is declared on _IInitializeSession
        /// with DispId 14.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern SessionType InitializeSession([MarshalAs(UnmanagedType.Interface), In] ISession pSession);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InitializeRS([MarshalAs(UnmanagedType.Interface), In] ADODB.Recordset pRS, [In] InitializeType _iReason, [MarshalAs(UnmanagedType.BStr), In] string _sPrefix, [MarshalAs(UnmanagedType.Interface), In] ICollection _pCollection);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveObjectsFromSession();
        /// <summary>
        /// ROSaveMode and State exist only as explicit interface implementations. They are
        /// reachable only through an ISaveable or IStateable reference, not through a StempelClass
        /// variable.
        /// </summary>
        extern int ISaveable.ROSaveMode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnSave([In] SaveType _iAction);
        extern object IStateable.State { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }
        /// <summary>
        /// Verify is declared twice. The public one carries DispId 9 for late-bound callers, and
        /// this explicit one backs IVerifiable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IVerifiable.Verify();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WillDelete([MarshalAs(UnmanagedType.IDispatch), In] object pCollection);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteCompleted([MarshalAs(UnmanagedType.IDispatch), In] object pCollection);
    }

    /// <summary>
    /// This interface is IDispatch-only, so the COM object raises these methods through Invoke.
    /// They are matched by DispId rather than by declaration order, and each DispId must equal the
    /// one the object fires.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("BC335D49-856C-4D6C-8748-6CE062F6B821"), TypeLibType(TypeLibTypeFlags.FDispatchable), ComImport]
    public interface _ICollectionEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x132)]
        void UpdateCollection();
        [DispId(0x17d), MethodImpl(MethodImplOptions.InternalCall)]
        void ObjectDeleted([MarshalAs(UnmanagedType.IDispatch), In] object pCollection);
        [DispId(0x138), MethodImpl(MethodImplOptions.InternalCall)]
        void ObjectAdded([MarshalAs(UnmanagedType.IDispatch), In] object pObject);
    }

    /// <summary>
    /// ComVisible(false) keeps these delegate types out of COM. They serve only as .NET handler
    /// types for the ServerCollectionClass events.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ICollectionEvents_ObjectAddedEventHandler([MarshalAs(UnmanagedType.IDispatch), In] object pObject);
    [ComVisible(false)]
    public delegate void _ICollectionEvents_ObjectDeletedEventHandler([MarshalAs(UnmanagedType.IDispatch), In] object pCollection);
    [ComVisible(false)]
    public delegate void _ICollectionEvents_UpdateCollectionEventHandler();

    /// <summary>
    /// As an IUnknown-based interface, it binds calls by vtable slot in declaration order. Adding
    /// or reordering members would shift slots and call the wrong COM method.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual), Guid("FFCFBB8E-0DD5-4605-83B6-AF93D120D0D0"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
    public interface _IInitializeSession
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        SessionType InitializeSession([MarshalAs(UnmanagedType.Interface), In] ISession pSession);
    }

    /// <summary>
    /// BStr parameters on these handlers reach subscribers as managed strings. The Id variants pass
    /// an int message id plus a parameter string, where the other variants pass one text.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IProgressEvents_ActionCompletedEventHandler([MarshalAs(UnmanagedType.BStr)] string wsActionName);
    [ComVisible(false)]
    public delegate void _IProgressEvents_ActionCompletedIdEventHandler(int MsgId, [MarshalAs(UnmanagedType.BStr)] string param);
    [ComVisible(false)]
    public delegate void _IProgressEvents_ActionFailedEventHandler([MarshalAs(UnmanagedType.BStr)] string sWhyFailed);
    [ComVisible(false)]
    public delegate void _IProgressEvents_ActionFailedIdEventHandler(int MsgId, [MarshalAs(UnmanagedType.BStr)] string param);
    /// <summary>
    /// This is the only handler here with a return value. The int a subscriber returns goes back to
    /// whoever raised the event, and with several subscribers on the multicast delegate only the
    /// last one's result comes back.
    /// </summary>
    [ComVisible(false)]
    public delegate int _IProgressEvents_ProgressEventHandler(int iPercentage);
    [ComVisible(false)]
    public delegate void _IProgressEvents_SendMessageEventHandler(RensaTo.ProgressMessageFlagsEnum eAction, [MarshalAs(UnmanagedType.BStr)] string sMessage);
    [ComVisible(false)]
    public delegate void _IProgressEvents_SendMessageIdEventHandler(RensaTo.ProgressMessageFlagsEnum eAction, int MsgId, [MarshalAs(UnmanagedType.BStr)] string param);
    [ComVisible(false)]
    public delegate void _IProgressEvents_SetOptionEventHandler(int _lOption, [MarshalAs(UnmanagedType.BStr)] string _sValue);
    [ComVisible(false)]
    public delegate void _IProgressEvents_WillActionEventHandler([MarshalAs(UnmanagedType.BStr)] string wsActionName);
    [ComVisible(false)]
    public delegate void _IProgressEvents_WillActionIdEventHandler(int MsgId, [MarshalAs(UnmanagedType.BStr)] string param);

    /// <summary>
    /// Database state codes start at 1; calrebexStateOK is the single success value.
    /// </summary>
    public enum __MIDL___MIDL_itf_op_base_0001_0076_0001
    {
        /// <summary>
        /// No member is 0, so default or zeroed values of this enum match none of these names.
        /// </summary>
        calrebexStateOK = 1,
        calrebexStateInvalidDB = 2,
        calrebexStateOldDB = 3,
        calrebexStateOldProgram = 4,
        calrebexStateInvalidCheckSum = 5,
        calrebexStateChangedDBPass = 6
    }

    /// <summary>
    /// Sequential layout keeps pUnk before dwCookie in the native form. pUnk is marshaled as an
    /// IUnknown pointer, so it holds a reference to a COM object.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct tagCONNECTDATA
    {
        [MarshalAs(UnmanagedType.IUnknown)]
        public object pUnk;
        /// <summary>
        /// dwCookie goes with pUnk as the token that identifies one connection, the pairing COM
        /// uses when it lists a connection point's connections.
        /// </summary>
        public uint dwCookie;
    }
}
