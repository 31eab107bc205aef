using System;
using System.Collections.Generic;

namespace SyteTor
{
    public class opTowary
    {
        /// <summary>
        /// Zapytanie o towary Optimy z kolumnami, które czyta mapper towary. Rodzaje, których dane
        /// nie leżą w znanych tabelach (JM dodatkowe, cechy, komplety), dają pusty tekst: mapper
        /// wysyła wtedy pustą listę.
        /// </summary>
        public string SqlPobierzTowary(orders.ParamTowary pt, towary.JakieZapytanieTowary jakie, optima op)
        {
            // Templates must be loaded for the login's entity first, because the price ids and
            // field ids read below come from them.
            szablony.Load(op.login.podmiot);

            string filtrNaKody = "";

            if (!String.IsNullOrEmpty(pt.ean))
            {
                // Kod spoza głównego EAN szukany jest w wielokodach, a potem jako symbol lub pole.
                filtrNaKody = "Twr_EAN = '" + Esc(pt.ean) + "'";
                // Lookup order for a code: main EAN first, then the multi-code table, then
                // DajFiltrNaTowary with the EAN condition as its fallback.
                if (DajWartosc("SELECT Twr_TwrId FROM CALREBEX.Towary WHERE " + filtrNaKody) == null)
                {
                    object id = DajWartosc("SELECT TwE_TwrID FROM CALREBEX.TwrEAN WHERE TwE_EAN = '" + Esc(pt.ean) + "'");
                    // Only the first multi-code row is used, so a code shared by several products
                    // selects just one of them.
                    filtrNaKody = id != null ? "Twr_TwrId = " + Convert.ToInt32(id) : DajFiltrNaTowary(pt, filtrNaKody);
                }
            }
            else
            {
                if (!String.IsNullOrEmpty(pt.nazwa))
                {
                    switch (pt.id_tryb_szukania)
                    {
                        // Modes 1 to 4 are contains, ends with, starts with and exact match. Any
                        // other mode adds no name condition. Esc only doubles quotes, so % and _
                        // in the name still act as LIKE wildcards.
                        case 1: filtrNaKody = "Twr_Nazwa LIKE '%" + Esc(pt.nazwa) + "%'"; break;
                        case 2: filtrNaKody = "Twr_Nazwa LIKE '%" + Esc(pt.nazwa) + "'"; break;
                        case 3: filtrNaKody = "Twr_Nazwa LIKE '" + Esc(pt.nazwa) + "%'"; break;
                        case 4: filtrNaKody = "Twr_Nazwa = '" + Esc(pt.nazwa) + "'"; break;
                    }
                }
                if (!String.IsNullOrEmpty(pt.symbol))
                {
                    if (filtrNaKody != "") filtrNaKody += " AND ";
                    filtrNaKody += "Twr_Kod = '" + Esc(pt.symbol) + "'";
                }
                if (pt.id > 0)
                {
                    if (filtrNaKody != "") filtrNaKody += " AND ";
                    filtrNaKody += "Twr_TwrId = " + pt.id;
                }
                // With a name or id set, the AND filter comes back unchanged. Otherwise a
                // symbol-or-fields OR list may replace it.
                filtrNaKody = DajFiltrNaTowary(pt, filtrNaKody);
            }

            string ceny = "", joinCeny = "";
            int[] idCen = { szablony.TemplateValues.id_cena1, szablony.TemplateValues.id_cena2, szablony.TemplateValues.id_cena3 };
            for (int i = 0; i < idCen.Length; i++)
            {
                if (idCen[i] < 0) continue;
                // The alias takes the price number, not the slot: id_cena2 = 3 gives column cena3,
                // read through join C2.
                ceny += $",C{i + 1}.Twc_Wartosc AS cena{idCen[i]}";
                // This is an inner join, so a product without a row for every configured price
                // number is left out of the price and Calosc results.
                joinCeny += $"INNER JOIN CALREBEX.TwrCeny C{i + 1} ON C{i + 1}.TwC_TwrId=Twr_TwrId AND C{i + 1}.TwC_TwCNumer={idCen[i]} ";
            }

            string towar = "SELECT Twr_TwrId AS id, Twr_EAN AS ean, Twr_Nazwa AS nazwa, Twr_Kod AS symbol, Twr_JM AS jm";
            string sqlZap, join, orderBy = "";
            switch (jakie)
            {
                case towary.JakieZapytanieTowary.tylkoTowary:
                    sqlZap = towar;
                    join = "";
                    orderBy = "ORDER BY Twr_TwrId";
                    break;
                case towary.JakieZapytanieTowary.tylkoCeny:
                    sqlZap = "SELECT Twr_TwrId AS id" + ceny;
                    join = joinCeny;
                    break;
                case towary.JakieZapytanieTowary.tylkoWielokody:
                    sqlZap = "SELECT Twr_TwrId AS id, TwE_EAN AS ean_dod, NULL AS przelicznik, TwE_TwEId AS kk_id";
                    join = "INNER JOIN CALREBEX.TwrEAN ON Twr_TwrId = TwE_TwrID ";
                    orderBy = "ORDER BY TwE_TwEId";
                    break;
                case towary.JakieZapytanieTowary.Calosc:
                    // Jeden wiersz na wielokod; mapper scala je po rosnącym id.
                    sqlZap = towar + ceny + ", TwE_EAN AS ean_dod, NULL AS ean_przelicznik, TwE_TwEId AS kk_id, NULL AS ean_jm, NULL AS jm_nazwa, NULL AS jm_przelicznik, NULL AS jm_id";
                    // The left join keeps products that have no multi-codes, with ean_dod NULL. A
                    // product with three multi-codes gives three rows.
                    join = joinCeny + "LEFT JOIN CALREBEX.TwrEAN ON Twr_TwrId = TwE_TwrID ";
                    orderBy = "ORDER BY Twr_TwrId, TwE_TwEId";
                    break;
                default:
                    return "";
            }

            if (jakie == towary.JakieZapytanieTowary.tylkoTowary || jakie == towary.JakieZapytanieTowary.Calosc)
            {
                string joinPola;
                foreach (var p in new[] { (szablony.TemplateValues.id_pole1, "p1"), (szablony.TemplateValues.id_pole2, "p2"), (szablony.TemplateValues.id_pole3, "p3"), (szablony.TemplateValues.id_pole4, "p4") })
                {
                    // Slots whose template id is -1 or unknown add neither a column nor a join.
                    sqlZap += PoleDoatkowe(p.Item1, out joinPola, p.Item2);
                    join += joinPola;
                }
            }

            // Data zmiany jak w WyslijKontrahentow: tekst daty porównany z tekstem od terminala.
            string where = String.IsNullOrEmpty(pt.data) ? "" : $"CONVERT(varchar(19),Twr_Ts_Mod,120) > '{Esc(pt.data)}'";
            if (filtrNaKody != "")
                where += (where == "" ? "" : " AND ") + filtrNaKody;

            // Example: tylkoTowary with only id 5 gives "SELECT ... FROM CALREBEX.Towary WHERE
            // Twr_TwrId = 5 ORDER BY Twr_TwrId", plus any configured field columns.
            return sqlZap + " FROM CALREBEX.Towary " + join + (where == "" ? "" : "WHERE " + where + " ") + orderBy;
        }

