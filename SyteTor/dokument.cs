/*
 * Turns SQL query results into document records. WypelnijDokumenty runs the query through DajSql,
 * which opens a read-only static ADODB recordset on the session connection and copies it into a
 * DataTable. Each row becomes an orders.Dokument with dates formatted as yyyy-MM-dd. When custom
 * flags are on, up to three custom fields named by the loaded template are added. A failed query
 * is logged and yields an empty list.
 */
using InsERT.Mox.Core;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace SyteTor
{
    public class dokument
    {
        /// <summary>
        /// Tworzy z wyników zapytania SQL liste dokumentów
        /// </summary>
        public List<orders.Dokument> WypelnijDokumenty(string sql, orders.TypyZmiennych[] typyPolWlasnych)
        {
            // A null table means the query failed and was already logged, so the caller gets an
            // empty list.
            DataTable dt = DajSql(sql);
            var dokumenty = new List<orders.Dokument>();
            if (dt == null) return dokumenty;
            foreach (DataRow dr in dt.Rows)
            {
                string termin = "";
                // A DBNull or unparsable termin throws here and is swallowed, so data_zamowienia
                // stays empty; a valid value keeps only its date part.
                try
                {
                    termin = Convert.ToDateTime(dr["termin"]).ToString("yyyy-MM-dd");
                }
                catch
                {

                }

                // These columns have no such guard: a DBNull in data or in an id column throws and
                // ends the whole call.
                orders.Dokument dok = new orders.Dokument
                {
                    data = Convert.ToDateTime(dr["data"]).ToString("yyyy-MM-dd"),
                    id = Convert.ToInt32(dr["id"]),
                    id_kontrahenta = Convert.ToInt32(dr["id_kontrahenta"]),
                    id_magazynu = Convert.ToInt32(dr["id_magazynu"]),
                    id_typ = Convert.ToInt32(dr["id_typ"]),
                    nr = dr["nr"].ToString(),
                    id_magazynu_do = Convert.ToInt32(dr["id_magazynu_do"]),
                    uwagi = dr["uwagi"].ToString(),
                    nr_oryginalny = dr["nr_oryginalny"].ToString(),
                    data_zamowienia = termin,
                    pola_wlasne = new List<orders.PolaWlasneDokumentu>()
                };


                // typyPolWlasnych needs at least three entries. Entry i pairs template field
                // pole(i+1) with column pole(i+1), and a field is added only when the template
                // names it and its type is not none.
                if (Options.Settings.FlagiWlasne && typyPolWlasnych != null)
                {
                    if (!string.IsNullOrEmpty(szablony.TemplateValues.pole1) && typyPolWlasnych[0] != orders.TypyZmiennych.none) dok.pola_wlasne.Add(new orders.PolaWlasneDokumentu { nazwa = szablony.TemplateValues.pole1, wartosc = dr["pole1"].ToString(), typ = typyPolWlasnych[0] });
                    if (!string.IsNullOrEmpty(szablony.TemplateValues.pole2) && typyPolWlasnych[1] != orders.TypyZmiennych.none) dok.pola_wlasne.Add(new orders.PolaWlasneDokumentu { nazwa = szablony.TemplateValues.pole2, wartosc = dr["pole2"].ToString(), typ = typyPolWlasnych[1] });
                    if (!string.IsNullOrEmpty(szablony.TemplateValues.pole3) && typyPolWlasnych[2] != orders.TypyZmiennych.none) dok.pola_wlasne.Add(new orders.PolaWlasneDokumentu { nazwa = szablony.TemplateValues.pole3, wartosc = dr["pole3"].ToString(), typ = typyPolWlasnych[2] });
                }

                dokumenty.Add(dok);
            }
            return dokumenty;
        }

        /// <summary>
        /// Zwraca wyniki zapytania SQL
        /// </summary>
        public DataTable DajSql(string sql)
        {
            ADODB.Recordset rs = new ADODB.Recordset();
            try
            {
                // The static, read-only cursor yields the complete result set for the adapter to
                // copy.
                rs.Open(sql, optimaStatic.Sesja.Connection, ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockReadOnly, (int)ADODB.CommandTypeEnum.adCmdText);

                OleDbDataAdapter adapter = new OleDbDataAdapter();
                DataTable dt = new DataTable();
                // This Fill overload accepts an ADODB recordset object and copies its rows into
                // dt.
                adapter.Fill(dt, rs);
                rs.Close();
                return dt;
            }
            catch (Exception ex)
            {
                LogStart.WriteLogGT("", $"Bład zapytania SQL: {sql}", ex.Message);
                // The recordset is closed on the error path too; Close throws when Open failed.
                try { rs.Close(); } catch { }
                // A null return is how WypelnijDokumenty recognises a failed query.
                return null;
            }
        }
    }
}
