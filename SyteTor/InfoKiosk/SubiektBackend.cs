/*
 * Builds product-search SQL for the tw_ table layout, reads an entity's NIP, and copies the
 * entity's price names into the local price table. DajTowarySQL returns two statements sharing one
 * WHERE clause. One is a row query with names, codes, stock, main photo, twenty price columns and
 * up to four template fields. The other is a count query. Extra field columns and joins come from
 * szablony.TemplateValues, and the stock subquery comes from suTowary.
 */
using InsERT.Mox.ObjectModel;
using SyteTor.InfoKiosk;
using System.Data;
using System.Text.RegularExpressions;
using System;

namespace SyteTor.InfoKiosk
{
    class SubiektBackend : infoKiosk
    {
        /// <summary>
        /// Index 0 holds the data query and index 1 the count. The search type picks the WHERE
        /// clause: exact main barcode, a substring of name or symbol, or an exact code from the
        /// tw_KodKreskowy table. For the last case its join is added to both queries.
        /// </summary>
        public override string[] DajTowarySQL(string wzorzec, towary.PoCzymSzukac poCzym)
        {
            // Null becomes empty and single quotes are doubled so the pattern stays inside the
            // quoted literals: O'Neil becomes O''Neil.
            wzorzec = (wzorzec ?? "").Replace("'", "''");
            string[] zapytanieSQL = new string[2];
            string ceny = DajCeny();
            string pola =  "";
            string join =  "";
            string joinStan =  "";
            string joinKody =  "";
            string where =  "";
            DajPola(ref pola, ref join);

            if (poCzym == towary.PoCzymSzukac.poEAN)
            {
                where = string.Format("tw_PodstKodKresk = '{0}'", wzorzec);
            }
            if (poCzym == towary.PoCzymSzukac.poInnych)
            {
                where = string.Format("tw_Nazwa LIKE '%{0}%' OR tw_Symbol LIKE '%{1}%'", wzorzec, wzorzec);
            }
            if (poCzym == towary.PoCzymSzukac.poWielokodzie)
            {
                where = string.Format("kk_Kod = '{0}'", wzorzec);
                joinKody = "INNER JOIN tw_KodKreskowy ON tw_Id = kk_IdTowar ";
                join += joinKody;
            }
            // The count query carries only the barcode join, not the price, photo, stock or
            // template-field joins.
            zapytanieSQL[1] = string.Format("SELECT COUNT(tw_Id) FROM tw__Towar {0} WHERE {1} ", joinKody, where);

            // Stock and reservation come from suTowary's subquery matched on st_TowId. The LEFT
            // JOIN keeps products without a stock row, giving null stan.
            joinStan = $"LEFT JOIN ({new suTowary().SqlStany()}) S ON tw__Towar.tw_Id = S.st_TowId ";
            // The inner join with tw_Cena leaves out products that have no price row.
            zapytanieSQL[0] =
            string.Format("SELECT tw_Nazwa AS nazwa, tw_Symbol AS symbol, tw_PodstKodKresk AS ean, tw_JednMiary AS jm, S.stan, S.rezerwacja, zd_Zdjecie AS fotka, {0} {1} ", ceny, pola) +
            "FROM tw__Towar INNER JOIN tw_Cena ON tw_Id = tc_IdTowar LEFT JOIN tw_ZdjecieTw ON zd_IdTowar = tw_Id AND zd_Glowne = 1 " + 
            joinStan +
            join +
            string.Format("WHERE {0}", where);

            return zapytanieSQL;
        }

