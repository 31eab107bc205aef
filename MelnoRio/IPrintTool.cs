/*
 * Declares a dual COM interface with two calls. AddCode passes a BSTR of code, and Execute takes
 * szProgId, a VARIANT vWhere and szCmd, then returns a VARIANT.
 */
namespace MelnoRio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("98D8A669-9D9A-4582-86D2-2148F075AA78")]
    public interface IPrintTool
    {
        [DispId(0x2711), MethodImpl(MethodImplOptions.InternalCall)]
        void AddCode([In, MarshalAs(UnmanagedType.BStr)] string szCode);
        /// <summary>
        /// Marshalling as Struct means the object parameter and the result cross as VARIANTs.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x2712), MethodImpl(MethodImplOptions.InternalCall)]
        object Execute([In, MarshalAs(UnmanagedType.BStr)] string szProgId, [In, MarshalAs(UnmanagedType.Struct)] object vWhere, [In, MarshalAs(UnmanagedType.BStr)] string szCmd);
    }
}
