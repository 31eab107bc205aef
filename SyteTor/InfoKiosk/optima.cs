/*
 * Builds product-search SQL for the CALREBEX table layout. Like SubiektBackend, it returns a row
 * query and a count query with a shared WHERE clause. Here prices come from up to three TwrCeny
 * joins chosen by id_cena1 to id_cena3, and stock is computed inline from TwrIlosci rows up to
 * today. It also reads the NIP from Pieczatki, copies DefCeny into the local price table, and
 * takes the entity list from a SyteTor.optima object.
 */
using InsERT.Mox.ObjectModel;
using SyteTor.InfoKiosk;
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace SyteTor.InfoKiosk
{
    class optima : infoKiosk
    {
        /// <summary>
        /// Index 0 holds the data query and index 1 the count. The price joins are inner joins
        /// added to both queries, so a product missing any chosen price level is absent from both
        /// the rows and the count.
        /// </summary>
        public override string[] DajTowarySQL(string wzorzec, towary.PoCzymSzukac poCzym)
        {
            // Null becomes empty and single quotes are doubled so the pattern stays inside the
            // quoted literals.
            wzorzec = (wzorzec ?? "").Replace("'", "''");
            string[] zapytanieSQL = new string[2];
            string ceny = DajCeny();
            string pola = "";
            string join = "";
            string joinStan = "";
            string joinKody = "";
            string where = "";
            DajPola(ref pola, ref join);

            if (poCzym == towary.PoCzymSzukac.poEAN)
            {
                where = string.Format("Twr_EAN = '{0}'", wzorzec);
            }
            if (poCzym == towary.PoCzymSzukac.poInnych)
            {
                where = string.Format("Twr_Nazwa LIKE '%{0}%' OR Twr_Kod LIKE '%{1}%'", wzorzec, wzorzec);
            }
            if (poCzym == towary.PoCzymSzukac.poWielokodzie)
            {
                where = string.Format("TwE_EAN = '{0}'", wzorzec);
                // Searching by extra barcode adds the TwrEAN join to both queries.
                joinKody = "INNER JOIN CALREBEX.TwrEAN ON Twr_TwrId = TwE_TwrID ";
                join += joinKody;
            }
            zapytanieSQL[1] = string.Format("SELECT COUNT(Twr_TwrId) FROM CALREBEX.Towary {0}{1} WHERE {2} ", DajJoinyCeny(), joinKody, where);

            // Per product, this sums only rows with a non-null TwI_MagId whose date equals that
            // product's latest TwI_Data not after today. stan is quantity minus shortages, and
            // rezerwacja is the reservations. Today's date is written into the SQL as yyyy-MM-dd
            // on each call.
            joinStan =  " LEFT JOIN (SELECT SUM(TwI_Ilosc-TwI_Braki) AS stan, SUM(TwI_Rezerwacje) AS rezerwacja, TwI_TwrId FROM CALREBEX.TwrIlosci X ";
            joinStan += "            WHERE  TwI_MagId IS NOT NULL ";
            joinStan += "                   AND TwI_Data IN ";
            joinStan += "                       (";
            joinStan += string.Format("                        SELECT MAX(TwI_Data) FROM CALREBEX.TwrIlosci WHERE TwI_TwrId=X.TwI_TwrId AND TwI_Data <= '{0}' ", DateTime.Today.ToString("yyyy-MM-dd"));
            joinStan += "                       ) GROUP BY TwI_TwrId";
            joinStan += "           ) S ON S.TwI_TwrId = Twr_TwrId ";

            // Each price piece starts with its own comma, which is why no comma follows the fotka
            // column. The photo comes through two LEFT JOINs, so products without one still
            // appear.
            zapytanieSQL[0] = 
            string.Format("SELECT Twr_Nazwa AS nazwa, Twr_Kod AS symbol, Twr_EAN AS ean, Twr_JM AS jm, S.stan, S.rezerwacja, DAB_Wartosc AS fotka {0} {1} ", ceny, pola) +
            "FROM CALREBEX.Towary LEFT JOIN CALREBEX.DaneBinarneLinki ON DBL_TwrID=Twr_TwrId LEFT JOIN CALREBEX.DaneBinarne ON DAB_DABID=DBL_DabId " + 
            joinStan +
            DajJoinyCeny() +
            join +
            string.Format("WHERE {0}", where);

            return zapytanieSQL;
        }

        /// <summary>
        /// Aliases follow the price level number, so id_cena1 = 2 yields ',C1.Twc_Wartosc AS
        /// cena2'. A level of zero or less is left out here and in DajJoinyCeny alike, so every C1
        /// to C3 column has its join.
        /// </summary>
        private string DajCeny()
        {
            string cena = "";
            if (szablony.TemplateValues.id_cena1 > 0) cena += string.Format(",C1.Twc_Wartosc AS cena{0}", szablony.TemplateValues.id_cena1);
            if (szablony.TemplateValues.id_cena2 > 0) cena += string.Format(",C2.Twc_Wartosc AS cena{0}", szablony.TemplateValues.id_cena2);
            if (szablony.TemplateValues.id_cena3 > 0) cena += string.Format(",C3.Twc_Wartosc AS cena{0}", szablony.TemplateValues.id_cena3);
            return cena;
        }

        /// <summary>
        /// One TwrCeny join per chosen level, matched on product id and price number.
        /// </summary>
        private string DajJoinyCeny()
        {
            string cena = "";
            if (szablony.TemplateValues.id_cena1 > 0) cena += string.Format("INNER JOIN CALREBEX.TwrCeny C1 ON C1.TwC_TwrId=Twr_TwrId AND C1.TwC_TwCNumer={0} ", szablony.TemplateValues.id_cena1);
            if (szablony.TemplateValues.id_cena2 > 0) cena += string.Format("INNER JOIN CALREBEX.TwrCeny C2 ON C2.TwC_TwrId=Twr_TwrId AND C2.TwC_TwCNumer={0} ", szablony.TemplateValues.id_cena2);
            if (szablony.TemplateValues.id_cena3 > 0) cena += string.Format("INNER JOIN CALREBEX.TwrCeny C3 ON C3.TwC_TwrId=Twr_TwrId AND C3.TwC_TwCNumer={0} ", szablony.TemplateValues.id_cena3);
            return cena;
        }

        /// <summary>
        /// Same four template slots as in SubiektBackend, with column text and joins supplied by
        /// opTowary.
        /// </summary>
        private void DajPola(ref string pola, ref string join)
        {
            string joinPola;
            opTowary opTow = new opTowary();
            if (szablony.TemplateValues.id_pole1 >= 0)
            {
                pola += opTow.PoleDoatkowe(szablony.TemplateValues.id_pole1, out joinPola, "p1");
                join += joinPola;
            }
            if (szablony.TemplateValues.id_pole2 >= 0)
            {
                pola += opTow.PoleDoatkowe(szablony.TemplateValues.id_pole2, out joinPola, "p2");
                join += joinPola;
            }
            if (szablony.TemplateValues.id_pole3 >= 0)
            {
                pola += opTow.PoleDoatkowe(szablony.TemplateValues.id_pole3, out joinPola, "p3");
                join += joinPola;
            }
            if (szablony.TemplateValues.id_pole4 >= 0)
            {
                pola += opTow.PoleDoatkowe(szablony.TemplateValues.id_pole4, out joinPola, "p4");
                join += joinPola;
            }
        }

        /// <summary>
        /// Reads PC_NipE from the first Pieczatki row with PC_Aktualna=1, keeping only digits. A
        /// failed open or no row returns a message, which Logowanie rejects because it is not ten
        /// digits.
        /// </summary>
        public override string DajNIP(string podmiot)
        {
            string sql = "SELECT * FROM CALREBEX.Pieczatki WHERE PC_Aktualna=1";
            DataTable tabela = Database.SQLCmd(podmiot, sql);
            if (tabela == null)
            {
                return string.Format("Błąd otwarcia bazy SQL. Odczyt NIP. Serwer: {0}, podmiot: {1}", Options.Settings.serwerSQL, podmiot);
            }
            else if (tabela.Rows.Count == 0)
            {
                return string.Format("Błąd odczytu NIP z bazy SQL. Serwer: {0}, podmiot: {1}", Options.Settings.serwerSQL, podmiot);
            }
            return Regex.Replace(tabela.Rows[0]["PC_NipE"].ToString(), "[^0-9]", "");
        }

        /// <summary>
        /// A failed database open throws here instead of returning. First a row with id -1 is saved
        /// for the entity, without setting nazwa. Then each DefCeny row's name and id follow. The
        /// same sql.Ceny object is reused, so each field is set before every save.
        /// </summary>
        public override void ZapiszCenyDoDB(string podmiot)
        {
            string sql = "SELECT * FROM CALREBEX.DefCeny";
            DataTable tabela = Database.SQLCmd(podmiot, sql);
            if (tabela == null) throw new Exception(string.Format("Błąd otwarcia bazy SQL. Odczyt cen. Serwer: {0}, podmiot: {1}", Options.Settings.serwerSQL, podmiot));
            sql.Ceny cena = new sql.Ceny();
            cena.id = -1;
            cena.podmiot = podmiot;
            cena.InsertOrUpdate(cena.id);
            foreach (DataRow row in tabela.AsEnumerable())
            {
                cena.nazwa = row.Field<string>("DfC_Nazwa");
                cena.id = row.Field<int>("DfC_DfCId");
                cena.podmiot = podmiot;
                cena.InsertOrUpdate(cena.id);
            }
        }

        /// <summary>
        /// Entities come from a new SyteTor.optima object rather than from this instance. The cast
        /// follows the same rule as in KioskBackend.
        /// </summary>
        public override T CzytajPodmioty<T>()
        {
            List<orders.Podmiot> podmioty = new SyteTor.optima().WyslijPodmioty<List<orders.Podmiot>>();
            return (T)Convert.ChangeType(podmioty, typeof(T));
        }

        /// <summary>
        /// Product id column handed out as the ordering field.
        /// </summary>
        public override string DajPoleDoOrderBy()
        {
            return "Twr_TwrId";
        }
    }
}
