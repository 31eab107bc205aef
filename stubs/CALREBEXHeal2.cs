// Plain stand-in for the ERP's (Optima) COM library CALREBEXHeal2 (price definitions) and the
// interop namespace ICDNHeal2, which these machines lack. Only the members that SyteTor
// calls. They come from an Optima session, whose start (optimaStatic.Login) fails here saying
// that the ERP is not installed on this machine.
using System.Collections;

namespace CALREBEXHeal2
{
    public interface CfgCeny : IEnumerable
    {
    }

    public interface CfgCena
    {
        int ID { get; }
        string Nazwa { get; }
        int Nieaktywna { get; }
    }
}

namespace ICDNHeal2
{
    internal static class Znacznik { }
}
