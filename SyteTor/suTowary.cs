/*
 * Builds SQL text for reading products and stock, and copies single values onto a product object.
 * SqlPobierzTowary loads the template settings of the logged-in entity first, because the four
 * extra-field ids it then reads come from szablony.TemplateValues. PoleDoatkowe uses those ids to
 * add columns and joins, while DajFiltrNaTowary and DajNazwePolaDodDoSzukania use them for
 * searching, so a search on a joined column finds its join. The SqlStany overloads share one
 * grouped query over tw_stan. ZapiszCene, UstawPole and UstawPola1_8 write values to a product,
 * and UstawNazwyPolOd1Do8 and DajAtrybutyTowaru read attribute names.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace SyteTor
{
    /// <summary>
    /// Declares no fields, so its methods work only from their arguments and the shared
    /// szablony.TemplateValues and suOrders.polaDodatkowe.
    /// </summary>
    public class suTowary
    {
        /// <summary>
        /// Returns the SELECT for the kind of rows named by jakie without running it; it runs
        /// queries itself only to check a barcode. A barcode in pt.ean takes precedence over name,
        /// symbol, group and id; when there is no barcode, those four are joined with AND.
        /// </summary>
        public String SqlPobierzTowary(orders.ParamTowary pt, towary.JakieZapytanieTowary jakie, subiekt su)
        {
            // Must run before the DajFiltrNaTowary and PoleDoatkowe calls below, which read the
            // extra-field ids from the loaded template.
            szablony.Load(su.login.podmiot);

            ADODB.Recordset rs = new ADODB.Recordset();

            String filtrNaKody = "";


            if (!String.IsNullOrEmpty(pt.ean))
            {
                // The main-barcode test is the default filter, and the lookups below only decide
                // whether it stays.
                filtrNaKody = "tw_PodstKodKresk = '" + Esc(pt.ean) + "'";
                try
                {
                    rs.Open("SELECT tw_PodstKodKresk FROM tw__Towar WHERE tw_PodstKodKresk = '" + Esc(pt.ean) + "'", su.insert.Polaczenie,
                        ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockReadOnly, (int)ADODB.CommandTypeEnum.adCmdText);

                    // MoveFirst serves as an existence check: when no product has this main
                    // barcode it throws, and the catch then looks among the extra barcodes.
                    rs.MoveFirst();
                    rs.Close();
                }
                catch
                {
                    rs.Close();
                    try
                    {
                        // On a hit among the extra barcodes, the filter becomes the owning
                        // product's tw_Id, and when several products share the code only the first
                        // row is used.
                        String sqlPobKod = "SELECT tw_Id FROM tw__Towar INNER JOIN tw_KodKreskowy ON tw_Id = kk_IdTowar WHERE kk_Kod = '" + Esc(pt.ean) + "'";
                        rs.Open(sqlPobKod, su.insert.Polaczenie,
                            ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockReadOnly, (int)ADODB.CommandTypeEnum.adCmdText);

                        OleDbDataAdapter da = new OleDbDataAdapter();
                        System.Data.DataTable dt = new System.Data.DataTable();
                        // Fill copies the ADO recordset rows into dt; with no rows, Rows[0] throws
                        // and control moves to the next catch.
                        da.Fill(dt, rs);

                        filtrNaKody = String.Format("tw_Id = {0}", dt.Rows[0]["tw_Id"]);

                        rs.Close();
                    }
                    catch
                    {
                        rs.Close();

                        // The code matched nothing, so the filter still holds the main-barcode
                        // test. DajFiltrNaTowary replaces it with an OR search over symbol and
                        // extra fields only when no date, name, id or group is set and a symbol or
                        // extra-field value is.
                        filtrNaKody = DajFiltrNaTowary(pt, filtrNaKody);
                    }
                }

            }
            else
            {

                if (!String.IsNullOrEmpty(pt.nazwa))
                {
                    // Mode 1 matches names containing the text, 2 names ending with it, 3 names
                    // starting with it and 4 the exact name; any other mode adds no name
                    // condition.
                    switch (pt.id_tryb_szukania)
                    {
                        case 1:
                            filtrNaKody = "tw_Nazwa LIKE '%" + Esc(pt.nazwa) + "%'";
                            break;
                        case 2:
                            filtrNaKody = "tw_Nazwa LIKE '%" + Esc(pt.nazwa) + "'";
                            break;
                        case 3:
                            filtrNaKody = "tw_Nazwa LIKE '" + Esc(pt.nazwa) + "%'";
                            break;
                        case 4:
                            filtrNaKody = "tw_Nazwa = '" + Esc(pt.nazwa) + "'";
                            break;
                    }
                }
                if (!String.IsNullOrEmpty(pt.symbol))
                {
                    // Conditions after the first are joined with AND, so the filter never begins
                    // with one.
                    if (!String.IsNullOrEmpty(filtrNaKody)) filtrNaKody += " AND ";
                    filtrNaKody += "tw_Symbol = '" + Esc(pt.symbol) + "'";
                }
                if (pt.id_grupy > 0)
                {
                    if (!String.IsNullOrEmpty(filtrNaKody)) filtrNaKody += " AND ";
                    filtrNaKody += "tw_IdGrupa = " + pt.id_grupy;
                }
                if (pt.id > 0)
                {
                    if (!String.IsNullOrEmpty(filtrNaKody)) filtrNaKody += " AND ";
                    filtrNaKody += "tw_Id = " + pt.id;
                }

                // With a name, id or group set the AND filter comes back unchanged. A symbol
                // alone, with no date, is replaced by the OR search, so it can match an extra
                // field as well as tw_Symbol.
                filtrNaKody = DajFiltrNaTowary(pt, filtrNaKody);
            }


            // pole1 to pole4 receive the joins the extra fields need. The leftJoin strings hold
            // the joins of the chosen row kind and stay empty for kinds that do not use them.
            string pole1 = "", pole2 = "", pole3 = "", pole4 = "";
            string sqlZap = "";

            string leftJoin1 = "";
            string leftJoin2 = "";
            string leftJoin3 = "";
            string leftJoin4 = "";


            // The single-table kinds use INNER joins, so a product with no matching row in that
            // kind's table gives no rows at all.
            switch (jakie)
            {
                case towary.JakieZapytanieTowary.tylkoTowary:
                    sqlZap += "SELECT tw_Id AS id, tw_PodstKodKresk AS ean, tw_Nazwa AS nazwa, tw_Symbol AS symbol, tw_JednMiary AS jm, tw_IdGrupa AS id_grupy, tw_IdVatSp AS id_vat, " +
                    "tw_Rodzaj AS rodzaj, tw_JednMiaryZak AS jmZakup, tw_JednMiarySprz AS jmSprzedaz ";
                    break;
                case towary.JakieZapytanieTowary.tylkoCeny:
                    sqlZap += "SELECT tw_Id AS id, ";
                    sqlZap += "tc_CenaNetto0 AS cena0, tc_CenaBrutto1 AS cena1, tc_CenaBrutto2 AS cena2, tc_CenaBrutto3 AS cena3, tc_CenaBrutto4 AS cena4, " +
                        "tc_CenaBrutto5 AS cena5, tc_CenaBrutto6 AS cena6, tc_CenaBrutto7 AS cena7, tc_CenaBrutto8 AS cena8, tc_CenaBrutto9 AS cena9, " +
                            "tc_CenaNetto0 AS cena10, tc_CenaNetto1 AS cena11, tc_CenaNetto2 AS cena12, tc_CenaNetto3 AS cena13, tc_CenaNetto4 AS cena14, " +
                            "tc_CenaNetto5 AS cena15, tc_CenaNetto6 AS cena16, tc_CenaNetto7 AS cena17, tc_CenaNetto8 AS cena18, tc_CenaNetto9 AS cena19 ";
                    leftJoin2 = "INNER JOIN tw_Cena ON tw_Id = tc_IdTowar ";
                    break;
                case towary.JakieZapytanieTowary.tylkoWielokody:
                    sqlZap += "SELECT tw_Id AS id, ";
                    sqlZap += "kk_Kod AS ean_dod, kk_ilosc AS przelicznik, kk_Id ";
                    leftJoin1 = "INNER JOIN tw_KodKreskowy ON tw_Id = kk_IdTowar ";
                    break;
                case towary.JakieZapytanieTowary.tylkoJMDodatkowe:
                    sqlZap += "SELECT tw_Id AS id, ";
                    sqlZap += "jm_IdJednMiary AS nazwa, jm_Przelicznik AS przelicznik, jm_Id ";
                    leftJoin3 = "INNER JOIN tw_JednMiary ON tw_Id = jm_IdTowar ";
                    break;
                case towary.JakieZapytanieTowary.tylkoCechy:
                    sqlZap += "SELECT tw_id AS id_towaru, cht_Id AS id, cht_IdCecha AS id_cechy ";
                    leftJoin4 = "INNER JOIN tw_CechaTw ON cht_IdTowar = tw_Id ";
                    break;
                case towary.JakieZapytanieTowary.OnlyComponents:
                    sqlZap += "SELECT tw_rodzaj, kpl_IdKomplet AS pid_kompletu, kpl_IdSkladnik AS pid_skladnika, kpl_Id AS pid, kpl_Liczba AS ilosc ";
                    leftJoin4 = "INNER JOIN tw_Komplet ON kpl_IdKomplet = tw_Id ";
                    break;
                // The price join stays INNER while barcodes, units and features are LEFT joins, so
                // a product gives one row per combination of its barcodes, units and features. For
                // example, 2 barcodes, 3 units and 1 feature give 6 rows, and a product with none
                // of them still gives one row with NULLs in those columns.
                case towary.JakieZapytanieTowary.Calosc:
                    sqlZap += "SELECT tw_Id AS id, tw_PodstKodKresk AS ean, tw_Nazwa AS nazwa, tw_Symbol AS symbol, tw_JednMiary AS jm, tw_IdGrupa AS id_grupy, tw_IdVatSp AS id_vat, " +
                    "tw_Rodzaj AS rodzaj, tw_JednMiaryZak AS jmZakup, tw_JednMiarySprz AS jmSprzedaz, ";
                    sqlZap += "tc_CenaNetto0 AS cena0, tc_CenaBrutto1 AS cena1, tc_CenaBrutto2 AS cena2, tc_CenaBrutto3 AS cena3, tc_CenaBrutto4 AS cena4, " +
                        "tc_CenaBrutto5 AS cena5, tc_CenaBrutto6 AS cena6, tc_CenaBrutto7 AS cena7, tc_CenaBrutto8 AS cena8, tc_CenaBrutto9 AS cena9, " +
                            "tc_CenaNetto0 AS cena10, tc_CenaNetto1 AS cena11, tc_CenaNetto2 AS cena12, tc_CenaNetto3 AS cena13, tc_CenaNetto4 AS cena14, " +
                            "tc_CenaNetto5 AS cena15, tc_CenaNetto6 AS cena16, tc_CenaNetto7 AS cena17, tc_CenaNetto8 AS cena18, tc_CenaNetto9 AS cena19, " +
                    "kk_Kod AS ean_dod, kk_ilosc AS ean_przelicznik, kk_Id, '' AS ean_jm, " +
                    "jm_IdJednMiary AS jm_nazwa, jm_Przelicznik AS jm_przelicznik, jm_Id ";
                    // Starts with a comma because the list above ends without one; the extra-field
                    // fragments likewise start with a comma.
                    sqlZap += ", cht_Id, cht_IdCecha ";
                    leftJoin2 = "INNER JOIN tw_Cena ON tw_Id = tc_IdTowar ";
                    leftJoin1 = "LEFT JOIN tw_KodKreskowy ON tw_Id = kk_IdTowar ";
                    leftJoin3 = "LEFT JOIN tw_JednMiary ON tw_Id = jm_IdTowar ";
                    leftJoin4 = "LEFT JOIN tw_CechaTw ON cht_IdTowar = tw_Id ";
                    break;
            }

            // Extra fields are added only where each row is one product or the full set. Each call
            // returns the column text and, through out, any join that column needs; the joins go
            // into every query, as the extra-field search filter may refer to them.
            string kolumny = PoleDoatkowe(szablony.TemplateValues.id_pole1, out pole1, "p1")
                + PoleDoatkowe(szablony.TemplateValues.id_pole2, out pole2, "p2")
                + PoleDoatkowe(szablony.TemplateValues.id_pole3, out pole3, "p3")
                + PoleDoatkowe(szablony.TemplateValues.id_pole4, out pole4, "p4");
            if (jakie == towary.JakieZapytanieTowary.tylkoTowary || jakie == towary.JakieZapytanieTowary.Calosc)
                sqlZap += kolumny;

            string przedNazwa = "";
            // Blocked products are left out unless a change time is given, so a query for changes
            // also reports products that are blocked.
            if (String.IsNullOrEmpty(pt.data)) przedNazwa = "tw_Zablokowany = 0 AND";

            // tw_ZmianaTw is LEFT joined, so a product with no change record still passes through
            // the IS NULL test. The extra-field joins come after all the row-kind joins.
            sqlZap += "FROM tw__Towar " + leftJoin2 + leftJoin1 + leftJoin3 + leftJoin4 + pole1 + pole2 + pole3 + pole4 +
                "LEFT JOIN tw_ZmianaTw ON twz_TowarId = tw_Id " +
                String.Format("WHERE {0} (twz_CzasModyf > '{1}' OR twz_CzasModyf IS NULL)", przedNazwa, Esc(pt.data));

            // Keeps only rows whose tw_rodzaj is 8; this kind also returns tw_rodzaj among its
            // columns.
            if (jakie == towary.JakieZapytanieTowary.OnlyComponents) sqlZap += " AND tw_rodzaj = 8";
            // The filter is appended after the WHERE clause with AND, so it must be a bare
            // condition or the parenthesised OR group.
            if (filtrNaKody != "")
            {
                sqlZap += " AND " + filtrNaKody;
            }

            // In Calosc, ordering by all four ids keeps each product's combined rows together.
            // tylkoCeny and OnlyComponents get no ORDER BY.
            switch (jakie)
            {
                case towary.JakieZapytanieTowary.Calosc:
                    sqlZap += " ORDER BY tw_Id, kk_Id, jm_Id, cht_Id";
                    break;
                case towary.JakieZapytanieTowary.tylkoJMDodatkowe:
                    sqlZap += " ORDER BY jm_Id";
                    break;
                case towary.JakieZapytanieTowary.tylkoWielokody:
                    sqlZap += " ORDER BY kk_Id";
                    break;
                case towary.JakieZapytanieTowary.tylkoCechy:
                    sqlZap += " ORDER BY cht_Id";
                    break;
                case towary.JakieZapytanieTowary.tylkoTowary:
                    sqlZap += " ORDER BY tw_Id";
                    break;
            }

            return sqlZap;
        }

        /// <summary>
        /// Stock from tw_stan, which holds a row per product (st_TowId) and warehouse (st_MagId):
        /// summed per product, and per warehouse too when grupa is ", st_MagId". Without where it is
        /// the stock the kiosk joins to its products.
        /// </summary>
        public String SqlStany(string where = "", string grupa = "")
        {
            // grupa goes into both the column list and GROUP BY. where must end with a space, as
            // every caller's text does, because GROUP follows it directly.
            return $"SELECT SUM(st_stan) AS stan, SUM(st_StanRez) AS rezerwacja, st_TowId{grupa} FROM tw_stan {where}GROUP by st_TowId{grupa}";
        }

        /// <summary>
        /// WyslijStany: per product and warehouse, the rows with stock or a reservation, of one
        /// warehouse and one product when their ids are above 0.
        /// </summary>
        public String SqlStany(orders.ParamStany ps)
        {
            // Example: warehouse 2 and product 15 give WHERE (st_stan > 0 OR st_StanRez > 0) AND
            // st_MagId = 2 AND st_TowId = 15, grouped by product and warehouse.
            string where = "WHERE (st_stan > 0 OR st_StanRez > 0) ";
            if (ps.id_magazynu > 0)
                where += $"AND st_MagId = {ps.id_magazynu} ";
            if (ps.id_towaru > 0)
                where += $"AND st_TowId = {ps.id_towaru} ";
            return SqlStany(where, ", st_MagId");
        }

        /// <summary>
        /// WyslijListeStanow: the listed products, summed over all warehouses or within the one
        /// whose id is above 0.
        /// </summary>
        public String SqlStany(orders.ParamListaStanow lps)
        {
            // The ids are written into IN exactly as given, separated by commas.
            string where = $"WHERE st_TowId IN ({string.Join(",", lps.id_towarow)}) ";
            if (lps.id_magazynu > 0)
                where += $"AND st_MagId = {lps.id_magazynu} ";
            return SqlStany(where);
        }

        /// <summary>
        /// idCeny 0 sets CenaKartotekowa. For other ids, price number idCeny % 10 is loaded and
        /// given a gross value below 10 and a net value from 10 up, matching cena1 to cena19 in the
        /// price query. For example, 13 sets Netto of price 3, and 3 sets Brutto of the same price.
        /// A failure sets err.err to 4 with the message from subiekt.ObsluzHResult.
        /// </summary>
        public void ZapiszCene(int idCeny, InsERT.Towar nT, double cena, threadServer.Err err)
        {
            try
            {
                if (idCeny == 0)
                {
                    nT.CenaKartotekowa = cena;
                    return;
                }

                InsERT.TwCena cenaRZ = (InsERT.TwCena)nT.Ceny.Wczytaj(idCeny % 10);

                if (idCeny < 10)
                {
                    cenaRZ.Brutto = cena;
                }
                else
                {
                    cenaRZ.Netto = cena;
                }
            }
            catch (Exception e)
            {
                err.err = 4;
                err.errMsg = subiekt.ObsluzHResult(e.Message);
            }
        }

        /// <summary>
        /// Sets the base, purchase and sale unit to jm on every product with this symbol, using the
        /// caller's recordset. An empty jm does nothing, and a failed update is swallowed, so the
        /// caller sees no error.
        /// </summary>
        public void NadajJMPodstawowa(string symbol, string jm, insert SubGT, ADODB.Recordset rs)
        {
            if (String.IsNullOrEmpty(jm)) return;
            try
            {
                rs.Open("UPDATE tw__Towar SET tw_JednMiary = '" + Esc(jm) + "', tw_JednMiaryZak = '" + Esc(jm) + "', " +
                    "tw_JednMiarySprz = '" + Esc(jm) + "' WHERE tw_Symbol = '" + Esc(symbol) + "'", SubGT.Polaczenie,
                    ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockReadOnly, (int)ADODB.CommandTypeEnum.adCmdText);
            }
            catch { }
        }

        /// <summary>
        /// Returns a select-list fragment that begins with a comma and aliases the column as
        /// nazwaPola, and passes back through leftJoin any join that column needs. An id of -1, or
        /// one not handled here, gives an empty fragment and no join.
        /// </summary>
        public String PoleDoatkowe(int id_pola, out string leftJoin, string nazwaPola)
        {
            leftJoin = "";

            if (id_pola == -1) return "";

            switch ((suOrders.PolaDodatkowe)id_pola)
            {
                case suOrders.PolaDodatkowe.Opis:
                    return ",tw_Opis AS " + nazwaPola + " ";
                case suOrders.PolaDodatkowe.Ostatnia_cena_zakupu:
                    // For each product, joins only its position with the highest ob_Id among
                    // documents whose dok_Typ is 10, so the column holds that position's net
                    // price, or NULL when there is none.
                    leftJoin = "LEFT JOIN dok_pozycja ON ob_Id = " +
                        "(SELECT TOP 1 ob_Id FROM dok_pozycja, dok__Dokument WHERE dok_Typ = 10 AND ob_DokMagId = dok_Id AND ob_TowId=tw__Towar.tw_Id ORDER BY ob_Id DESC) ";
                    return ",ob_CenaNetto AS " + nazwaPola + " ";
                case suOrders.PolaDodatkowe.PKWiU:
                    return ",tw_PKWiU AS " + nazwaPola + " ";
                case suOrders.PolaDodatkowe.Podstawowy_dostawca:
                    leftJoin = "LEFT JOIN kh__Kontrahent ON kh_Id = tw_IdPodstDostawca ";
                    return ",kh_Symbol AS " + nazwaPola + " ";
                case suOrders.PolaDodatkowe.Symbol_towaru_u_dostawcy:
                    return ",tw_DostSymbol AS " + nazwaPola + " ";
                case suOrders.PolaDodatkowe.Uwagi:
                    return ",tw_Uwagi AS " + nazwaPola + " ";
                case suOrders.PolaDodatkowe.Pole1:
                    return ",tw_Pole1 AS " + nazwaPola + " ";
                case suOrders.PolaDodatkowe.Pole2:
                    return ",tw_Pole2 AS " + nazwaPola + " ";
                case suOrders.PolaDodatkowe.Pole3:
                    return ",tw_Pole3 AS " + nazwaPola + " ";
                case suOrders.PolaDodatkowe.Pole4:
                    return ",tw_Pole4 AS " + nazwaPola + " ";
                case suOrders.PolaDodatkowe.Pole5:
                    return ",tw_Pole5 AS " + nazwaPola + " ";
                case suOrders.PolaDodatkowe.Pole6:
                    return ",tw_Pole6 AS " + nazwaPola + " ";
                case suOrders.PolaDodatkowe.Pole7:
                    return ",tw_Pole7 AS " + nazwaPola + " ";
                case suOrders.PolaDodatkowe.Pole8:
                    return ",tw_Pole8 AS " + nazwaPola + " ";
                case suOrders.PolaDodatkowe.Masa:
                    return ",tw_Masa AS " + nazwaPola + " ";
            }
            return "";
        }

        /// <summary>
        /// Maps by offset from Pole1: for example, id Pole1 + 2 sets Pole3. Ids outside Pole1 to
        /// Pole1 + 7 change nothing.
        /// </summary>
        public void UstawPola1_8(int id_pole, InsERT.Towar nT, string pole)
        {
            int od = (int)suOrders.PolaDodatkowe.Pole1;

            if (od == id_pole) nT.Pole1 = pole;
            if (od + 1 == id_pole) nT.Pole2 = pole;
            if (od + 2 == id_pole) nT.Pole3 = pole;
            if (od + 3 == id_pole) nT.Pole4 = pole;
            if (od + 4 == id_pole) nT.Pole5 = pole;
            if (od + 5 == id_pole) nT.Pole6 = pole;
            if (od + 6 == id_pole) nT.Pole7 = pole;
            if (od + 7 == id_pole) nT.Pole8 = pole;
        }

        /// <summary>
        /// Picks the product field by a plain number: 0, 1, 3, 4 and 14 set a field, while 2 and
        /// every other id leave nT unchanged.
        /// </summary>
        public void UstawPole(int id_pole, InsERT.Towar nT, string pole)
        {
            switch (id_pole)
            {
                case 0:
                    nT.PKWiU = pole;
                    break;
                case 1:
                    nT.Opis = pole;
                    break;
                case 2:
                    break;
                case 3:
                    nT.SymbolUDostawcy = pole;
                    break;
                case 4:
                    nT.Uwagi = pole;
                    break;
                case 14:
                    // A comma or a dot is read as the decimal separator in any culture; the dot
                    // form in the current culture is tried next. If both fail, Masa is left unchanged.
                    try
                    {
                        nT.Masa = Convert.ToDouble(pole.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
                    }
                    catch
                    {
                        try
                        {
                            // A null pole throws here too and is ignored, so Masa keeps its old
                            // value.
                            nT.Masa = Convert.ToDouble(pole.Replace(',', '.'));
                        }
                        catch { }
                    }
                    break;
            }
        }

        /// <summary>
        /// The column each extra field is read from in PoleDoatkowe, compared by equality.
        /// </summary>
        private String DajNazwePolaDodDoSzukania(int id_pola)
        {
            switch ((suOrders.PolaDodatkowe)id_pola)
            {
                case suOrders.PolaDodatkowe.PKWiU:
                    return "tw_PKWiU";
                case suOrders.PolaDodatkowe.Ostatnia_cena_zakupu:
                    return "ob_CenaNetto";
                case suOrders.PolaDodatkowe.Masa:
                    return "tw_Masa";
                case suOrders.PolaDodatkowe.Opis:
                    return "tw_Opis";
                case suOrders.PolaDodatkowe.Podstawowy_dostawca:
                    return "kh_Symbol";
                case suOrders.PolaDodatkowe.Symbol_towaru_u_dostawcy:
                    return "tw_DostSymbol";
                case suOrders.PolaDodatkowe.Uwagi:
                    return "tw_Uwagi";
                case suOrders.PolaDodatkowe.Pole1:
                    return "tw_Pole1";
                case suOrders.PolaDodatkowe.Pole2:
                    return "tw_Pole2";
                case suOrders.PolaDodatkowe.Pole3:
                    return "tw_Pole3";
                case suOrders.PolaDodatkowe.Pole4:
                    return "tw_Pole4";
                case suOrders.PolaDodatkowe.Pole5:
                    return "tw_Pole5";
                case suOrders.PolaDodatkowe.Pole6:
                    return "tw_Pole6";
                case suOrders.PolaDodatkowe.Pole7:
                    return "tw_Pole7";
                case suOrders.PolaDodatkowe.Pole8:
                    return "tw_Pole8";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Returns the given filter unchanged when a date, name, id or group is set, or when symbol
        /// and pole1 to pole4 are all empty. Otherwise it discards the filter and builds one
        /// parenthesised OR over the symbol and each extra field that has both a template id above
        /// -1 and a value. Example: symbol A1 and pole2 X, with template field 2 set to Uwagi, give
        /// " (tw_Symbol = 'A1' OR tw_Uwagi = 'X') ".
        /// </summary>
        private string DajFiltrNaTowary(orders.ParamTowary pt, string filtrNaTowary)
        {
            if (!String.IsNullOrEmpty(pt.data) || !String.IsNullOrEmpty(pt.nazwa) || pt.id > 0 || pt.id_grupy > 0)
            {
                return filtrNaTowary;
            }

            if (String.IsNullOrEmpty(pt.symbol) && String.IsNullOrEmpty(pt.pole1) && String.IsNullOrEmpty(pt.pole2)
                && String.IsNullOrEmpty(pt.pole3) && String.IsNullOrEmpty(pt.pole4))
            {
                return filtrNaTowary;
            }

            filtrNaTowary = " (";

            if (!String.IsNullOrEmpty(pt.symbol))
            {
                // The text is still " (" only before the first term, so this test decides whether
                // an OR is needed.
                if (filtrNaTowary != " (") filtrNaTowary += " OR ";
                filtrNaTowary += String.Format("tw_Symbol = '{0}'", Esc(pt.symbol));
            }

            if (szablony.TemplateValues.id_pole1 > -1 && !String.IsNullOrEmpty(pt.pole1))
            {
                if (filtrNaTowary != " (") filtrNaTowary += " OR ";
                // ob_CenaNetto and kh_Symbol resolve here only because SqlPobierzTowary puts the
                // extra-field joins into every query.
                filtrNaTowary += String.Format("{0} = '{1}'", DajNazwePolaDodDoSzukania(szablony.TemplateValues.id_pole1), Esc(pt.pole1));
            }

            if (szablony.TemplateValues.id_pole2 > -1 && !String.IsNullOrEmpty(pt.pole2))
            {
                if (filtrNaTowary != " (") filtrNaTowary += " OR ";
                filtrNaTowary += String.Format("{0} = '{1}'", DajNazwePolaDodDoSzukania(szablony.TemplateValues.id_pole2), Esc(pt.pole2));
            }

            if (szablony.TemplateValues.id_pole3 > -1 && !String.IsNullOrEmpty(pt.pole3))
            {
                if (filtrNaTowary != " (") filtrNaTowary += " OR ";
                filtrNaTowary += String.Format("{0} = '{1}'", DajNazwePolaDodDoSzukania(szablony.TemplateValues.id_pole3), Esc(pt.pole3));
            }

            if (szablony.TemplateValues.id_pole4 > -1 && !String.IsNullOrEmpty(pt.pole4))
            {
                if (filtrNaTowary != " (") filtrNaTowary += " OR ";
                filtrNaTowary += String.Format("{0} = '{1}'", DajNazwePolaDodDoSzukania(szablony.TemplateValues.id_pole4), Esc(pt.pole4));
            }

            filtrNaTowary += ") ";

            return filtrNaTowary;
        }

        /// <summary>
        /// Sorts the attributes by id and names entries Pole1 to Pole8 of suOrders.polaDodatkowe
        /// after the first eight, so the k-th attribute, counting from 0, names entry Pole1 + k. A
        /// missing attribute or an empty name leaves the entry as it was.
        /// </summary>
        public void UstawNazwyPolOd1Do8()
        {
            sql.AtrybutyTowaru atrybutyTowaru = new sql.AtrybutyTowaru();

            List<sql.AtrybutyTowaru> atrybuty = atrybutyTowaru.Fill().OrderBy(q => q.id).ToList();

            for (int i = (int)suOrders.PolaDodatkowe.Pole1; i <= (int)suOrders.PolaDodatkowe.Pole8; i++)
            {
                string nazwa = "";

                try
                {
                    nazwa = atrybuty[i - (int)suOrders.PolaDodatkowe.Pole1].nazwa;
                }
                catch
                {
                    continue;
                }
                if (nazwa == "") continue;
                suOrders.polaDodatkowe[i] = nazwa;
            }
        }

        /// <summary>
        /// Reads twp_Nazwa1 to twp_Nazwa8 from the first row of tw_parametr into keys 1 to 8. Any
        /// failure is swallowed, and the dictionary then holds only the entries added before it.
        /// </summary>
        public Dictionary<int, string> DajAtrybutyTowaru(subiekt su)
        {
            Dictionary<int, string> atrybuty = new Dictionary<int, string>();

            ADODB.Recordset rs = new ADODB.Recordset();

            try
            {
                rs.Open("SELECT * FROM tw_parametr", su.insert.Polaczenie,
                    ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockReadOnly, (int)ADODB.CommandTypeEnum.adCmdText);

                for (int i = 1; i <= 8; i++)
                {
                    atrybuty.Add(i, rs.Fields[String.Format("twp_Nazwa{0}", i)].Value.ToString());
                }

                rs.Close();
            }
            catch
            {

            }

            return atrybuty;
        }

        /// <summary>
        /// Doubles each single quote so a quote inside a value does not end the SQL literal; for
        /// example, it's becomes it''s, and null stays null. Numbers written unquoted, such as ids,
        /// are not passed through it.
        /// </summary>
        private static string Esc(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
