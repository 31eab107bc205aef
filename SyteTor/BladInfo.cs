/*
 * Holds one validation message, its text and its severity, both set by the constructor and
 * read-only afterwards.
 */
using InsERT.Mox.Validation;
namespace SyteTor
{
    class BladInfo
    {
        public string Tresc { get; private set; }
        public DataErrorSeverity Waznosc { get; private set; }

        public BladInfo(string tresc, DataErrorSeverity waznosc)
        {
            this.Tresc = tresc;
            this.Waznosc = waznosc;
        }
    }
}
