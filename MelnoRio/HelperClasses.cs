/*
 * Declares the managed side of several COM classes plus three enums whose integer values cross the
 * COM boundary. Each class is a ComImport wrapper: constructing one with new activates the COM
 * object named by the GUID in its attributes. Every member is an extern InternalCall that the
 * runtime forwards to that object, marshaling strings as BSTRs, VARIANT-typed values as boxed
 * objects, and object arguments as IDispatch or typed interface pointers. The session-aware
 * classes share InitializeSession and RemoveObjectsFromSession. PeriodExtClass and
 * MonthYearExtClass add the same recordset loading, save, state, verification and
 * delete-notification members, with OnSave taking a SaveType stage.
 */
namespace MelnoRio {
    using System;
    
    /// <summary>
    /// Stage codes passed to OnSave. Numbering starts at 1, so default(SaveType), which is 0,
    /// matches no named member, and a zero-initialized field will not compare equal to any stage.
    /// These numbers are what the COM object receives, so renumbering a member changes what it is
    /// told.
    /// </summary>
    public enum SaveType {
        
        stBeforeUpdate = 1,
        
        stUpdate = 2,
        
        stAfterUpdate = 3,
        
        stComplete = 4,
        
        stAbort = 5,
        
        stBeforeTrans = 6,
        
        /// <summary>
        /// Highest value, 7. C# lets any int be cast to SaveType, so a value above 7 or below 1 is
        /// accepted by the managed side even though it names no stage.
        /// </summary>
        stUpdateCollection = 7,
    }

    /// <summary>
    /// The values rise with the years in the names, so ordinal comparisons such as version &gt;=
    /// ssv2008 follow that order. ssvUnknown, at 0, sorts below every named version.
    /// </summary>
    public enum SQLServerVersion {
        
        /// <summary>
        /// Zero is the default of an unassigned SQLServerVersion field, so a field that is never
        /// set reads as ssvUnknown rather than as any version.
        /// </summary>
        ssvUnknown = 0,
        
        ssv2000 = 1,
        
        ssv2005 = 2,
        
        ssv2008 = 3,
        
        /// <summary>
        /// Highest named value, 4. A larger int cast to this enum is not rejected, but it matches
        /// no member.
        /// </summary>
        ssv2012 = 4,
    }

    /// <summary>
    /// The format members start at 0. default(SaveStateFormatType) is therefore
    /// SaveStateFormatTypeXML, so an unset value selects the XML member rather than failing.
    /// </summary>
    public enum SaveStateFormatType {
        
        SaveStateFormatTypeXML = 0,
        
        SaveStateFormatTypeADTG = 1,
        
        /// <summary>
        /// Highest value, 2. Any other integer cast to this enum names no format.
        /// </summary>
        SaveStateFormatTypeFile = 2,
    }
    
    /// <summary>
    /// ScriptRunner Class
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("db7fad44-950a-410a-a9ff-510d98fe0f49")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ScriptRunnerClass : IScriptRunner, ScriptRunner, IInitializeSession, RensaTo.IProvideClassInfo, RensaTo.IProvideClassInfo2, RensaTo.ISupportErrorInfo, ISessionable {

        /// <summary>
        /// The result is marshaled as a VARIANT, so it arrives as a boxed object whose runtime type
        /// depends on what the COM object returned. Callers must test that type before casting.
        /// vContext is marked Optional for COM callers. DispId 3 is the number that late-bound
        /// IDispatch callers use, and it must match the component's dispatch table, or those calls
        /// reach a different member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object Eval([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sExpr, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vContext);
        
        /// <summary>
        /// Like every member of these classes, this method has no managed body. extern with
        /// InternalCall on a ComImport class makes the runtime route the call to the COM object
        /// created from the class GUID. sCode crosses as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AddCode([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sCode);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so the caller gets no status value back. DispId
        /// 25 identifies it to late-bound callers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        
        /// <summary>
        /// pObj is marshaled as IDispatch, so the object passed must support dispatch. A managed
        /// object reaches the COM side through a COM-callable wrapper. sName crosses as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AddObject([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pObj);

        /// <summary>
        /// Late-bound callers that bind by name must use ExecuteStatment spelled exactly as
        /// declared. Otherwise they can call DispId 27 directly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ExecuteStatment([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sCode);
        
        /// <summary>
        /// Takes the same sExpr and optional vContext as Eval, preceded by a RensaTo.Trace. The
        /// Trace is passed as a typed interface pointer, not as IDispatch. The VARIANT result comes
        /// back boxed, as with Eval.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object EvalTrace([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RensaTo.Trace pTrace, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sExpr, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vContext);
        
        /// <summary>
        /// The return value is an IDispatch pointer exposed as object. A caller can use it
        /// late-bound, or cast it to a COM interface, and that cast performs a QueryInterface that
        /// fails if the object lacks the interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object GetObject([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sName);
        
        /// <summary>
        /// TypeToTypeInfoMarshaler turns the ITypeInfo returned by COM into a System.Type for the
        /// out parameter. The MarshalType string is split across two literals joined with +, which
        /// C# folds into one constant. The joined assembly-qualified name must stay exact, or
        /// marshaling fails when the method is called.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers" +
                ", Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
        
        /// <summary>
        /// Explicit implementation for RensaTo.IProvideClassInfo2. It is reached only through a
        /// reference typed as that interface, while a class-typed reference calls the public
        /// GetClassInfo above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void RensaTo.IProvideClassInfo2.GetClassInfo([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers" +
                ", Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
        
        /// <summary>
        /// dwGuidKind is an unsigned 32-bit selector passed in unchanged, and the chosen GUID comes
        /// back through the out parameter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([System.Runtime.InteropServices.InAttribute()] uint dwGuidKind, out System.Guid pGUID);
        
        /// <summary>
        /// riid is passed by ref so that it crosses as a pointer to a GUID, as COM expects. The In
        /// attribute marks it as input to the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([System.Runtime.InteropServices.InAttribute()] ref System.Guid riid);
        
        /// <summary>
        /// Hands the COM object an ISession as a typed interface pointer and returns a SessionType
        /// value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern SessionType InitializeSession([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] MelnoRio.ISession pSession);
        
        /// <summary>
        /// Takes no arguments. ScriptRunnerClass, PeriodExtClass, MonthYearExtClass and
        /// PrintToolClass each declare it next to InitializeSession.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveObjectsFromSession();
    }
    
