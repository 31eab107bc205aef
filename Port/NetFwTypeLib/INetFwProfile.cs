using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace NetFwTypeLib
{
    /// <summary>
    /// Only the enabled flag and the two rule collections are declared; GUID and DispIds must match
    /// the type library.
    /// </summary>
    [ComImport, Guid("174A0DDA-E9F9-449D-993B-21AB667CA456"), TypeIdentifier]
    public interface INetFwProfile
    {
        [DispId(2)]
        bool FirewallEnabled { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)][param: In] set; }

        [DispId(8)]
        INetFwOpenPorts GloballyOpenPorts { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)][return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(10)]
        INetFwAuthorizedApplications AuthorizedApplications { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)][return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
