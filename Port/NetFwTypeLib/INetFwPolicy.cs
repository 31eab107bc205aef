using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace NetFwTypeLib
{
    /// <summary>
    /// Matched by GUID; CurrentProfile returns whichever profile is active now.
    /// </summary>
    [ComImport, Guid("D46D2478-9AC9-4008-9DC7-5563CE5536CC"), TypeIdentifier]
    public interface INetFwPolicy
    {
        [DispId(1)]
        INetFwProfile CurrentProfile { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)][return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
