// Plain stand-in for the ERP's interop namespace ICDNHlmn, which these machines lack: the
// SyteTor files only import it and call nothing from it.
namespace ICDNHlmn
{
    internal static class Znacznik { }
}
