/*
 * Supplies price lists as two-column tables of id (pid) and name (string) for the base ceny type.
 * One list comes from an Optima session's price configuration, the other from a SQL query plus two
 * extra entries.
 */
using System.Data;

namespace SyteTor
{
    public class opCeny : ceny
    {

        /// <summary>
        /// Lists only price definitions whose Nieaktywna field is 0; any failure, including
        /// creating the COM object, returns null instead of a table.
        /// </summary>
        public override DataTable CenyGM(insert nic, bool doSzablonu)
        {
            try
            {
				DataTable dtCeny = new DataTable();
				dtCeny.Columns.Add("pid", typeof(int));
				dtCeny.Columns.Add("string", typeof(string));

				CALREBEXHeal2.CfgCeny ceny = (CALREBEXHeal2.CfgCeny)optimaStatic.Sesja.CreateObject("CALREBEX.CfgCeny", null);


                foreach (CALREBEXHeal2.CfgCena c in ceny)
                    if (c.Nieaktywna == 0)
                        dtCeny.Rows.Add(c.ID, c.Nazwa);


                return dtCeny;
            }
            catch { return null; }
        }

        public override DataTable WszystkieCenyNaDokument(insert SubGT, string podmiot)
        {
            DataTable dtCeny = new DataTable();
            dtCeny.Columns.Add("pid", typeof(int));
            dtCeny.Columns.Add("string", typeof(string));

            DataTable dt = (new sql.Ceny()).Fill(podmiot);

            foreach (DataRow r in dt.Rows)
                dtCeny.Rows.Add(r["id"], r["nazwa"]);

            // The two fixed entries with negative ids are added after the database rows, so they
            // always come last.
            dtCeny.Rows.Add(-20, "domyślna");
            dtCeny.Rows.Add(-21, "z kolektora");

            return dtCeny;
        }
    }
}
