using System.Runtime.InteropServices;
namespace NetFwTypeLib
{
    [TypeIdentifier("58fbcf7c-e7a9-467c-80b3-fc65e8fcca08", "NetFwTypeLib.NET_FW_IP_VERSION_")]
    public enum NET_FW_IP_VERSION_
    {
        /// <summary>
        /// Implicit values 0 to 3 follow declaration order, so the order must not change.
        /// </summary>
        NET_FW_IP_VERSION_V4,
        NET_FW_IP_VERSION_V6,
        NET_FW_IP_VERSION_ANY,
        NET_FW_IP_VERSION_MAX
    }
}
