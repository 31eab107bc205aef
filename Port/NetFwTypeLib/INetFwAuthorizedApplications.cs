using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace NetFwTypeLib
{
    /// <summary>
    /// Matched to the type library by GUID; only Add is declared, with the library's DispId.
    /// </summary>
    [ComImport, Guid("644EFD52-CCF9-486C-97A2-39F352570B30"), TypeIdentifier]
    public interface INetFwAuthorizedApplications : System.Collections.IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] INetFwAuthorizedApplication app);
    }
}
