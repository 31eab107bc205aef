/*
 * Lists Subiekt price levels for the price tables kept by parametryOpcje. The names come from one
 * row of tw_Parametr. When the parameterless constructor left mssql null, they are read over the
 * insert object's ADODB connection; otherwise they are read through mssql.SQLCmd for the given
 * podmiot. CenyGM builds the id/name table, and WszystkieCenyNaDokument extends it with computed
 * price sources.
 */
using ADODB;
using InsERT;
using System;
using System.Data;
using System.Data.OleDb;

namespace SyteTor
{
    public class suCeny : ceny
    {
        private mssql mssql;
        private string podmiot;

        public suCeny()
        {

        }

        /// <summary>
        /// With this constructor, the names are read through mssql for podmiot instead of over the
        /// insert connection.
        /// </summary>
        public suCeny(mssql mssql, string podmiot)
        {
            this.mssql = mssql;
            this.podmiot = podmiot;
        }

        public override DataTable CenyGM(insert SubGT, bool doSzablonu)
        {
            DataTable ret = new DataTable();
            ret.Columns.Add("pid", Type.GetType("System.Int32"));
            ret.Columns.Add("string", Type.GetType("System.String"));

            string query_string;

            query_string = "SELECT twp_NazwaCeny1, twp_NazwaCeny2, twp_NazwaCeny3, twp_NazwaCeny4, twp_NazwaCeny5, twp_NazwaCeny6";
            query_string += ",twp_NazwaCeny7, twp_NazwaCeny8, twp_NazwaCeny9, twp_NazwaCeny10 FROM tw_Parametr";

            DataTable nazwyCen;

            if (mssql == null)
            {
                RecordsetClass rs = new RecordsetClass();

                // The recordset is copied into a DataTable by OleDbDataAdapter.Fill and then
                // closed.
                rs.Open(query_string, SubGT.Polaczenie, CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockUnspecified, 0);

                OleDbDataAdapter da = new OleDbDataAdapter();
                nazwyCen = new DataTable();
                da.Fill(nazwyCen, rs);
                rs.Close();
            }
            else
            {
                nazwyCen = mssql.SQLCmd(podmiot, query_string);
            }


            ret.NewRow();
            // The template list starts with a blank entry at pid -1; pid 0 "Kartotekowa" is
            // present in both variants.
            if (doSzablonu) ret.Rows.Add(-1, "");
            ret.Rows.Add(0, "Kartotekowa");
            int pid = 1;
            // pids 1 to 8 read the first eight name columns of the first row, so tw_Parametr must
            // return at least one row. Empty names are skipped, leaving their pid absent from the
            // table.
            while (pid < 9)
            {
                string nazwa = nazwyCen.Rows[0][pid - 1].ToString();
                if (nazwa == "")
                {
                }
                else
                {
                    DataRow wiersz = ret.NewRow();
                    wiersz["pid"] = pid;
                    // For example, a twp_NazwaCeny2 of "Hurtowa" gives pid 2 "Hurtowa - brutto"
                    // for templates and plain "Hurtowa" otherwise.
                    wiersz["string"] = nazwa + (doSzablonu ? " - brutto" : "");
                    ret.Rows.Add(wiersz);
                }
                ++pid;
            }

            // wersja netto
            if (doSzablonu)
                for (int i = 1; i < 9; ++i)
                {
                    string nazwa = nazwyCen.Rows[0][i - 1].ToString();
                    if (nazwa == "")
                    {
                    }
                    else
                    {
                        DataRow wiersz = ret.NewRow();
                        // Netto variants get pid plus 10, so the same name also gives pid 12
                        // "Hurtowa-netto".
                        wiersz["pid"] = i + 10;
                        wiersz["string"] = nazwa + "-netto";
                        ret.Rows.Add(wiersz);
                    }
                }

            return ret;

        }

        public override DataTable WszystkieCenyNaDokument(insert SubGT, string nic)
        {

            // The non-template list is used, so there is no blank -1 row and no netto rows; -1
            // here means the last-delivery price instead.
            DataTable ret = CenyGM(SubGT, false);
            ret.Rows.Add(-1, "Cena z ostatniej dostawy");
            ret.Rows.Add(-2, "Średnia ważona cena z istniejących dostaw");
            ret.Rows.Add(-3, "Średnia arytmetyczna cena z istniejących dostaw");
            ret.Rows.Add(-4, "Cena z najstarszej, istniejącej dostawy");
            ret.Rows.Add(-5, "Cena z najmłodszej, istniejącej dostawy");
            ret.Rows.Add(-6, "Minimalna cena z istniejących dostaw");
            ret.Rows.Add(-7, "Maksymalna cena z istniejących dostaw");
            ret.Rows.Add(-8, "Minimalna cena dostawy");
            ret.Rows.Add(-9, "Maksymalna cena dostawy");
            ret.Rows.Add(-10, "Ostatnia cena sprzedaży");
            ret.Rows.Add(-11, "Ostatnia cena sprzedaży kontrahenta");
            ret.Rows.Add(-12, "Ostatnia cena zakupu");
            ret.Rows.Add(-13, "Ostatnia cena zakupu kontrahenta");
            ret.Rows.Add(-14, "Ostatnia cena przychodu");
            ret.Rows.Add(20, "Cena domyślna");
            ret.Rows.Add(21, "Cena z kolektora");

            // The sort affects only DefaultView; ret.Rows keeps insertion order, and that is the
            // order a loop over Rows sees.
            ret.DefaultView.Sort = "pid desc";

            return ret;
        }
    }
}