        /// <summary>
        /// Kolumna pola dodatkowego (opOrders.PolaDodatkowe) jako ",kolumna AS nazwaPola "; -1 i
        /// nieznane id dają pusty tekst. Żadne pole nie wymaga złączenia, więc leftJoin jest pusty.
        /// </summary>
        public String PoleDoatkowe(int id_pola, out string leftJoin, string nazwaPola)
        {
            leftJoin = "";
            string kolumna = DajKolumnePola(id_pola);
            return kolumna == "" ? "" : "," + kolumna + " AS " + nazwaPola + " ";
        }

        /// <summary>
        /// Nazwy kolumn idą za nazwami pól w konwencji Twr_ tabeli CALREBEX.Towary.
        /// </summary>
        private string DajKolumnePola(int id_pola)
        {
            // Ids outside the enum, including -1, reach the empty return below.
            switch ((opOrders.PolaDodatkowe)id_pola)
            {
                case opOrders.PolaDodatkowe.Nr_katalogowy: return "Twr_NrKatalogowy";
                case opOrders.PolaDodatkowe.Kategoria_sprzedazy: return "Twr_KategoriaSprzedazy";
                case opOrders.PolaDodatkowe.Kategoria_zakupu: return "Twr_KategoriaZakupu";
                case opOrders.PolaDodatkowe.PkwiuCode: return "Twr_PKWiU";
                case opOrders.PolaDodatkowe.Opis: return "Twr_Opis";
                case opOrders.PolaDodatkowe.Kod_towaru_u_dostawcy: return "Twr_KodDostawcy";
                case opOrders.PolaDodatkowe.Kod_producenta: return "Twr_KodProducenta";
            }
            return "";
        }

