/*
 * CenyGM returns the Nexo.DajCeny price list; WszystkieCenyNaDokument adds two collector price
 * entries to it.
 */
using SyteTor;
using System.Data;

namespace SyteTor {
    class nxCeny : ceny {
        public override DataTable CenyGM(insert nic, bool doSzablonu) {
            return new SyteTor.Nexo().DajCeny();
        }
        public override DataTable WszystkieCenyNaDokument(insert nic, string podmiot) {
            DataTable t = CenyGM(null, false);
            // Each row is an id followed by a label, so the table needs those two leading columns.
            t.Rows.Add(new object[] { 2, "Z kolektora (netto)" });
            t.Rows.Add(new object[] { 3, "Z kolektora (brutto)" });
            t.DefaultView.Sort = "pid desc";

            return t;
        }
    }
}
