using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RensaTo
{
	/// <summary>
	/// The OLE interfaces that the coclasses list; .NET 4.8 does not declare them. The files give
	/// no GUIDs for them: each uses the IID of the OLE interface of that name.
	/// </summary>
	[ComImport]
	[Guid("B196B283-BAB4-101A-B69C-00AA00341D07")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IProvideClassInfo
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);
	}

	[ComImport]
	[Guid("A6BC3AC0-DBAA-11CE-9DE3-00AA004BB851")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IProvideClassInfo2 : IProvideClassInfo
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		new void GetClassInfo([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.TypeToTypeInfoMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out Type ppTI);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetGUID([In] uint dwGuidKind, out Guid pGUID);
	}

	[ComImport]
	[Guid("DF0B3D60-548F-101B-8E65-08002B2BD119")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ISupportErrorInfo
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void InterfaceSupportsErrorInfo([In] ref Guid riid);
	}

	/// <summary>
	/// Only ITypeLib.GetTypeComp hands it out; nothing calls its members.
	/// </summary>
	[ComImport]
	[Guid("00020403-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ITypeComp
	{
	}

	/// <summary>
	/// The kind that ITypeLib.GetTypeInfoType returns; no value is named by the files.
	/// </summary>
	public enum tagTYPEKIND
	{
	}
}
