using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace MelnoRio
{
	/// <summary>
	/// Dual COM interface: callers can bind early through vtable slots in declaration order, or
	/// late through IDispatch using the DispIds. Each member carries InternalCall and has no body,
	/// so the runtime forwards every call to the native object. Members are listed in native slot
	/// order. Moving, inserting or removing one shifts every later slot and calls the wrong native
	/// method.
	/// </summary>
	[ComImport]
	[Guid("85E5B5DB-6026-4296-A2BC-098A233FDC46")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[DefaultMember("Name")]
	public interface IFirm_2010 : IDatabase_2010
	{
		/// <summary>
		/// Only a getter is declared, so the dictionary cannot be replaced from here; changes must
		/// go through members of the returned object.
		/// </summary>
		[DispId(2000)]
		RensaTo.Dictionary Variables { [MethodImpl(MethodImplOptions.InternalCall), DispId(2000)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// Getter and setter share DispId 1001, as COM property accessors do, and the string
		/// crosses as a BSTR in both directions.
		/// </summary>
		[DispId(1001)]
		string Server { [MethodImpl(MethodImplOptions.InternalCall), DispId(1001)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1001)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

		/// <summary>
		/// Marshaled as a plain 32-bit int with no boolean conversion, so callers supply whatever
		/// numeric value the native side expects.
		/// </summary>
		[DispId(1002)]
		int Trusted_Connection { [MethodImpl(MethodImplOptions.InternalCall), DispId(1002)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1002)] [param: In] set; }

		[DispId(1003)]
		string Database { [MethodImpl(MethodImplOptions.InternalCall), DispId(1003)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1003)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1004)]
		void Create();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1005)]
		void Remove();

		/// <summary>
		/// bVerify is an int rather than a bool, and the file name and comment are both converted
		/// to BSTRs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1006)]
		void Backup([MarshalAs(UnmanagedType.BStr)] string sFileName, int bVerify, [MarshalAs(UnmanagedType.BStr)] string sComment);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1007)]
		void Restore([MarshalAs(UnmanagedType.BStr)] string sFileName, int bReplace);

		[DispId(1008)]
		ADODB.Connection Connection { [MethodImpl(MethodImplOptions.InternalCall), DispId(1008)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(1009)]
		string User { [MethodImpl(MethodImplOptions.InternalCall), DispId(1009)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1009)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(1010)]
		string Password { [MethodImpl(MethodImplOptions.InternalCall), DispId(1010)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1010)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1011)]
		void RenameDatabase([In, MarshalAs(UnmanagedType.BStr)] string sNewName);

		/// <summary>
		/// ComAliasName records the enum's type library name. On the wire the value travels as the
		/// enum's underlying integer.
		/// </summary>
		[DispId(1012)]
		[ComAliasName("MelnoRio.FirmStateEnum")]
		FirmStateEnum State { [MethodImpl(MethodImplOptions.InternalCall), DispId(1012)] [return: ComAliasName("MelnoRio.FirmStateEnum")] get; }

		[DispId(1013)]
		double Version { [MethodImpl(MethodImplOptions.InternalCall), DispId(1013)] get; }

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
		void ExecuteFromFile([MarshalAs(UnmanagedType.BStr)] string sFileName);

		/// <summary>
		/// The ADO connection is supplied by the caller rather than read from the Connection
		/// property, so the call runs against whichever connection is passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1018)]
		void ChangeSAPassword([In, MarshalAs(UnmanagedType.BStr)] string sOldPass, [In, MarshalAs(UnmanagedType.BStr)] string sNewPass, [In, MarshalAs(UnmanagedType.Interface)] ADODB.Connection pCN);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1019)]
		void UpdateNameServers([In, MarshalAs(UnmanagedType.BStr)] string sConfigServer, [In, MarshalAs(UnmanagedType.BStr)] string sFirmServer, [In, MarshalAs(UnmanagedType.Interface)] ADODB.Connection pCN);

		/// <summary>
		/// A failing HRESULT from the native side is turned into a managed exception, because
		/// PreserveSig is not set on this or any other member here.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ADODB.Recordset GetCacheRecordset([In, MarshalAs(UnmanagedType.BStr)] string sSQL, [In, MarshalAs(UnmanagedType.Interface)] ADODB.Connection pCN);

		/// <summary>
		/// The default value is stored in metadata and inserted at the call site, so managed
		/// callers may omit the argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		void FlushCacheRecordset([In, MarshalAs(UnmanagedType.BStr)] string sSQL = "");

		/// <summary>
		/// DispId 0 is the standard default-value id, which matches the DefaultMember attribute on
		/// the interface. Late-bound callers that read the object itself therefore get Name.
		/// </summary>
		[DispId(0)]
		string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(8)]
		int Active { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In] set; }

		[DispId(9)]
		string Comment { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(10)]
		int ID { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] get; }

		[DispId(11)]
		string LastBackupName { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2502)]
		void UpdateDatabase();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2503)]
		void DisconnectDatabase([In, MarshalAs(UnmanagedType.BStr)] string sDatabaseName, [In, MarshalAs(UnmanagedType.BStr)] string sConfigBaseServer, [In, MarshalAs(UnmanagedType.BStr)] string sConfigBaseName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2504)]
		void VerifySystemCALREBEX();

		[DispId(2505)]
		string OrgDostep { [MethodImpl(MethodImplOptions.InternalCall), DispId(2505)] [return: MarshalAs(UnmanagedType.BStr)] get; }
	}

	/// <summary>
	/// IUnknown-based, so calls bind only through the vtable and the DispId serves only as type
	/// library metadata. Casting a wrapper to this interface performs QueryInterface for its GUID
	/// and throws InvalidCastException if the native object lacks it.
	/// </summary>
	[ComImport]
	[Guid("60BE2763-350E-462C-BF6C-A3C2CD3E0DCB")]
	[TypeLibType(TypeLibTypeFlags.FDual)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IIdentity
	{
		[DispId(10)]
		int ID { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] get; }
	}

	/// <summary>
	/// Same IUnknown-only binding as IIdentity: the single method is reached through its vtable
	/// slot, not by DispId.
	/// </summary>
	[ComImport]
	[Guid("439D2FDA-9C13-469F-9130-3314EE8056A1")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FDual)]
	public interface IInitializeClone
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		void InitializeClone([In, MarshalAs(UnmanagedType.Interface)] ADODB.Recordset _rs);
	}

	/// <summary>
	/// Flagged for OLE Automation but declares no DispIds, so only vtable binding is available.
	/// </summary>
	[ComImport]
	[Guid("BAEEB477-F54E-4774-89DA-7F480D84CE4A")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IInitializeLogin
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void InitializeLogin([In, MarshalAs(UnmanagedType.Interface)] ILogin pLogin);
	}

	[ComImport]
	[Guid("A025EA0A-02A5-4820-A575-A0B0C86242CD")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FDual)]
	public interface IInitializeParent
	{
		/// <summary>
		/// The parent is passed as an IDispatch pointer, so the argument must expose IDispatch. A
		/// managed object passed here is wrapped in a COM callable wrapper.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		void InitializeParent([In, MarshalAs(UnmanagedType.IDispatch)] object _rParent);
	}

	[ComImport]
	[Guid("888457DA-A298-4658-BF46-F08CA7086C0D")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FDual)]
	public interface IInitializeRS
	{
		/// <summary>
		/// The recordset and collection go as interface pointers, the prefix as a BSTR, and
		/// InitializeType as its integer value, all in a single call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void InitializeRS([In, MarshalAs(UnmanagedType.Interface)] ADODB.Recordset pRS, [In] InitializeType _iReason, [In, MarshalAs(UnmanagedType.BStr)] string _sPrefix, [In, MarshalAs(UnmanagedType.Interface)] ICollection _pCollection);
	}

	[ComImport]
	[Guid("FB2FD88A-D36D-4345-92F8-4A1EEB084B11")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IInitializeSession
	{
		/// <summary>
		/// Returns the enum directly; the native HRESULT is checked and thrown on failure before
		/// the value is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		SessionType InitializeSession([In, MarshalAs(UnmanagedType.Interface)] ISession pSession);
	}

	[ComImport]
	[Guid("AB043508-588D-4BCB-86CA-02B3EA98BE42")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IItemClass
	{
		/// <summary>
		/// Read-only string property; only a getter is declared.
		/// </summary>
		[DispId(1610678272)]
		string ItemClass { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
	}

	/// <summary>
	/// Every member repeats a base member with new because COM interop builds a derived interface's
	/// vtable only from the members it declares itself. Without these redeclarations the slots
	/// would not line up with the native collection.
	/// </summary>
	[ComImport]
	[Guid("BF65E084-3CC0-465F-BB59-77AEF1AC2B6B")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ILinkCollection : IAdoCollection
	{
		/// <summary>
		/// DispId -4 marks the standard new-enum member. The custom marshaler wraps the native
		/// IEnumVARIANT as an IEnumerator, which lets foreach iterate the collection. FRestricted
		/// hides the member from scripting browsers.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// vClone is an optional VARIANT that arrives as a missing value when omitted. The new item
		/// returns as IDispatch, so callers cast it to the interface they need.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		new object AddNew([In, Optional, MarshalAs(UnmanagedType.Struct)] object vClone);

		/// <summary>
		/// vWhere crosses as a VARIANT, so any value the native side accepts as a selector can be
		/// passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		new void Delete([In, MarshalAs(UnmanagedType.Struct)] object vWhere);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		new void Resync([In, Optional, MarshalAs(UnmanagedType.Struct)] object vWhere);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(55)]
		new void RemoveObjectsFromSession();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(56)]
		new void RemoveObjectFromSession([In, MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ICollection0000);

		/// <summary>
		/// SpecialName with the get_ prefix exposes a parameterized property accessor as a method,
		/// since C# cannot declare a named property that takes an argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Struct)]
		new object get_Bookmark([In, MarshalAs(UnmanagedType.Struct)] object vObject);

		/// <summary>
		/// Takes the same VARIANT argument as Delete but dispatches to a separate native entry
		/// under its own DispId.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(51)]
		new void DeleteSoft([In, MarshalAs(UnmanagedType.Struct)] object vWhere);

		/// <summary>
		/// Takes no arguments and returns nothing; any failure surfaces as an exception from the
		/// HRESULT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(52)]
		new void Reload();
	}
}