    /// <summary>
    /// PeriodExt Class
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("4bcf2844-2bad-40b8-a520-742a939f85a6")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Reflection.DefaultMemberAttribute("IsEmpty")]
    public class PeriodExtClass : IPeriodExt, PeriodExt, IInitializeSession, IInitializeRS, RensaTo.IProvideClassInfo, RensaTo.IProvideClassInfo2, RensaTo.ISupportErrorInfo, ISessionable, ISaveable, IStateable, IVerifiable, IOnDeleteObject {

        /// <summary>
        /// PeriodExtClass has DefaultMember "IsEmpty", so late-bound default-member access on an
        /// instance resolves to the member of that name. This public Verify (DispId 9) is a
        /// separate declaration from the explicit IVerifiable.Verify below. Which one runs depends
        /// on whether the reference is typed as the class or as IVerifiable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Verify();
        
        /// <summary>
        /// _rParent is marshaled as IDispatch, so the parent must support dispatch. DispId 14 is
        /// the late-bound number.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InitializeParent([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object _rParent);
        
        /// <summary>
        /// bReadOnly is a 32-bit int, not a bool, and crosses unconverted. DispId 10020 is its
        /// late-bound number.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10020)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Init([System.Runtime.InteropServices.InAttribute()] int bReadOnly);
        
        /// <summary>
        /// Returns the class type information through the same custom marshaler used by every
        /// GetClassInfo in these classes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers" +
                ", Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
        
        /// <summary>
        /// Reached only through a RensaTo.IProvideClassInfo2 reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void RensaTo.IProvideClassInfo2.GetClassInfo([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers" +
                ", Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([System.Runtime.InteropServices.InAttribute()] uint dwGuidKind, out System.Guid pGUID);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([System.Runtime.InteropServices.InAttribute()] ref System.Guid riid);
        
        /// <summary>
        /// Same signature as on the other session-aware classes: it takes an ISession pointer and
        /// returns a SessionType.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern SessionType InitializeSession([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] MelnoRio.ISession pSession);
        
        /// <summary>
        /// pRS is a live ADODB.Recordset passed as an interface pointer, not a copy. _pCollection
        /// is typed as MelnoRio.ICollection, not as the .NET collections interface. _sPrefix
        /// crosses as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InitializeRS([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ADODB.Recordset pRS, [System.Runtime.InteropServices.InAttribute()] MelnoRio.InitializeType _iReason, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string _sPrefix, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] MelnoRio.ICollection _pCollection);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveObjectsFromSession();
        
        /// <summary>
        /// Explicit property, visible only through an ISaveable reference. Its get and set are
        /// separate InternalCall accessors, and each is forwarded to the COM object on its own.
        /// </summary>
        extern int ISaveable.ROSaveMode {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// _iAction crosses as the underlying int of SaveType. Values outside 1 to 7 are not
        /// filtered on the managed side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnSave([System.Runtime.InteropServices.InAttribute()] MelnoRio.SaveType _iAction);

        /// <summary>
        /// Explicit IStateable property whose value is marshaled as IDispatch in both directions.
        /// Anything assigned must support dispatch, and the getter returns a runtime-callable
        /// wrapper.
        /// </summary>
        extern object IStateable.State {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }
        
        /// <summary>
        /// Explicit IVerifiable entry, distinct from the public Verify with DispId 9. Code holding
        /// an IVerifiable reference reaches this one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IVerifiable.Verify();
        
        /// <summary>
        /// pCollection arrives as IDispatch, so the collection must support dispatch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void WillDelete([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pCollection);
        
        /// <summary>
        /// Takes the same IDispatch collection argument as WillDelete.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeleteCompleted([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pCollection);
    }
    
    /// <summary>
    /// MonthYearExt Class
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("fd962fbc-319c-43fc-ac4e-b3667a953e0a")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Reflection.DefaultMemberAttribute("IsEmpty")]
    public class MonthYearExtClass : IMonthYearExt, MonthYearExt, IInitializeSession, IInitializeRS, RensaTo.IProvideClassInfo, RensaTo.IProvideClassInfo2, RensaTo.ISupportErrorInfo, ISessionable, ISaveable, IStateable, IVerifiable, IOnDeleteObject {

        /// <summary>
        /// MonthYearExtClass mirrors PeriodExtClass member for member, including DispIds 9, 14 and
        /// 10020 and the "IsEmpty" default member. Late-bound code using those numbers can
        /// therefore drive either class the same way.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Verify();
        
        /// <summary>
        /// The parent crosses as IDispatch, with DispId 14.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InitializeParent([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object _rParent);
        
        /// <summary>
        /// bReadOnly is a plain 32-bit integer, not a bool. DispId 10020.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10020)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Init([System.Runtime.InteropServices.InAttribute()] int bReadOnly);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers" +
                ", Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
        
        /// <summary>
        /// Reached only through a RensaTo.IProvideClassInfo2 reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void RensaTo.IProvideClassInfo2.GetClassInfo([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers" +
                ", Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([System.Runtime.InteropServices.InAttribute()] uint dwGuidKind, out System.Guid pGUID);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([System.Runtime.InteropServices.InAttribute()] ref System.Guid riid);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern SessionType InitializeSession([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] MelnoRio.ISession pSession);
        
        /// <summary>
        /// Same recordset, reason, prefix and collection parameters as PeriodExtClass.InitializeRS,
        /// marshaled the same way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InitializeRS([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ADODB.Recordset pRS, [System.Runtime.InteropServices.InAttribute()] MelnoRio.InitializeType _iReason, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string _sPrefix, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] MelnoRio.ICollection _pCollection);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveObjectsFromSession();
        
        /// <summary>
        /// Visible only through an ISaveable reference. Each accessor is forwarded separately.
        /// </summary>
        extern int ISaveable.ROSaveMode {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Receives SaveType as its int value, unchecked on the managed side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnSave([System.Runtime.InteropServices.InAttribute()] MelnoRio.SaveType _iAction);

        /// <summary>
        /// The value is marshaled as IDispatch both ways, so only dispatch-capable objects can be
        /// assigned.
        /// </summary>
        extern object IStateable.State {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }
        
        /// <summary>
        /// Separate from the public Verify. The type of the reference decides which declaration is
        /// called.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IVerifiable.Verify();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void WillDelete([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pCollection);
        
        /// <summary>
        /// The collection argument crosses as IDispatch, as in WillDelete.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeleteCompleted([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pCollection);
    }
    
    /// <summary>
    /// ParametryOperatora Class
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("86882420-edce-429e-a95f-3f36218d2b28")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ParametryOperatoraClass : IParametryOperatora, ParametryOperatora, RensaTo.IProvideClassInfo, RensaTo.IProvideClassInfo2, RensaTo.ISupportErrorInfo {
        
        /// <summary>
        /// ParametryOperatoraClass implements none of the session, save or state interfaces, only
        /// its own interfaces plus the class-info and error-info ones. ResetParam, with DispId
        /// 1999, is its single call that is not an info query.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1999)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ResetParam();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers" +
                ", Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void RensaTo.IProvideClassInfo2.GetClassInfo([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers" +
                ", Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([System.Runtime.InteropServices.InAttribute()] uint dwGuidKind, out System.Guid pGUID);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([System.Runtime.InteropServices.InAttribute()] ref System.Guid riid);
    }
    
    /// <summary>
    /// ParametryAutoWykonFunDod Class
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("ca8efedd-833f-469f-aa7a-232e649d30f5")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ParametryAutoWykonFunDodClass : IParametryAutoWykonFunDod, ParametryAutoWykonFunDod, RensaTo.IProvideClassInfo, RensaTo.IProvideClassInfo2, RensaTo.ISupportErrorInfo {
        
        /// <summary>
        /// Same shape as ParametryOperatoraClass, including ResetParam at DispId 1999, so a
        /// late-bound call by that number works on either class.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1999)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ResetParam();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetClassInfo([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers" +
                ", Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void RensaTo.IProvideClassInfo2.GetClassInfo([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers" +
                ", Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Type ppTI);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetGUID([System.Runtime.InteropServices.InAttribute()] uint dwGuidKind, out System.Guid pGUID);
        
        /// <summary>
        /// riid crosses as a pointer to a GUID because it is passed by ref.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InterfaceSupportsErrorInfo([System.Runtime.InteropServices.InAttribute()] ref System.Guid riid);
    }
}
