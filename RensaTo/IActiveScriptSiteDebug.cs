/*
 * Declares the Active Scripting debug site interface as a plain IUnknown vtable, so methods are
 * called by slot and their order must not change.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RensaTo
{

	[ComImport]
	[Guid("51973C11-CB0C-11D0-B5C9-00A0244A0E7A")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IActiveScriptSiteDebug
	{
		/// <summary>
		/// Out results are untyped IUnknown objects, and callers cast them to the debug interfaces
		/// they need.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetDocumentContextFromPosition([In] uint dwSourceContext, [In] uint uCharacterOffset, [In] uint uNumChars, [MarshalAs(UnmanagedType.IUnknown)] out object ppsc);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetApplication([MarshalAs(UnmanagedType.IUnknown)] out object ppda);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetRootApplicationNode([MarshalAs(UnmanagedType.IUnknown)] out object ppdanRoot);

		/// <summary>
		/// The two out ints are BOOL flags set by the implementer, where nonzero means yes.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnScriptErrorDebug([In, MarshalAs(UnmanagedType.IUnknown)] object pErrorDebug, out int pfEnterDebugger, out int pfCallOnScriptErrorWhenContinuing);
	}
}
