/*
 * Gives managed code typed access to a COM object through a dual interface that extends
 * IDatabase_2010. It covers read-write connection settings (Server, Database, User, Password,
 * Trusted_Connection) and database operations such as Create, Backup, Restore and ReIndex. It also
 * covers an ADODB.Connection getter, cached recordset retrieval and flushing, and progress sink
 * registration. Every member is an InternalCall stub, so each call passes through the runtime's
 * COM interop layer to the server and no logic runs in managed code. Strings cross as BSTRs,
 * objects cross as interface pointers, and failing HRESULTs surface as exceptions.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using RensaTo;
using ADODB;

namespace MelnoRio
{
    /// <summary>
    /// The Guid is the interface ID used when a COM object is cast to this type, so it must match
    /// the server or the cast throws. Early-bound calls use vtable slots taken from declaration
    /// order, while late-bound calls use the DispIds. Reordering, inserting or renumbering members
    /// therefore breaks one path or the other.
    /// </summary>
    [ComImport]
    [Guid("D909CACC-14D3-4771-AD0A-5378503B68FB")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IConfiguration : IDatabase_2010
    {
        /// <summary>
        /// Exposes a RensaTo dictionary object as returned by the COM server.
        /// </summary>
        [DispId(2000)]
        RensaTo.Dictionary Variables
        {
            // The dictionary is marshaled as an interface pointer, so the caller gets a
            // runtime-callable wrapper over the server's object rather than a managed copy.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2000)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1001)]
        string Server
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1001)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1001)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The value is carried as a plain 32-bit integer rather than a bool, so no boolean
        /// conversion applies and callers read and write raw int values.
        /// </summary>
        [DispId(1002)]
        int Trusted_Connection
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1002)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1002)]
            [param: In]
            set;
        }

        [DispId(1003)]
        string Database
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1003)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1003)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1004)]
        void Create();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1005)]
        void Remove();

        /// <summary>
        /// bVerify is a raw int like the flag on Restore. Omitting [In] changes nothing here,
        /// because by-value strings and ints are marshaled in-only by default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1006)]
        void Backup(
            [MarshalAs(UnmanagedType.BStr)]
            string sFileName,
            int bVerify,
            [MarshalAs(UnmanagedType.BStr)]
            string sComment);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1007)]
        void Restore(
            [MarshalAs(UnmanagedType.BStr)]
            string sFileName,
            int bReplace);

        /// <summary>
        /// No setter is declared, so the connection can only be obtained from the server object and
        /// cannot be replaced through this interface.
        /// </summary>
        [DispId(1008)]
        ADODB.Connection Connection
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1008)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1009)]
        string User
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1009)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1009)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1010)]
        string Password
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1010)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1010)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1011)]
        void RenameDatabase(
            [In]
            [MarshalAs(UnmanagedType.BStr)]
            string sNewName);

        /// <summary>
        /// ComAliasName only records the type-library alias. At runtime the underlying integer is
        /// reinterpreted as FirmStateEnum, so a value matching no named member can still appear.
        /// </summary>
        [DispId(1012)]
        [ComAliasName("MelnoRio.FirmStateEnum")]
        FirmStateEnum State
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1012)]
            [return: ComAliasName("MelnoRio.FirmStateEnum")]
            get;
        }

        [DispId(1013)]
        double Version
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1013)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1014)]
        void Convert();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1015)]
        void ReIndex();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1016)]
        void DestroyConnection();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1017)]
        void ExecuteFromFile(
            [MarshalAs(UnmanagedType.BStr)]
            string sFileName);

        /// <summary>
        /// Unlike the parameterless operations, this takes the ADODB.Connection to use as an
        /// explicit interface-pointer argument. UpdateNameServers and GetCacheRecordset follow the
        /// same shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1018)]
        void ChangeSAPassword(
            [In]
            [MarshalAs(UnmanagedType.BStr)]
            string sOldPass,
            [In]
            [MarshalAs(UnmanagedType.BStr)]
            string sNewPass,
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            ADODB.Connection pCN);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1019)]
        void UpdateNameServers(
            [In]
            [MarshalAs(UnmanagedType.BStr)]
            string sConfigServer,
            [In]
            [MarshalAs(UnmanagedType.BStr)]
            string sFirmServer,
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            ADODB.Connection pCN);

        /// <summary>
        /// DispIds need not follow declaration order: this one is 12 while its neighbours are in
        /// the thousands. Early binding still goes by slot position and late binding by the number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ADODB.Recordset GetCacheRecordset(
            [In]
            [MarshalAs(UnmanagedType.BStr)]
            string sSQL,
            [In]
            [MarshalAs(UnmanagedType.Interface)]
            ADODB.Connection pCN);

        /// <summary>
        /// The "" default is a C# optional value compiled into each call site, so a caller that
        /// omits the argument sends that BSTR to the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        void FlushCacheRecordset(
            [In]
            [MarshalAs(UnmanagedType.BStr)]
            string sSQL = "");

        /// <summary>
        /// These defaults are baked into callers at compile time, so changing them here affects
        /// existing callers only after they are recompiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        void AddAdminIfNone(
            [In]
            int lFirmID,
            [In]
            [MarshalAs(UnmanagedType.BStr)]
            string sCode = "ADMIN",
            [In]
            [MarshalAs(UnmanagedType.BStr)]
            string sName = "Administrator");

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(101)]
        void RestoreStdPrintouts();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(102)]
        void RestoreStdAnalyses();

        /// <summary>
        /// The sink is marshaled as a bare IUnknown, so any COM-visible object can be passed.
        /// UnAdviseProgress takes neither a cookie nor the sink.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        void AdviseProgress(
            [MarshalAs(UnmanagedType.IUnknown)]
            object _Progress);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        void UnAdviseProgress();

        [DispId(22)]
        string GUID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(22)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4000)]
        void CreateKRST2016(
            [In]
            int withUpdate);

        [DispId(4001)]
        string SqlMajorVersion
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4001)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(4002)]
        string LastProgressDescription
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4002)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4003)]
        void ResetCredentials();
    }
}
