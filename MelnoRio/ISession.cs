/*
 * Declares the managed views of COM interfaces for a business session and its collections, plus
 * one enumeration. None of these types holds code, so every call goes through the runtime's COM
 * wrapper to the native object. A session creates objects by class ID, saves or resyncs them, and
 * maps objects to paths and references, while collections enumerate, add, delete and reload their
 * items. Member order, DispIds and marshaling attributes together form the contract with the
 * native side.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ADODB;
using RensaTo;
namespace MelnoRio
{
	/// <summary>
	/// Early-bound calls on this dual interface go through vtable slots in the order the members
	/// are declared here, so reordering or inserting a member sends calls to the wrong native
	/// method. Late-bound callers use the DispIds instead.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("DA20AF46-580C-444D-ABE9-7B16582CB86B")]
	public interface IServerCollection : IAdoCollection
	{
		/// <summary>
		/// DispId -4 is the standard COM enumerator ID, and the custom marshaler wraps the native
		/// IEnumVARIANT as a .NET IEnumerator. FRestricted keeps macro languages from calling it
		/// directly.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		System.Collections.IEnumerator GetEnumerator();

		[DispId(2)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object AddNew([In][Optional][MarshalAs(UnmanagedType.Struct)] object vClone);

		[DispId(3)]
		void Delete([In][MarshalAs(UnmanagedType.Struct)] object vWhere);

		[DispId(4)]
		void Resync([In][Optional][MarshalAs(UnmanagedType.Struct)] object vWhere);

		[DispId(55)]
		void RemoveObjectsFromSession();

		[DispId(56)]
		void RemoveObjectFromSession([In][MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ICollection0000);

		/// <summary>
		/// SpecialName with the get_ prefix exposes the parameterized COM property Bookmark as a
		/// plain method, because C# cannot declare a named property that takes an argument.
		/// </summary>
		[SpecialName]
		[DispId(11)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_Bookmark([In][MarshalAs(UnmanagedType.Struct)] object vObject);

		[DispId(51)]
		void DeleteSoft([In][MarshalAs(UnmanagedType.Struct)] object vWhere);

		[DispId(52)]
		void Reload();
	}

	// Metody Session

	/// <summary>Interfejs sesji biznesowej.</summary>
	[Guid("039A61C4-AB6D-4586-BCCF-6B69C57C03EF"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
	public interface ISession
	{
		[DispId(2)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object CreateObject([In][MarshalAs(UnmanagedType.BStr)] string sCLSID, [In][MarshalAs(UnmanagedType.Struct)][Optional] object vWhere);

		[DispId(3)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object CreateObjectEx([In][MarshalAs(UnmanagedType.BStr)] string sCLSID, [In][MarshalAs(UnmanagedType.BStr)][Optional] string sPath, [In][MarshalAs(UnmanagedType.BStr)][Optional] string sClone);

		[DispId(4)]
		void Save();

		[DispId(5)]
		void Resync();

		[DispId(8)]
		int Changed { get; [param: In] set; }

		/// <summary>
		/// IndexerName keeps the COM name Path, so C# reads this as session[obj] while late-bound
		/// clients call Path through DispId 9. The key is passed as IDispatch and the value as a
		/// BSTR.
		/// </summary>
		[IndexerName("Path")]
		[DispId(9)]
		string this[[In][MarshalAs(UnmanagedType.IDispatch)] object pObject] { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(23)]
		ISession Session { [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(24)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IReference NewRef([In][MarshalAs(UnmanagedType.IDispatch)] object pObject);

		[DispId(25)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object CreateObjectRO([In][MarshalAs(UnmanagedType.BStr)] string sCLSID, [In] int iROSaveMode, [In][Optional][MarshalAs(UnmanagedType.Struct)] object vWhere);

		[DispId(1650)]
		void RemoveObject([In][MarshalAs(UnmanagedType.IDispatch)] object pObject);
	}

	/// <summary>
	/// This interface is declared IUnknown-only, unlike the dual ones, so .NET calls it strictly by
	/// vtable position and the DispId plays no part in those calls. State is read and written as
	/// IDispatch.
	/// </summary>
	[Guid("190260C1-8862-40FE-979B-8BCC9028567C"), TypeLibType(TypeLibTypeFlags.FDual), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
	public interface IStateable
	{
		[DispId(8)]
		object State { [return: MarshalAs(UnmanagedType.IDispatch)] get; [param: In][param: MarshalAs(UnmanagedType.IDispatch)] set; }
	}

	[Guid("AD846033-E922-49F6-A077-12DB44CA22EE"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
	public interface IStempel
	{
		[DispId(9)]
		void Verify();

		[DispId(1000)]
		void UpdateInfo();

		[DispId(1001)]
		void UstawOpeModID([In] int val);

		[DispId(1002)]
		void UstawOpeZalID([In] int val);

		[DispId(1003)]
		void SetParent([MarshalAs(UnmanagedType.IUnknown)] object newVal);

		[DispId(1004)]
		void RejestrOperacjiDodaj(int typOperacji, [MarshalAs(UnmanagedType.BStr)] string Opis);

		[DispId(1005)]
		void RejestrOperacjiOznaczDelete();

		[DispId(1006)]
		void RejestrOperacjiUstawTyp(int typOperacji);

		[DispId(1007)]
		void RejestrOperacjiUstawOpis([MarshalAs(UnmanagedType.BStr)] string Opis);

		[DispId(1008)]
		void RejestrOperacjiUstawNazwe([MarshalAs(UnmanagedType.BStr)] string Opis);
	}

	[Guid("41B903E8-55F6-490A-93EE-C5475B8C184B"), TypeLibType(TypeLibTypeFlags.FDual), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
	public interface ISessionable
	{
		[DispId(55)]
		void RemoveObjectsFromSession();
	}

	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("29EF7D8B-5A30-49BB-928F-2A5C3A2D99DA")]
	public interface ITransactionOpt
	{
		[DispId(1)]
		void SetAbort();

		[DispId(2)]
		void SetComplete();
	}

	[Guid("65A1AFAF-B872-4AF0-94BD-C3BAFAAFEBC5"), TypeLibType(TypeLibTypeFlags.FDual), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
	public interface IVerifiable
	{
		[DispId(9)]
		void Verify();
	}

	/// <summary>
	/// The values run 1, 2, 4: initClone gets 2 by following initNormal, and initChangeRS is set to
	/// 4 explicitly.
	/// </summary>
	public enum InitializeType
	{
		initNormal = 1,
		initClone,
		initChangeRS = 4
	}
}
