/*
 * Exposes a creatable COM object to managed code: every member is an extern runtime call that the
 * CLR forwards to the native object registered under the class Guid, so no managed logic runs
 * here. Strings cross as BSTRs, object parameters as VARIANTs, the ID array as a SAFEARRAY, and
 * recordsets come back as ADODB interfaces. Login, LoginOpe, Login2Firm, LoginDomain and LockApp
 * each return an ILogin. The ten progress events belong to the outgoing interface named on the
 * class, which the class's connection-point container serves. No member uses PreserveSig, so a
 * failing HRESULT from the native side is thrown as an exception and each declared return type is
 * the method's retval.
 */
namespace MelnoRio {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using ADODB;

    /// <summary>
    /// ComImport with this Guid makes new ApplicationClass() ask COM to create that CLSID instead
    /// of running a managed constructor. FCanCreate marks the class as creatable, and
    /// ClassInterface None stops a class interface from being generated, so callers reach it
    /// through the listed interfaces. ComSourceInterfaces names the outgoing interface whose
    /// methods back the events further down.
    /// </summary>
    [Guid("2C83934E-47CE-4B1E-93FA-5F8656BCFA0C"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("RensaTo._IProgressEvents, ICDNLib, Version=2024.3.1.1302, Culture=neutral, PublicKeyToken=5179454a0b814fab\0\0")]
    [ComImport]
    public class ApplicationClass : IApplication, MelnoRio.Application, MelnoRio._IProgressEvents_Event, RensaTo.IProvideClassInfo, RensaTo.IProvideClassInfo2, RensaTo.ISupportErrorInfo, IConnectionPointContainer, IBaseRoot
    {
        /// <summary>
        /// Each DispId is the dispatch identifier late-bound callers use, so it must stay in step
        /// with the native type library. vReplace is an optional VARIANT; when a C# caller omits
        /// it, the compiler passes Type.Missing.
        /// </summary>
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IFirm RegisterFirm([In] [MarshalAs(UnmanagedType.BStr)] string sName, [MarshalAs(UnmanagedType.Struct)] [Optional, In] object vReplace);
        /// <summary>
        /// vFirm is wrapped in a VARIANT, so the native side, not the compiler, decides which kinds
        /// of value it accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern void UnregisterFirm([MarshalAs(UnmanagedType.Struct)] object vFirm);
        /// <summary>
        /// vUser, vChk and vFirm are required, and 18 optional _Modul arguments follow. They are
        /// positional, so reordering or inserting a parameter here would shift every value the
        /// native method receives. C# named arguments let a caller set one _Modul value while the
        /// others arrive as missing.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ILogin Login([MarshalAs(UnmanagedType.Struct), In] object vUser, [In, MarshalAs(UnmanagedType.Struct)] object vChk, [MarshalAs(UnmanagedType.Struct), In] object vFirm, [MarshalAs(UnmanagedType.Struct), Optional, In] object _ModulKP, [MarshalAs(UnmanagedType.Struct), Optional, In] object _ModulKH, [MarshalAs(UnmanagedType.Struct), Optional, In] object _ModulKHP, [MarshalAs(UnmanagedType.Struct), Optional, In] object _ModulST, [MarshalAs(UnmanagedType.Struct), Optional, In] object _ModulFA, [MarshalAs(UnmanagedType.Struct), Optional, In] object _ModulMAG, [MarshalAs(UnmanagedType.Struct), Optional, In] object _ModulPK, [Optional, MarshalAs(UnmanagedType.Struct), In] object _ModulPKXL, [Optional, In, MarshalAs(UnmanagedType.Struct)] object _ModulCRM, [Optional, MarshalAs(UnmanagedType.Struct), In] object _ModulANL, [Optional, In, MarshalAs(UnmanagedType.Struct)] object _ModulDET, [In, MarshalAs(UnmanagedType.Struct), Optional] object _ModulBIU, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _ModulSRW, [In, MarshalAs(UnmanagedType.Struct), Optional] object _ModulOBD, [MarshalAs(UnmanagedType.Struct), In, Optional] object _ModulKB, [Optional, MarshalAs(UnmanagedType.Struct), In] object _ModulKBP, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _ModulHAP, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _ModulCRMP);
        /// <summary>
        /// All six parameters are optional. An omitted iFlags is sent as 0xffff (65535), an omitted
        /// iTimeout as 0x1388 (5000), and the four VARIANTs as missing values.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ILogin LockApp([Optional, In, DefaultParameterValue(0xffff)] int iFlags, [Optional, In, DefaultParameterValue(0x1388)] int iTimeout, [In, MarshalAs(UnmanagedType.Struct), Optional] object vLogin, [In, MarshalAs(UnmanagedType.Struct), Optional] object vUser, [In, MarshalAs(UnmanagedType.Struct), Optional] object vChk, [Optional, In, MarshalAs(UnmanagedType.Struct)] object vFirm);
        /// <summary>
        /// Takes no arguments and returns nothing, so a failure can only show up as an exception
        /// from the native call.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void UnlockApp();
        /// <summary>
        /// Takes the same 18 optional _Modul arguments, in the same order as Login, but has no firm
        /// argument, so only vUser and vChk are required.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ILogin LoginOpe([MarshalAs(UnmanagedType.Struct), In] object vUser, [In, MarshalAs(UnmanagedType.Struct)] object vChk, [In, MarshalAs(UnmanagedType.Struct), Optional] object _ModulKP, [MarshalAs(UnmanagedType.Struct), In, Optional] object _ModulKH, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _ModulKHP, [Optional, In, MarshalAs(UnmanagedType.Struct)] object _ModulST, [MarshalAs(UnmanagedType.Struct), Optional, In] object _ModulFA, [Optional, In, MarshalAs(UnmanagedType.Struct)] object _ModulMAG, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _ModulPK, [In, MarshalAs(UnmanagedType.Struct), Optional] object _ModulPKXL, [MarshalAs(UnmanagedType.Struct), Optional, In] object _ModulCRM, [MarshalAs(UnmanagedType.Struct), Optional, In] object _ModulANL, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _ModulDET, [MarshalAs(UnmanagedType.Struct), Optional, In] object _ModulBIU, [MarshalAs(UnmanagedType.Struct), In, Optional] object _ModulSRW, [In, MarshalAs(UnmanagedType.Struct), Optional] object _ModulOBD, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _ModulKB, [Optional, In, MarshalAs(UnmanagedType.Struct)] object _ModulKBP, [MarshalAs(UnmanagedType.Struct), Optional, In] object _ModulHAP, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _ModulCRMP);
        /// <summary>
        /// Returns void, so beyond success the only observable outcome is an exception for a
        /// failing HRESULT. All three strings are passed as BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        public virtual extern void VerifyBase([In, MarshalAs(UnmanagedType.BStr)] string sBaseChkSum, [MarshalAs(UnmanagedType.BStr), In] string sBaseChk, [In, MarshalAs(UnmanagedType.BStr)] string sChk);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void LoginOut();
        /// <summary>
        /// FASNumber is passed by value as a 32-bit integer. The int result is the native retval,
        /// not the HRESULT; the same holds for HASPGetLicenceOptionInfo below.
        /// </summary>
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int HASPGetLicenceStateInfo([In] int FASNumber);
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int HASPGetLicenceOptionInfo([In] int FASNumber);
        /// <summary>
        /// Like Login without the user and check arguments: only vFirm is required, and the same 18
        /// optional _Modul arguments follow in the same order.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1f)]
        public virtual extern ILogin Login2Firm([MarshalAs(UnmanagedType.Struct), In] object vFirm, [In, MarshalAs(UnmanagedType.Struct), Optional] object _ModulKP, [Optional, MarshalAs(UnmanagedType.Struct), In] object _ModulKH, [MarshalAs(UnmanagedType.Struct), In, Optional] object _ModulKHP, [Optional, MarshalAs(UnmanagedType.Struct), In] object _ModulST, [In, MarshalAs(UnmanagedType.Struct), Optional] object _ModulFA, [Optional, MarshalAs(UnmanagedType.Struct), In] object _ModulMAG, [In, Optional, MarshalAs(UnmanagedType.Struct)] object _ModulPK, [In, MarshalAs(UnmanagedType.Struct), Optional] object _ModulPKXL, [MarshalAs(UnmanagedType.Struct), Optional, In] object _ModulCRM, [Optional, In, MarshalAs(UnmanagedType.Struct)] object _ModulANL, [Optional, In, MarshalAs(UnmanagedType.Struct)] object _ModulDET, [Optional, In, MarshalAs(UnmanagedType.Struct)] object _ModulBIU, [Optional, In, MarshalAs(UnmanagedType.Struct)] object _ModulSRW, [In, MarshalAs(UnmanagedType.Struct), Optional] object _ModulOBD, [Optional, In, MarshalAs(UnmanagedType.Struct)] object _ModulKB, [Optional, In, MarshalAs(UnmanagedType.Struct)] object _ModulKBP, [Optional, MarshalAs(UnmanagedType.Struct), In] object _ModulHAP, [Optional, MarshalAs(UnmanagedType.Struct), In] object _ModulCRMP);
        /// <summary>
        /// sPasswd goes out as a BSTR, and the BSTR result is converted into a managed string. What
        /// is computed from the input is decided natively.
        /// </summary>
        [DispId(0x21), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SHA1([In, MarshalAs(UnmanagedType.BStr)] string sPasswd);
        /// <summary>
        /// Both inputs and the result are BSTRs; the managed side does no checking of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x22)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string CodeBase([MarshalAs(UnmanagedType.BStr), In] string sBaseChk, [In, MarshalAs(UnmanagedType.BStr)] string sChk);
        /// <summary>
        /// Takes no input; the returned BSTR is the native retval.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x23)]
        public virtual extern string MakeBase();
        [DispId(0x27), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Refresh();
        /// <summary>
        /// Every parameter is optional here, including vFirm and logInFirm, so the method can be
        /// called with no arguments at all. The _Modul arguments keep the same order as in Login.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x29), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ILogin LoginDomain([MarshalAs(UnmanagedType.Struct), In, Optional] object vFirm, [MarshalAs(UnmanagedType.Struct), Optional, In] object logInFirm, [MarshalAs(UnmanagedType.Struct), In, Optional] object _ModulKP, [MarshalAs(UnmanagedType.Struct), In, Optional] object _ModulKH, [Optional, MarshalAs(UnmanagedType.Struct), In] object _ModulKHP, [In, MarshalAs(UnmanagedType.Struct), Optional] object _ModulST, [MarshalAs(UnmanagedType.Struct), Optional, In] object _ModulFA, [MarshalAs(UnmanagedType.Struct), In, Optional] object _ModulMAG, [In, MarshalAs(UnmanagedType.Struct), Optional] object _ModulPK, [MarshalAs(UnmanagedType.Struct), Optional, In] object _ModulPKXL, [MarshalAs(UnmanagedType.Struct), Optional, In] object _ModulCRM, [MarshalAs(UnmanagedType.Struct), Optional, In] object _ModulANL, [MarshalAs(UnmanagedType.Struct), In, Optional] object _ModulDET, [Optional, MarshalAs(UnmanagedType.Struct), In] object _ModulBIU, [MarshalAs(UnmanagedType.Struct), Optional, In] object _ModulSRW, [MarshalAs(UnmanagedType.Struct), In, Optional] object _ModulOBD, [Optional, MarshalAs(UnmanagedType.Struct), In] object _ModulKB, [MarshalAs(UnmanagedType.Struct), Optional, In] object _ModulKBP, [Optional, In, MarshalAs(UnmanagedType.Struct)] object _ModulHAP, [In, MarshalAs(UnmanagedType.Struct), Optional] object _ModulCRMP);
        [DispId(0x2d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveDBPassword([In, MarshalAs(UnmanagedType.BStr)] string pVal);
        /// <summary>
        /// DateTime values cross COM as OLE Automation DATE values and are converted back on
        /// return. direction and offset are plain 32-bit integers passed through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2e)]
        public virtual extern DateTime GetWorkingDay([In] DateTime inDate, [In] int direction, [In] int offset);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2f)]
        public virtual extern int SprawdzNIP([In, MarshalAs(UnmanagedType.BStr)] string pNip);
        /// <summary>
        /// threadsCount and the two paths go to the native method as given; any range or path
        /// validation happens there.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x34)]
        public virtual extern int ConvertAllFirm([In] int threadsCount, [MarshalAs(UnmanagedType.BStr), In] string backupFolder, [In, MarshalAs(UnmanagedType.BStr)] string logFileName);
        /// <summary>
        /// _Progress is marshaled as a raw IUnknown, so the managed signature does not restrict
        /// which COM-visible object can be passed.
        /// </summary>
        [DispId(0x35), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AdviseProgress([MarshalAs(UnmanagedType.IUnknown), In] object _Progress);
        [DispId(0x36), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void UnAdviseProgress();
        /// <summary>
        /// databasesIDs is sent as a SAFEARRAY of VT_I4 with one 32-bit ID per element; for
        /// example, new[] { 3, 7 } becomes a two-element array. trusted is an int rather than a
        /// bool, so the caller supplies the integer value itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x37)]
        public virtual extern int ConvertFirms([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] int[] databasesIDs, [In, MarshalAs(UnmanagedType.BStr)] string logFileName, [In, MarshalAs(UnmanagedType.BStr)] string User, [MarshalAs(UnmanagedType.BStr), In] string Password, [In] int trusted);
        [DispId(0x38), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ValidateKey();
        /// <summary>
        /// Returns the ADODB Recordset interface directly, so results are read through ADODB's own
        /// API; the same applies to AvailableKeyNumbers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x39), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern Recordset CurrentModulesState([MarshalAs(UnmanagedType.BStr), In] string commandLine, [MarshalAs(UnmanagedType.BStr), In] string serverOnLoginForm, [MarshalAs(UnmanagedType.BStr), In] string optimaLogin, [MarshalAs(UnmanagedType.BStr), In] string optimaCompanym);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x3a)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Recordset AvailableKeyNumbers([MarshalAs(UnmanagedType.BStr), In] string keyManagerServer);
        /// <summary>
        /// The four strings go out as BSTRs, and the int result is the native retval.
        /// </summary>
        [DispId(0x3b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int AddNewKey([MarshalAs(UnmanagedType.BStr), In] string keyManagerServer, [In, MarshalAs(UnmanagedType.BStr)] string clientID, [In, MarshalAs(UnmanagedType.BStr)] string ClientPIN, [MarshalAs(UnmanagedType.BStr), In] string keyNumber);
        [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(60)]
        public virtual extern string GetKeyManagerLocation([MarshalAs(UnmanagedType.BStr), In] string commandLine, [In, MarshalAs(UnmanagedType.BStr)] string optimaLogin, [MarshalAs(UnmanagedType.BStr), In] string optimaCompany);
        [DispId(0x3f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveDBPasswordAllUsers([MarshalAs(UnmanagedType.BStr), In] string pVal);
        /// <summary>
        /// The custom marshaler turns the ITypeInfo the native object returns into a managed Type,
        /// so ppTI is a Type rather than a raw ITypeInfo pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);
        /// <summary>
        /// This explicit implementation is reached only when the object is used through
        /// IProvideClassInfo2; the public GetClassInfo above serves every other caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void RensaTo.IProvideClassInfo2.GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);
        /// <summary>
        /// dwGuidKind is an unsigned 32-bit value, and pGUID is filled by the native call. If the
        /// HRESULT fails, an exception is thrown instead of a result being returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetGUID([In] uint dwGuidKind, out Guid pGUID);
        /// <summary>
        /// These are the ten events of _IProgressEvents_Event, one per method of the outgoing
        /// interface named in ComSourceInterfaces. Adding a handler subscribes through COM rather
        /// than through a managed delegate field.
        /// </summary>
        public virtual extern event _IProgressEvents_WillActionEventHandler WillAction;
        public virtual extern event _IProgressEvents_ActionCompletedEventHandler ActionCompleted;
        public virtual extern event _IProgressEvents_ActionFailedEventHandler ActionFailed;
        public virtual extern event _IProgressEvents_SendMessageEventHandler SendMessage;
        public virtual extern event _IProgressEvents_WillActionIdEventHandler WillActionId;
        public virtual extern event _IProgressEvents_ActionCompletedIdEventHandler ActionCompletedId;
        public virtual extern event _IProgressEvents_ActionFailedIdEventHandler ActionFailedId;
        public virtual extern event _IProgressEvents_SendMessageIdEventHandler SendMessageId;
        public virtual extern event _IProgressEvents_ProgressEventHandler Progress;
        public virtual extern event _IProgressEvents_SetOptionEventHandler SetOption;
        /// <summary>
        /// Declared void, so the HRESULT itself is never seen: a failing code throws, and any
        /// success code looks the same as S_OK.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void InterfaceSupportsErrorInfo([In] ref Guid riid);
        /// <summary>
        /// The out interface pointer comes back wrapped as a managed object that stands for the
        /// native enumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void EnumConnectionPoints([MarshalAs(UnmanagedType.Interface)] out IEnumConnectionPoints ppEnum);
        /// <summary>
        /// riid is passed by reference, as the COM signature requires. ppCP is set only when the
        /// call succeeds; on failure an exception is thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FindConnectionPoint([In] ref Guid riid, [MarshalAs(UnmanagedType.Interface)] out IConnectionPoint ppCP);

        /// <summary>
        /// An explicit, get-only implementation, so Variables can be reached only after casting to
        /// IBaseRoot. The Dictionary it returns is an interface pointer obtained from the native
        /// object.
        /// </summary>
        extern RensaTo.Dictionary IBaseRoot.Variables
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
    }
}
