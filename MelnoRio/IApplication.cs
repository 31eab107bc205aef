/*
 * Declares a dual COM interface through which managed code calls an external COM server. No method
 * has a managed body: the runtime's COM wrapper marshals each argument by its MarshalAs attribute,
 * sends BSTR strings, VARIANT objects and SAFEARRAY arrays, and returns interface pointers wrapped
 * as ILogin, IFirm or ADODB.Recordset. Calls bind either by vtable slot, which follows declaration
 * order, or by the fixed DispId numbers through IDispatch. So reordering, removing or renumbering
 * members breaks calls into the server. Four ILogin-returning methods end with the same eighteen
 * optional VARIANT arguments in the same order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MelnoRio
{
    /// <summary>
    /// The GUID is the interface ID the runtime asks the COM object for when it is cast to this
    /// type. Changing it makes that cast fail with InvalidCastException. FDual plus FDispatchable
    /// means the server supports both vtable calls and IDispatch calls.
    /// </summary>
    [Guid("31B87CF8-92E3-4912-9472-2AB270A56CC6")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IApplication : IBaseRoot
    {
        /// <summary>
        /// vReplace is optional. If a C# caller omits it, Type.Missing is passed, and it reaches
        /// the server as a VT_ERROR VARIANT meaning "parameter not found". Passing null instead
        /// sends VT_EMPTY, which the server can tell apart from an omitted argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFirm RegisterFirm([In][MarshalAs(UnmanagedType.BStr)] string sName, [In][Optional][MarshalAs(UnmanagedType.Struct)] object vReplace);

        /// <summary>
        /// vFirm has no Optional attribute, so every caller must supply it. Any managed value is
        /// wrapped in a VARIANT of the matching type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void UnregisterFirm([MarshalAs(UnmanagedType.Struct)] object vFirm);

        /// <summary>
        /// Only vUser, vChk and vFirm are required. For example, Login(u, c, f) sends those three
        /// VARIANTs followed by eighteen "parameter not found" VARIANTs. Named arguments let a
        /// caller set any single trailing module argument without filling the others.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILogin Login([In][MarshalAs(UnmanagedType.Struct)] object vUser, [In][MarshalAs(UnmanagedType.Struct)] object vChk, [In][MarshalAs(UnmanagedType.Struct)] object vFirm, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulKP, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulKH, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulKHP, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulST, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulFA, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulMAG, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulPK, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulPKXL, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulCRM, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulANL, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulDET, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulBIU, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulSRW, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulOBD, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulKB, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulKBP, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulHAP, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulCRMP);

        /// <summary>
        /// When an argument is omitted, the C# compiler fills in 65535 for iFlags and 5000 for
        /// iTimeout at the call site. Editing these defaults therefore affects only callers that
        /// are recompiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILogin LockApp([In][Optional][DefaultParameterValue(65535)] int iFlags, [In][Optional][DefaultParameterValue(5000)] int iTimeout, [In][Optional][MarshalAs(UnmanagedType.Struct)] object vLogin, [In][Optional][MarshalAs(UnmanagedType.Struct)] object vUser, [In][Optional][MarshalAs(UnmanagedType.Struct)] object vChk, [In][Optional][MarshalAs(UnmanagedType.Struct)] object vFirm);

        /// <summary>
        /// Takes no arguments and returns nothing. Any failure comes back only as an exception
        /// raised from the server's HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        void UnlockApp();

        /// <summary>
        /// Has the same trailing module arguments as Login but no vFirm. Every module argument
        /// therefore sits one position earlier than in Login, so positional argument lists cannot
        /// be copied between the two unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILogin LoginOpe([In][MarshalAs(UnmanagedType.Struct)] object vUser, [In][MarshalAs(UnmanagedType.Struct)] object vChk, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulKP, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulKH, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulKHP, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulST, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulFA, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulMAG, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulPK, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulPKXL, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulCRM, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulANL, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulDET, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulBIU, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulSRW, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulOBD, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulKB, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulKBP, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulHAP, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulCRMP);

        /// <summary>
        /// All three strings are required BSTRs. A null managed string is sent as a null BSTR, not
        /// an empty one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        void VerifyBase([In][MarshalAs(UnmanagedType.BStr)] string sBaseChkSum, [In][MarshalAs(UnmanagedType.BStr)] string sBaseChk, [In][MarshalAs(UnmanagedType.BStr)] string sChk);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        void LoginOut();

        /// <summary>
        /// Without PreserveSig, the runtime checks the server's HRESULT and throws on failure. The
        /// declared int is the out-retval value, so it never carries the HRESULT itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        int HASPGetLicenceStateInfo([In] int FASNumber);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        int HASPGetLicenceOptionInfo([In] int FASNumber);

        /// <summary>
        /// vFirm is the only required argument. The eighteen module arguments behave as in Login,
        /// and each omitted one is sent as a "parameter not found" VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(31)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILogin Login2Firm([In][MarshalAs(UnmanagedType.Struct)] object vFirm, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulKP, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulKH, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulKHP, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulST, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulFA, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulMAG, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulPK, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulPKXL, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulCRM, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulANL, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulDET, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulBIU, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulSRW, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulOBD, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulKB, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulKBP, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulHAP, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulCRMP);

        /// <summary>
        /// The returned BSTR is copied into a managed string and freed by the marshaler. A null
        /// BSTR from the server arrives as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(33)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SHA1([In][MarshalAs(UnmanagedType.BStr)] string sPasswd);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(34)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string CodeBase([In][MarshalAs(UnmanagedType.BStr)] string sBaseChk, [In][MarshalAs(UnmanagedType.BStr)] string sChk);

        /// <summary>
        /// Takes no input and returns a BSTR, marshaled the same way as the other string results.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(35)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string MakeBase();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(39)]
        void Refresh();

        /// <summary>
        /// Every argument is optional, so LoginDomain() is a valid call that sends twenty
        /// "parameter not found" VARIANTs. Those are vFirm, logInFirm and the eighteen module
        /// arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(41)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILogin LoginDomain([In][Optional][MarshalAs(UnmanagedType.Struct)] object vFirm, [In][Optional][MarshalAs(UnmanagedType.Struct)] object logInFirm, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulKP, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulKH, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulKHP, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulST, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulFA, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulMAG, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulPK, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulPKXL, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulCRM, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulANL, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulDET, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulBIU, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulSRW, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulOBD, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulKB, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulKBP, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulHAP, [In][Optional][MarshalAs(UnmanagedType.Struct)] object _ModulCRMP);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(45)]
        void SaveDBPassword([In][MarshalAs(UnmanagedType.BStr)] string pVal);

        /// <summary>
        /// DateTime travels as an OLE Automation DATE, which is a double, in both directions.
        /// DateTimeKind is not carried, and the returned value has Kind Unspecified.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(46)]
        DateTime GetWorkingDay([In] DateTime inDate, [In] int direction, [In] int offset);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(47)]
        int SprawdzNIP([In][MarshalAs(UnmanagedType.BStr)] string pNip);

        /// <summary>
        /// threadsCount and the int result cross as plain 32-bit values. The two paths are BSTRs
        /// that the server receives unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(52)]
        int ConvertAllFirm([In] int threadsCount, [In][MarshalAs(UnmanagedType.BStr)] string backupFolder, [In][MarshalAs(UnmanagedType.BStr)] string logFileName);

        /// <summary>
        /// The object is marshaled as a raw IUnknown pointer. For a managed object, the runtime
        /// creates a COM-callable wrapper, so the object must be COM-visible for the server to
        /// query it for anything useful.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(53)]
        void AdviseProgress([In][MarshalAs(UnmanagedType.IUnknown)] object _Progress);

        /// <summary>
        /// Takes no argument, so it cannot name which object passed to AdviseProgress it refers to.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(54)]
        void UnAdviseProgress();

        /// <summary>
        /// databasesIDs is marshaled as a one-dimensional SAFEARRAY of VT_I4, so each element must
        /// fit in 32 bits. trusted is an int, not a bool, so callers pass an integer value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(55)]
        int ConvertFirms([In][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] int[] databasesIDs, [In][MarshalAs(UnmanagedType.BStr)] string logFileName, [In][MarshalAs(UnmanagedType.BStr)] string User, [In][MarshalAs(UnmanagedType.BStr)] string Password, [In] int trusted);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(56)]
        void ValidateKey();

        /// <summary>
        /// The returned Recordset is a runtime-callable wrapper owned by the caller. The underlying
        /// COM reference is released when the wrapper is collected or when Marshal.ReleaseComObject
        /// is called on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(57)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ADODB.Recordset CurrentModulesState([In][MarshalAs(UnmanagedType.BStr)] string commandLine, [In][MarshalAs(UnmanagedType.BStr)] string serverOnLoginForm, [In][MarshalAs(UnmanagedType.BStr)] string optimaLogin, [In][MarshalAs(UnmanagedType.BStr)] string optimaCompanym);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(58)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ADODB.Recordset AvailableKeyNumbers([In][MarshalAs(UnmanagedType.BStr)] string keyManagerServer);

        /// <summary>
        /// All four inputs are BSTRs, and the int result is the out-retval value. A failing HRESULT
        /// becomes an exception before any value is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(59)]
        int AddNewKey([In][MarshalAs(UnmanagedType.BStr)] string keyManagerServer, [In][MarshalAs(UnmanagedType.BStr)] string clientID, [In][MarshalAs(UnmanagedType.BStr)] string ClientPIN, [In][MarshalAs(UnmanagedType.BStr)] string keyNumber);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(60)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetKeyManagerLocation([In][MarshalAs(UnmanagedType.BStr)] string commandLine, [In][MarshalAs(UnmanagedType.BStr)] string optimaLogin, [In][MarshalAs(UnmanagedType.BStr)] string optimaCompany);

        /// <summary>
        /// Takes a single BSTR, as SaveDBPassword does, and has its own fixed DispId. Callers bound
        /// to either member reach a different server entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(63)]
        void SaveDBPasswordAllUsers([In][MarshalAs(UnmanagedType.BStr)] string pVal);
    }
}
