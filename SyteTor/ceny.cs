/*
 * Base for price lookups. Both virtual methods return null unless a derived class overrides them.
 */
using InsERT.Mox.Core;

namespace SyteTor
{
    public class ceny
    {
        public virtual System.Data.DataTable CenyGM(insert SubGT, bool doSzablonu)
        {
            return null;
        }
        public virtual System.Data.DataTable WszystkieCenyNaDokument(insert SubGT, string podmiot)
        {
            return null;
        }
    }
}
