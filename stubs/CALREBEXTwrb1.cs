// Plain stand-in for the ERP's (Optima) COM library CALREBEXTwrb1 (products, attachments) and the
// interop namespace ICDNTwrb1, which these machines lack. Only the members that SyteTor
// calls. They come from an Optima session, whose start (optimaStatic.Login) fails here saying
// that the ERP is not installed on this machine.
using System.Collections;

namespace CALREBEXTwrb1
{
    public interface Towary
    {
        object this[object vWhere] { get; }
        object AddNew(object vWhere);
    }

    public interface ITowar
    {
        int ID { get; }
        string Kod { get; set; }
        string Nazwa { get; set; }
        string EAN { get; set; }
        string JM { get; set; }
        Zalaczniki Zalaczniki { get; }
    }

    public interface Zalaczniki : IEnumerable
    {
        object AddNew(object vWhere);
    }

    public interface DaneBinarne
    {
        object this[object vWhere] { get; }
        object AddNew(object vWhere);
    }

    public class DanaBinarnaClass
    {
        public int ID { get; set; }
        public string Nazwa { get; set; }
        public string NazwaPliku { get; set; }
        public int Rozmiar { get; set; }
        public ADODB.Recordset Recordset { get; set; }
    }

    public class DaneBinarneLinkClass
    {
        public int DABID { get; set; }
        public string NazwaPliku { get; set; }
        public int Typ { get; set; }
        public int WBazie { get; set; }
        public int FileMode { get; set; }
    }
}

namespace ICDNTwrb1
{
    internal static class Znacznik { }
}
