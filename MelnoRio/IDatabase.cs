/*
 * Declares managed views of COM interfaces so .NET code can call a database-management component,
 * walk its collections and connection points, and fetch error text. The runtime forwards each call
 * to the COM object; none of these members runs managed code. IDatabase repeats every
 * IDatabase_2010 member in the same order and then adds its own, so the shared members keep the
 * same vtable slots whichever interface an object is reached through. Strings cross as BSTRs, and
 * connections and recordsets cross as ADODB interfaces, so callers share ADODB objects with the
 * component. The two enumerator interfaces are vtable-only, while IErrorMessageProvider is reached
 * only through IDispatch.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Permissions;

namespace MelnoRio
{
	/// <summary>
	/// The Guid is what QueryInterface looks for when a COM object is cast to this interface. FDual
	/// lets calls go either through the vtable, in declaration order, or through IDispatch by
	/// DispId, so reordering or removing members here changes which native method a vtable call
	/// reaches. The base members are declared again because .NET does not lay out inherited members
	/// of a ComImport interface in the derived vtable.
	/// </summary>
	[Guid("5CB6E615-EA4A-45E8-BBE3-A70DC46787BA")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IDatabase : IDatabase_2010
	{
		/// <summary>
		/// No setter is declared, so the dictionary object cannot be replaced through this
		/// interface; it can only be worked on through its own members.
		/// </summary>
		[DispId(2000)]
		RensaTo.Dictionary Variables
		{
			[DispId(2000)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1001)]
		string Server
		{
			[DispId(1001)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1001)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Trusted_Connection is exchanged as a plain 32-bit int in both directions, with no
		/// marshaling attribute narrowing it.
		/// </summary>
		[DispId(1002)]
		int Trusted_Connection
		{
			[DispId(1002)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1002)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1003)]
		string Database
		{
			[DispId(1003)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1003)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1004)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Create();

		[DispId(1005)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Remove();

		/// <summary>
		/// The file name and comment travel as BSTRs and bVerify as an int. BackupEx at DispId 1022
		/// takes the same three leading arguments plus compression and copyOnly ints.
		/// </summary>
		[DispId(1006)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Backup([MarshalAs(UnmanagedType.BStr)] string sFileName, int bVerify, [MarshalAs(UnmanagedType.BStr)] string sComment);

		[DispId(1007)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Restore([MarshalAs(UnmanagedType.BStr)] string sFileName, int bReplace);

		/// <summary>
		/// Connection has only a getter, yet ChangeSAPassword, UpdateNameServers and
		/// GetCacheRecordset each take an ADODB.Connection argument, so those calls use whichever
		/// connection the caller passes in.
		/// </summary>
		[DispId(1008)]
		ADODB.Connection Connection
		{
			[DispId(1008)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1009)]
		string User
		{
			[DispId(1009)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1009)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1010)]
		string Password
		{
			[DispId(1010)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1010)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1011)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void RenameDatabase([In] [MarshalAs(UnmanagedType.BStr)] string sNewName);

		/// <summary>
		/// ComAliasName records that this value is the type library's FirmStateEnum alias. The
		/// property has no setter.
		/// </summary>
		[DispId(1012)]
		[ComAliasName("MelnoRio.FirmStateEnum")]
		FirmStateEnum State
		{
			[DispId(1012)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: ComAliasName("MelnoRio.FirmStateEnum")]
			get;
		}

		/// <summary>
		/// Version is a double rather than an integer or string, so comparisons against it are
		/// floating-point comparisons.
		/// </summary>
		[DispId(1013)]
		double Version
		{
			[DispId(1013)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1014)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Convert();

		[DispId(1015)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ReIndex();

		[DispId(1016)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void DestroyConnection();

		[DispId(1017)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ExecuteFromFile([MarshalAs(UnmanagedType.BStr)] string sFileName);

		[DispId(1018)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ChangeSAPassword([In] [MarshalAs(UnmanagedType.BStr)] string sOldPass, [In] [MarshalAs(UnmanagedType.BStr)] string sNewPass, [In] [MarshalAs(UnmanagedType.Interface)] ADODB.Connection pCN);

		[DispId(1019)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void UpdateNameServers([In] [MarshalAs(UnmanagedType.BStr)] string sConfigServer, [In] [MarshalAs(UnmanagedType.BStr)] string sFirmServer, [In] [MarshalAs(UnmanagedType.Interface)] ADODB.Connection pCN);

		/// <summary>
		/// DispIds 12 and 13 sit outside the 1000 series used by their neighbours, but vtable
		/// position still follows declaration order, so these two keep the slots after
		/// UpdateNameServers. GetCacheRecordset returns an ADODB.Recordset interface for the given
		/// SQL text and connection.
		/// </summary>
		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ADODB.Recordset GetCacheRecordset([In] [MarshalAs(UnmanagedType.BStr)] string sSQL, [In] [MarshalAs(UnmanagedType.Interface)] ADODB.Connection pCN);

		/// <summary>
		/// The C# default lets managed callers omit sSQL, in which case the empty string literal is
		/// what gets sent.
		/// </summary>
		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void FlushCacheRecordset([In] [MarshalAs(UnmanagedType.BStr)] string sSQL = "");

		/// <summary>
		/// The members from here on exist only on IDatabase. They come after FlushCacheRecordset so
		/// the inherited slots above keep their positions, and any later addition must go after
		/// ClearApfino for the same reason.
		/// </summary>
		[DispId(1020)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void CheckSqlVersion();

		[DispId(1021)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ExecuteFromString([MarshalAs(UnmanagedType.BStr)] string sSQL);

		[DispId(1022)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void BackupEx([MarshalAs(UnmanagedType.BStr)] string sFileName, int bVerify, [MarshalAs(UnmanagedType.BStr)] string sComment, int compression, int copyOnly);

		/// <summary>
		/// The outcome comes back through two out parameters rather than a return value: pVal as an
		/// int, and errorStr as a BSTR converted to a managed string. ToDB is an input int.
		/// </summary>
		[DispId(1023)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void TestConnection([In] int ToDB, out int pVal, [MarshalAs(UnmanagedType.BStr)] out string errorStr);

		/// <summary>
		/// IsLocalSQL, SQLServiceStatus and SQLType return ints directly. Because PreserveSig is
		/// not set, the HRESULT stays hidden and a failing one is raised as an exception instead of
		/// being returned.
		/// </summary>
		[DispId(1024)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int IsLocalSQL();

		[DispId(1025)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int SQLServiceStatus();

		[DispId(1026)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SQLStartService();

		[DispId(1027)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int SQLType();

		/// <summary>
		/// ClearApfino uses DispId 2513, far from the 1020s, but as the last declaration it takes
		/// the last vtable slot.
		/// </summary>
		[DispId(2513)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ClearApfino([In] int isConfig);
	}
	/// <summary>
	/// IDatabase_2010 is the base view holding the first 22 database members and derives from
	/// IBaseRoot. Code holding an object through this view reaches only these members. Casting to
	/// IDatabase issues a QueryInterface for that Guid and succeeds only if the object answers to
	/// it.
	/// </summary>
	[Guid("708B340B-2BF8-4539-A69A-17C95606AB75")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IDatabase_2010 : IBaseRoot
	{
		[DispId(2000)]
		RensaTo.Dictionary Variables
		{
			[DispId(2000)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1001)]
		string Server
		{
			[DispId(1001)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1001)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1002)]
		int Trusted_Connection
		{
			[DispId(1002)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(1002)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		[DispId(1003)]
		string Database
		{
			[DispId(1003)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1003)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1004)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Create();

		[DispId(1005)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Remove();

		[DispId(1006)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Backup([MarshalAs(UnmanagedType.BStr)] string sFileName, int bVerify, [MarshalAs(UnmanagedType.BStr)] string sComment);

		[DispId(1007)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Restore([MarshalAs(UnmanagedType.BStr)] string sFileName, int bReplace);

		[DispId(1008)]
		ADODB.Connection Connection
		{
			[DispId(1008)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1009)]
		string User
		{
			[DispId(1009)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1009)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1010)]
		string Password
		{
			[DispId(1010)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1010)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1011)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void RenameDatabase([In] [MarshalAs(UnmanagedType.BStr)] string sNewName);

		/// <summary>
		/// The attribute order here differs from the IDatabase declaration, but attribute order has
		/// no effect. What must match is the DispId and the position.
		/// </summary>
		[ComAliasName("MelnoRio.FirmStateEnum")]
		[DispId(1012)]
		FirmStateEnum State
		{
			[DispId(1012)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: ComAliasName("MelnoRio.FirmStateEnum")]
			get;
		}

		[DispId(1013)]
		double Version
		{
			[DispId(1013)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[DispId(1014)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Convert();

		[DispId(1015)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ReIndex();

		[DispId(1016)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void DestroyConnection();

		[DispId(1017)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ExecuteFromFile([MarshalAs(UnmanagedType.BStr)] string sFileName);

		[DispId(1018)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ChangeSAPassword([In] [MarshalAs(UnmanagedType.BStr)] string sOldPass, [In] [MarshalAs(UnmanagedType.BStr)] string sNewPass, [In] [MarshalAs(UnmanagedType.Interface)] ADODB.Connection pCN);

		[DispId(1019)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void UpdateNameServers([In] [MarshalAs(UnmanagedType.BStr)] string sConfigServer, [In] [MarshalAs(UnmanagedType.BStr)] string sFirmServer, [In] [MarshalAs(UnmanagedType.Interface)] ADODB.Connection pCN);

		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ADODB.Recordset GetCacheRecordset([In] [MarshalAs(UnmanagedType.BStr)] string sSQL, [In] [MarshalAs(UnmanagedType.Interface)] ADODB.Connection pCN);

		/// <summary>
		/// As at State, the swapped attribute order is harmless; DispId 13 and the last slot in
		/// this interface line up with IDatabase.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(13)]
		void FlushCacheRecordset([In] [MarshalAs(UnmanagedType.BStr)] string sSQL = "");
	}
	/// <summary>
	/// A dual collection interface whose items are added, deleted and resynced through DispIds 2 to
	/// 4. Init takes a RensaTo.Dictionary, an int flag and a BSTR item class name.
	/// </summary>
	[Guid("DF6FCD91-2722-4853-9440-043B841AB153")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IDictionaryCollection : ICollection
	{
		/// <summary>
		/// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the returned COM
		/// IEnumVARIANT as an IEnumerator so managed code can foreach over the collection.
		/// FRestricted hides the member from type-library browsers, and new hides the inherited
		/// GetEnumerator so this declaration's marshaling applies.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// UnmanagedType.Struct marshals the object as a VARIANT, and Optional lets callers leave
		/// vClone out. AddNew returns an IDispatch pointer, so the result is typed as object and
		/// must be cast or used late-bound.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object AddNew([In] [MarshalAs(UnmanagedType.Struct)] [Optional] object vClone);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Delete([In] [MarshalAs(UnmanagedType.Struct)] object vWhere);

		/// <summary>
		/// Resync's vWhere is optional, unlike Delete's, which must always be supplied.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Resync([In] [MarshalAs(UnmanagedType.Struct)] [Optional] object vWhere);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(55)]
		void RemoveObjectsFromSession();

		/// <summary>
		/// Takes one object as an IDispatch pointer, while RemoveObjectsFromSession at DispId 55
		/// takes no argument.
		/// </summary>
		[DispId(56)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void RemoveObjectFromSession([In] [MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ICollection0000);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(30)]
		void Init([In] [MarshalAs(UnmanagedType.Interface)] RensaTo.Dictionary pDic, [In] int bEnableDelete, [In] [MarshalAs(UnmanagedType.BStr)] string sItemClass);
	}
	/// <summary>
	/// The Guid matches the standard OLE IEnumConnectionPoints. InterfaceIsIUnknown allows only
	/// vtable calls, so the four methods must stay in this order, with RemoteNext occupying the
	/// slot of Next.
	/// </summary>
	[Guid("B196B285-BAB4-101A-B69C-00AA00341D07")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[ComImport]
	public interface IEnumConnectionPoints
	{
		/// <summary>
		/// The out parameter holds a single IConnectionPoint, and pcFetched reports how many were
		/// returned. With PreserveSig off, S_FALSE at the end of the sequence is a success code and
		/// raises no exception, so a loop must stop when pcFetched comes back as 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void RemoteNext([In] uint cConnections, [MarshalAs(UnmanagedType.Interface)] out IConnectionPoint ppCP, out uint pcFetched);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Skip([In] uint cConnections);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Reset();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Clone([MarshalAs(UnmanagedType.Interface)] out IEnumConnectionPoints ppEnum);
	}
	/// <summary>
	/// The same vtable layout for the standard IEnumConnections, whose items are tagCONNECTDATA
	/// entries rather than interface pointers.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("B196B287-BAB4-101A-B69C-00AA00341D07")]
	[ComImport]
	public interface IEnumConnections
	{
		/// <summary>
		/// Each call writes one tagCONNECTDATA struct through rgcd. As with the connection-point
		/// enumerator, the end of the sequence shows up in pcFetched rather than as an exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void RemoteNext([In] uint cConnections, out tagCONNECTDATA rgcd, out uint pcFetched);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Skip([In] uint cConnections);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Reset();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Clone([MarshalAs(UnmanagedType.Interface)] out IEnumConnections ppEnum);
	}
	/// <summary>
	/// Dispatch-only: InterfaceIsIDispatch sends every call through IDispatch::Invoke using DispId
	/// 2554, so the member's position does not matter, but the DispId must match what the component
	/// exposes.
	/// </summary>
	[Guid("31C404EF-4FC4-4EAA-896D-9087E65DB90D")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[ComImport]
	public interface IErrorMessageProvider
	{
		/// <summary>
		/// Takes an int ID and a description BSTR and returns a BSTR. It is the only member in this
		/// file marked PreserveSig.
		/// </summary>
		[DispId(2554)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType = MethodCodeType.Runtime)]
		string GetMessage(int ID, [MarshalAs(UnmanagedType.BStr)] string Description);
	}
}
