/*
 * Declares managed bindings to COM objects and has no managed logic of its own. Each class is
 * marked ComImport with a Guid, so constructing one with new activates the COM object registered
 * under that class id. Every class member is extern with InternalCall, so each call goes through
 * the runtime callable wrapper to the COM object, and arguments are converted as the MarshalAs
 * attributes say. The period, periods, recordset-state and trace classes expose callable methods,
 * the progress class exposes events, and the two dispinterfaces and their delegates describe
 * outgoing calls. Warning 1591 (missing XML comment) is off for the file and restored at its end.
 */
# pragma warning disable 1591

using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RensaTo
{
    /// <summary>
    /// The _Period coclass from ICDNLib.tlb.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [DefaultMember("IsEmpty")]
    [Guid("69590B45-3078-446F-957B-6D4255FEB8BA")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class PeriodClass : IPeriodObj, Period, IPeriod, IProvideClassInfo, IProvideClassInfo2, ISupportErrorInfo
    {
        /// <summary>
        /// Callers holding a PeriodClass reference reach this public overload, and callers holding
        /// IPeriod reach the explicit one further down; both call into the same COM object. When
        /// the caller omits the format, the declared default is passed as the BSTR.
        /// </summary>
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string ToString([In, MarshalAs(UnmanagedType.BStr)] string _bstrFormat = "");
        /// <summary>
        /// Both the argument and the result cross as COM interface pointers, so the argument must
        /// be a COM-backed IPeriod, or a managed object the runtime can expose as that interface.
        /// </summary>
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IPeriod Intersection([In, MarshalAs(UnmanagedType.Interface)] IPeriod pPer);
        /// <summary>
        /// The result is an int rather than a bool, so callers must read it as the COM object
        /// defines it.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Contain([In, MarshalAs(UnmanagedType.Interface)] IPeriod pPer);
        /// <summary>
        /// The flag is passed as a plain int, and the new collection comes back as a Periods
        /// interface pointer.
        /// </summary>
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Periods NewPeriods([In] int bFlat);
        /// <summary>
        /// The field name and the returned text both cross as BSTRs.
        /// </summary>
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string AdoFilter([In, MarshalAs(UnmanagedType.BStr)] string sField);
        /// <summary>
        /// A DateTime parameter marshals by default as an OLE Automation DATE, so only values that
        /// type can represent can be passed.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ContainDate([In] System.DateTime date);
        /// <summary>
        /// Month comes before year in the argument order, so a call such as SetMonth(3, 2020)
        /// passes 3 as iMonth and 2020 as iYear.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetMonth([In] int iMonth, [In] int iYear);
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetYear([In] int iYear);
        /// <summary>
        /// The parameter names _dOd and _dDo are kept as they stand, and both are DateTime values
        /// marshaled as DATE.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetRange([In] System.DateTime _dOd, [In] System.DateTime _dDo);
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetPeriod([In, MarshalAs(UnmanagedType.Interface)] IPeriod pPer);
        /// <summary>
        /// Takes no arguments and returns nothing, so its effect can only be seen through later
        /// calls on the same object.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IPeriod Copy();
        /// <summary>
        /// IsEmpty, From, To, MonthYear and Dni are implemented only explicitly. Code must hold an
        /// IPeriod reference to read them, because PeriodClass exposes no public property with
        /// these names. The DefaultMember attribute on the class names IsEmpty for callers that
        /// invoke the default member by reflection.
        /// </summary>
        extern int IPeriod.IsEmpty { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern System.DateTime IPeriod.From { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern System.DateTime IPeriod.To { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// This explicit IPeriod members group repeats the public methods above, so calls made
        /// through an IPeriod reference bind here, while calls made through the class bind to the
        /// virtual overloads.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern string IPeriod.ToString([In, MarshalAs(UnmanagedType.BStr)] string _bstrFormat = "");
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern IPeriod IPeriod.Intersection([In, MarshalAs(UnmanagedType.Interface)] IPeriod pPer);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IPeriod.Contain([In, MarshalAs(UnmanagedType.Interface)] IPeriod pPer);
        extern MonthYear IPeriod.MonthYear { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern Periods IPeriod.NewPeriods([In] int bFlat);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern string IPeriod.AdoFilter([In, MarshalAs(UnmanagedType.BStr)] string sField);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IPeriod.ContainDate([In] System.DateTime date);
        extern int IPeriod.Dni { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The custom marshaler converts the COM ITypeInfo that comes back into a System.Type, so
        /// callers receive a managed Type instead of a raw type-info pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([Out, MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
        /// <summary>
        /// IProvideClassInfo2 carries its own GetClassInfo slot, so it gets an explicit
        /// implementation. The public method above serves IProvideClassInfo and class-typed
        /// references.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IProvideClassInfo2.GetClassInfo([Out, MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
        /// <summary>
        /// Under the IProvideClassInfo2 contract, dwGuidKind 1 (GUIDKIND_DEFAULT_SOURCE_DISP_IID)
        /// asks for the IID of the object's default outgoing dispinterface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In] uint dwGuidKind, out System.Guid pGUID);
        /// <summary>
        /// With a void return and no PreserveSig, a failure HRESULT surfaces as a COMException, and
        /// any success code is not handed back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref System.Guid riid);
    }
    /// <summary>
    /// The _Periods coclass from ICDNLib.tlb.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [Guid("9AF2D39A-FFE9-4A6D-91C1-670EE9139A7D")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class PeriodsClass : IPeriods, Periods, IProvideClassInfo, IProvideClassInfo2, System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the COM IEnumVARIANT as a
        /// managed IEnumerator, which is what lets foreach walk a PeriodsClass through IEnumerable.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// Returns the Period interface and not the PeriodClass type, so callers reach the period's
        /// members through that interface.
        /// </summary>
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Period NewPeriod();
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Periods Copy();
        /// <summary>
        /// Most mutating methods here return a Periods interface pointer, so a call can be chained
        /// on the result. Whether that result is the same object or a new one depends on the COM
        /// implementation.
        /// </summary>
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Periods Add([In, MarshalAs(UnmanagedType.Interface)] IPeriod pPer);
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Periods AddBreak([In] System.DateTime _date);
        /// <summary>
        /// The element is chosen by an int index, whereas Delete below takes an object.
        /// </summary>
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Periods Remove([In] int iIndex);
        /// <summary>
        /// Delete, Union, Intersection and Exclude take object marshaled as IDispatch. A managed
        /// argument must therefore be COM-visible and expose IDispatch, or the call fails during
        /// marshaling.
        /// </summary>
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Periods Delete([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp);
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Periods Union([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp);
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Periods Intersection([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp);
        /// <summary>
        /// Unlike the set operations, Contain takes a typed IPeriod interface and returns an int.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Contain([In, MarshalAs(UnmanagedType.Interface)] IPeriod pPer);
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Periods Exclude([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp);
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string ToString([In, MarshalAs(UnmanagedType.BStr)] string _bstrFormat = "");
        /// <summary>
        /// Takes no arguments and returns a Periods pointer, which callers can keep chaining or
        /// enumerate with foreach.
        /// </summary>
        [DispId(21)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Periods BreakByMonths();
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ContainDate([In] System.DateTime date);
        /// <summary>
        /// This is the same TypeToTypeInfoMarshaler pattern as on PeriodClass, with one public and
        /// one explicit entry point for the two class-info interfaces.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([Out, MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IProvideClassInfo2.GetClassInfo([Out, MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In] uint dwGuidKind, out System.Guid pGUID);
    }
    /// <summary>
    /// The _ProgressAdapter coclass from ICDNLib.tlb.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [ComSourceInterfaces("RensaTo._IProgressEvents\0\0")]
    [Guid("55C111D9-787D-44F0-8CF3-504DF89C9D13")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ProgressAdapterClass : IProvideClassInfo, ProgressAdapter, _IProgressEvents_Event, IProvideClassInfo2
    {
        /// <summary>
        /// This class exposes class info and events but no callable methods. Code interacts with it
        /// only by handling the events declared below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([Out, MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IProvideClassInfo2.GetClassInfo([Out, MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In] uint dwGuidKind, out System.Guid pGUID);
        /// <summary>
        /// The ten events are extern, and the ComSourceInterfaces attribute above names
        /// _IProgressEvents as the outgoing interface. That string is a null-separated list ended
        /// by a double null. Adding or removing a handler therefore goes through the runtime's COM
        /// event machinery for that source interface.
        /// </summary>
        public virtual extern event _IProgressEvents_WillActionEventHandler WillAction;
        public virtual extern event _IProgressEvents_ActionCompletedEventHandler ActionCompleted;
        public virtual extern event _IProgressEvents_ActionFailedEventHandler ActionFailed;
        public virtual extern event _IProgressEvents_SendMessageEventHandler SendMessage;
        public virtual extern event _IProgressEvents_WillActionIdEventHandler WillActionId;
        public virtual extern event _IProgressEvents_ActionCompletedIdEventHandler ActionCompletedId;
        public virtual extern event _IProgressEvents_ActionFailedIdEventHandler ActionFailedId;
        public virtual extern event _IProgressEvents_SendMessageIdEventHandler SendMessageId;
        /// <summary>
        /// Progress and SetOption sit beside the paired plain and Id-suffixed variants of
        /// WillAction, ActionCompleted, ActionFailed and SendMessage, each with its own handler
        /// delegate type.
        /// </summary>
        public virtual extern event _IProgressEvents_ProgressEventHandler Progress;
        public virtual extern event _IProgressEvents_SetOptionEventHandler SetOption;
    }
    /// <summary>
    /// The ProgressMessageFlagsEnum enumeration from ICDNLib.tlb.
    /// </summary>
    public enum ProgressMessageFlagsEnum
    {
        /// <summary>
        /// No member has the value 0, so default(ProgressMessageFlagsEnum) or an uninitialized
        /// field holds a value with no name. Code that switches on this enum needs a default
        /// branch.
        /// </summary>
        pmfGroup = 1,
        pmfInformation = 2,
        /// <summary>
        /// The values run 1 to 5 rather than powers of two, so combining them with | collides: 1 |
        /// 2 equals 3, which is pmfWarning. Compare each value as a whole.
        /// </summary>
        pmfWarning = 3,
        pmfError = 4,
        pmfProgress = 5,
    }
    /// <summary>
    /// The _RecordsetState coclass from ICDNLib.tlb.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [Guid("120E5763-D862-4624-87B6-9C715C73EF0E")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class RecordsetStateClass : IRecordsetState, RecordsetState, IProvideClassInfo, IProvideClassInfo2, ISupportErrorInfo
    {
        /// <summary>
        /// Store and Restore each take an ADODB.Recordset as a COM interface pointer. The project
        /// must reference the ADODB interop assembly, and the recordset passed must be a COM-backed
        /// object.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Store([In, MarshalAs(UnmanagedType.Interface)] ADODB.Recordset rs);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Restore([In, MarshalAs(UnmanagedType.Interface)] ADODB.Recordset rs);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([Out, MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IProvideClassInfo2.GetClassInfo([Out, MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In] uint dwGuidKind, out System.Guid pGUID);
        /// <summary>
        /// The same void-return HRESULT handling as on PeriodClass applies: failures throw, and
        /// success codes are not returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref System.Guid riid);
    }
    /// <summary>
    /// The _Trace coclass from ICDNLib.tlb.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [Guid("258E8C77-1031-4C85-A697-FB07FE010A40")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class TraceClass : ITrace, Trace, IProvideClassInfo, IProvideClassInfo2
    {
        /// <summary>
        /// All string arguments of the trace methods cross as BSTRs. The DispIds are 1, 2, 3, 4 and
        /// 7, so late-bound callers must use these exact numbers rather than assuming a consecutive
        /// run.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Open([In, MarshalAs(UnmanagedType.BStr)] string sFName);
        /// <summary>
        /// The parameter order is sKeyName first and sFName second, the reverse of what a caller
        /// extending Open's single argument might expect.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OpenFromKonfig([In, MarshalAs(UnmanagedType.BStr)] string sKeyName, [In, MarshalAs(UnmanagedType.BStr)] string sFName);
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Write([In, MarshalAs(UnmanagedType.BStr)] string sLine);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        /// <summary>
        /// Takes no arguments. Any effect of Write and Clear on stored output is decided by the COM
        /// object, and nothing in these declarations ties one call to another.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Save();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([Out, MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IProvideClassInfo2.GetClassInfo([Out, MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([In] uint dwGuidKind, out System.Guid pGUID);
    }
    /// <summary>
    /// The _IDisplayEvents dispinterface from ICDNLib.tlb.
    /// </summary>
    [ComImport()]
    [Guid("CE09EB87-34B3-47E8-BADA-E6A5F5B96C43")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IDisplayEvents
    {
        /// <summary>
        /// PreserveSig keeps the void signature exactly as declared, with no HRESULT translation.
        /// The method is reached by DispId 55 through IDispatch, so that number must match what the
        /// event source calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(55)]
        void SelectField([MarshalAs(UnmanagedType.BStr)] string _FieldName);
    }
    /// <summary>
    /// The _IDisplayEvents_SelectFieldEventHandler event signature delegate from ICDNLib.tlb.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDisplayEvents_SelectFieldEventHandler([MarshalAs(UnmanagedType.BStr)] string _FieldName);
    /// <summary>
    /// The _IInsectEvents dispinterface from ICDNLib.tlb.
    /// </summary>
    [ComImport()]
    [Guid("FED129BF-4DA8-4B2D-9532-A7B137E43F87")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IInsectEvents
    {
        /// <summary>
        /// The event source invokes this by DispId 1649 through IDispatch. The enum argument passes
        /// as its underlying integer, and the message passes as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1649)]
        void SendAction(InsectActionFlagEnum eAction, [MarshalAs(UnmanagedType.BStr)] string sMessage);
    }
    /// <summary>
    /// The _IInsectEvents_SendActionEventHandler event signature delegate from ICDNLib.tlb.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IInsectEvents_SendActionEventHandler(InsectActionFlagEnum eAction, [MarshalAs(UnmanagedType.BStr)] string sMessage);
}
# pragma warning restore 1591
