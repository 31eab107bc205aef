using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RensaTo
{
	/// <summary>
	/// The default interfaces of TraceClass and RecordsetStateClass (ICDNLib.cs).
	/// </summary>
	[ComImport]
	[Guid("00000000-0000-0000-0000-00000000AA04")] // made up: the files give no GUID
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ITrace
	{
		/// <summary>
		/// Late-bound calls go by these DispIds, so each member must keep its number even where the
		/// numbering skips.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Open([In, MarshalAs(UnmanagedType.BStr)] string sFName);
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OpenFromKonfig([In, MarshalAs(UnmanagedType.BStr)] string sKeyName, [In, MarshalAs(UnmanagedType.BStr)] string sFName);
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Write([In, MarshalAs(UnmanagedType.BStr)] string sLine);
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Clear();
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Save();
	}

	[ComImport]
	[Guid("00000000-0000-0000-0000-00000000AA05")] // made up: the files give no GUID
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IRecordsetState
	{
		/// <summary>
		/// Both take the recordset as an interface pointer, so the component works on the caller's
		/// own recordset object.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Store([In, MarshalAs(UnmanagedType.Interface)] ADODB.Recordset rs);
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Restore([In, MarshalAs(UnmanagedType.Interface)] ADODB.Recordset rs);
	}
}