        /// <summary>
        /// Jedna wartość szukana w symbolu lub polach dodatkowych (OR), gdy nic innego nie zawęża.
        /// </summary>
        private string DajFiltrNaTowary(orders.ParamTowary pt, string filtrNaTowary)
        {
            // A date, name, id or group already narrows the query, so the filter is returned as
            // given.
            if (!String.IsNullOrEmpty(pt.data) || !String.IsNullOrEmpty(pt.nazwa) || pt.id > 0 || pt.id_grupy > 0)
                return filtrNaTowary;

            List<string> lub = new List<string>();
            if (!String.IsNullOrEmpty(pt.symbol))
                lub.Add($"Twr_Kod = '{Esc(pt.symbol)}'");
            int[] idPol = { szablony.TemplateValues.id_pole1, szablony.TemplateValues.id_pole2, szablony.TemplateValues.id_pole3, szablony.TemplateValues.id_pole4 };
            string[] wartosci = { pt.pole1, pt.pole2, pt.pole3, pt.pole4 };
            for (int i = 0; i < idPol.Length; i++)
                if (idPol[i] > -1 && !String.IsNullOrEmpty(wartosci[i]) && DajKolumnePola(idPol[i]) != "")
                    lub.Add($"{DajKolumnePola(idPol[i])} = '{Esc(wartosci[i])}'");

            // Example: symbol A1 and pole2 X with the Opis field give " (Twr_Kod = 'A1' OR
            // Twr_Opis = 'X') ". This replaces the incoming filter instead of joining it with AND,
            // so an EAN condition passed in is dropped.
            return lub.Count == 0 ? filtrNaTowary : " (" + String.Join(" OR ", lub) + ") ";
        }

        /// <summary>
        /// Zakłada towary tak jak optima.ZalozKontrahentow kontrahentów: jeden Err na towar, w
        /// kolejności listy (nowe ID albo błąd 21).
        /// </summary>
        public T ZalozTowary<T>(List<orders.Towar> lista, orders.Login login)
        {
            List<threadServer.Err> errs = new List<threadServer.Err>();
            CALREBEXTwrb1.Towary tbo = (CALREBEXTwrb1.Towary)optimaStatic.Sesja.CreateObject("CALREBEX.Towary", null);

            foreach (orders.Towar t in lista)
            {
                try
                {
                    CALREBEXTwrb1.ITowar tw = (CALREBEXTwrb1.ITowar)tbo.AddNew(null);
                    tw.Kod = t.symbol;
                    tw.Nazwa = t.nazwa;
                    tw.EAN = t.ean;
                    tw.JM = t.jm;
                    optimaStatic.Sesja.Save();
                    // tw.ID is read after Save, so it holds the id assigned on saving.
                    errs.Add(new threadServer.Err() { id = tw.ID });
                }
                catch (Exception ex)
                {
                    LogStart.WriteLogGT(login.nazwa_terminala, "Błąd zakładania nowego towaru", ex.Message);
                    errs.Add(new threadServer.Err() { err = 21, errMsg = ex.Message });
                }
            }

            // Convert.ChangeType succeeds only when T is the list type or a type it implements.
            // Any other T throws to the caller.
            return (T)Convert.ChangeType(errs, typeof(T));
        }

        /// <summary>
        /// Atrybuty towarów Optimy: żadna znana tabela CALREBEX ich nie trzyma, więc lista jest pusta.
        /// </summary>
        public Dictionary<int, string> DajAtrybutyTowaru()
        {
            return new Dictionary<int, string>();
        }

        /// <summary>
        /// Pierwsza wartość wyniku albo null, gdy brak wiersza lub sesji.
        /// </summary>
        private object DajWartosc(string sql)
        {
            ADODB.Recordset rs = new ADODB.Recordset();
            // Any failure, including a missing session, gives null, which the EAN lookup treats as
            // not found.
            try
            {
                rs.Open(sql, optimaStatic.Sesja.Connection, ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockReadOnly, (int)ADODB.CommandTypeEnum.adCmdText);
                object w = rs.EOF ? null : rs.Fields[0].Value;
                rs.Close();
                return w;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, for example a'b
        /// becomes a''b. Null stays null.
        /// </summary>
        internal static string Esc(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