        /// <summary>
        /// Twenty fixed aliases: cena0 is net price 0, cena1 to cena9 are gross prices 1 to 9, and
        /// cena10 to cena19 are net prices 0 to 9.
        /// </summary>
        private string DajCeny()
        {
            string cena = "";
            cena += "tc_CenaNetto0 AS cena0, tc_CenaBrutto1 AS cena1, tc_CenaBrutto2 AS cena2, tc_CenaBrutto3 AS cena3, tc_CenaBrutto4 AS cena4, ";
            cena += "tc_CenaBrutto5 AS cena5, tc_CenaBrutto6 AS cena6, tc_CenaBrutto7 AS cena7, tc_CenaBrutto8 AS cena8, tc_CenaBrutto9 AS cena9, ";
            cena += "tc_CenaNetto0 AS cena10, tc_CenaNetto1 AS cena11, tc_CenaNetto2 AS cena12, tc_CenaNetto3 AS cena13, tc_CenaNetto4 AS cena14, ";
            cena += "tc_CenaNetto5 AS cena15, tc_CenaNetto6 AS cena16, tc_CenaNetto7 AS cena17, tc_CenaNetto8 AS cena18, tc_CenaNetto9 AS cena19 ";
            return cena;
        }

        /// <summary>
        /// Each of the four template slots with a non-negative id appends a column aliased p1 to p4
        /// plus its join. A negative id switches the slot off.
        /// </summary>
        private void DajPola(ref string pola, ref string join)
        {
            string joinPola;
            suTowary suTow = new suTowary();
            if (szablony.TemplateValues.id_pole1 >= 0)
            {
                pola += suTow.PoleDoatkowe(szablony.TemplateValues.id_pole1, out joinPola, "p1");
                join += joinPola;
            }
            if (szablony.TemplateValues.id_pole2 >= 0)
            {
                pola += suTow.PoleDoatkowe(szablony.TemplateValues.id_pole2, out joinPola, "p2");
                join += joinPola;
            }
            if (szablony.TemplateValues.id_pole3 >= 0)
            {
                pola += suTow.PoleDoatkowe(szablony.TemplateValues.id_pole3, out joinPola, "p3");
                join += joinPola;
            }
            if (szablony.TemplateValues.id_pole4 >= 0)
            {
                pola += suTow.PoleDoatkowe(szablony.TemplateValues.id_pole4, out joinPola, "p4");
                join += joinPola;
            }
        }

        /// <summary>
        /// Takes the first non-empty NIP in the entity's database and keeps only digits, so
        /// '123-456-78-90' gives '1234567890'. A failed open or an empty result returns a message
        /// instead, which Kiosk.Logowanie rejects because it is not ten digits.
        /// </summary>
        public override string DajNIP(string podmiot)
        {
            string sql = "SELECT adr_NIP FROM pd__Podmiot INNER JOIN adr__Ewid ON adr_IdObiektu = pd_Id AND adr_NIP <> ''";
            DataTable tabela = Database.SQLCmd(podmiot, sql);
            if (tabela == null)
            {
                return string.Format("Błąd otwarcia bazy SQL. Odczyt NIP. Serwer: {0}, podmiot: {1}", Options.Settings.serwerSQL, podmiot);
            }
            else if (tabela.Rows.Count == 0)
            {
                return string.Format("Błąd odczytu NIP z bazy SQL. Serwer: {0}, podmiot: {1}", Options.Settings.serwerSQL, podmiot);
            }
            return Regex.Replace(tabela.Rows[0]["adr_NIP"].ToString(), "[^0-9]", "");
        }

        /// <summary>
        /// Every row from suCeny.CenyGM supplies a name (column 'string') and an id (column 'pid'),
        /// saved for this entity. One sql.Ceny object is reused for all rows.
        /// </summary>
        public override void ZapiszCenyDoDB(string podmiot)
        {
            suCeny sCeny = new suCeny(Database, podmiot);
            DataTable tabela = sCeny.CenyGM(null, true);
            sql.Ceny cena = new sql.Ceny();
            foreach (DataRow row in tabela.AsEnumerable())
            {
                cena.nazwa = row.Field<string>("string");
                cena.id = row.Field<int>("pid");
                cena.podmiot = podmiot;
                cena.InsertOrUpdate(cena.id);
            }
        }

        /// <summary>
        /// Product id column handed out as the ordering field.
        /// </summary>
        public override string DajPoleDoOrderBy()
        {
            return "tw_Id";
        }
    }
}
