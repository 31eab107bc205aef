/*
 * Creatable COM coclass that also raises SelectField from its _IDisplayEvents source interface,
 * while its class-info methods are forwarded to the COM object like the other externs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RensaTo
{
	/// <summary>
	/// The ComSourceInterfaces string is a null-separated list of source interface names, here
	/// holding only one.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("3AA50BDB-31E5-49C0-B953-0C3AB580F9AB")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("RensaTo._IDisplayEvents\0\0")]
	public class DisplayAdapterClass : _IDisplayEvents_Event, IProvideClassInfo, IProvideClassInfo2, DisplayAdapter
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);

		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IProvideClassInfo2.GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetGUID([In] uint dwGuidKind, out Guid pGUID);
		/// <summary>
		/// Subscribing goes through _IDisplayEvents_Event, and _IDisplayEvents_EventProvider shows
		/// that path: it advises one sink per handler.
		/// </summary>
		public virtual extern event _IDisplayEvents_SelectFieldEventHandler SelectField;
	}
}
