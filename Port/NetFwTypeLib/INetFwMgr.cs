using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace NetFwTypeLib
{
    /// <summary>
    /// Root of the firewall object model; LocalPolicy leads to the active profile.
    /// </summary>
    [ComImport, Guid("F7898AF5-CAC4-4632-A2EC-DA06E5111AF2"), TypeIdentifier]
    public interface INetFwMgr
    {
        [DispId(1)]
        INetFwPolicy LocalPolicy { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)][return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
