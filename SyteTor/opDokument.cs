using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SyteTor
{
    /// <summary>
    /// Dokumenty Optimy: odczyt przez SQL klasy dokument, zapis przez sesję optimaStatic.
    /// Żaden plik nie nazywa tabel ani obiektów dokumentów Optimy; nazwy poniżej idą za konwencją
    /// CALREBEX z optima.cs (tabela jak obiekt sesji, kolumny Prefiks_, id Prefiks_PrefiksId).
    /// </summary>
    public class opDokument : dokument
    {
        /// <summary>
        /// Nullable ids become 0 here, matching the filters where 0 means none. The trailing space
        /// lets WHERE or ORDER BY be appended directly.
        /// </summary>
        const string naglowek = "SELECT Dok_DokId AS id, Dok_Data AS data, Dok_Typ AS id_typ, Dok_Numer AS nr, ISNULL(Dok_KntId, 0) AS id_kontrahenta, " +
            "ISNULL(Dok_MagId, 0) AS id_magazynu, ISNULL(Dok_MagDocId, 0) AS id_magazynu_do, Dok_Opis AS uwagi, Dok_NumerObcy AS nr_oryginalny, Dok_Termin AS termin FROM CALREBEX.Dokumenty ";

        orders.Login login;

        public opDokument(orders.Login login)
        {
            this.login = login;
        }

        /// <summary>
        /// Nagłówki dokumentów według filtrów terminala; 0 i pusty tekst nie filtrują.
        /// </summary>
        public List<orders.Dokument> PobierzListeDokumentow(orders.ParamDokumenty pd)
        {
            // Conditions are joined with AND, and an empty list emits no WHERE. For id_typ 5 and
            // numerDok "12" the query ends "WHERE Dok_Typ = 5 AND Dok_Numer LIKE '%12%' ORDER BY
            // Dok_Data, Dok_DokId". Text goes through opTowary.Esc, while ids are inserted
            // directly.
            List<string> w = new List<string>();
            if (pd.id_typ > 0) w.Add($"Dok_Typ = {pd.id_typ}");
            if (pd.id_magazynu > 0) w.Add($"Dok_MagId = {pd.id_magazynu}");
            if (pd.id_kontrahenta > 0) w.Add($"Dok_KntId = {pd.id_kontrahenta}");
            if (!string.IsNullOrEmpty(pd.data_od)) w.Add($"Dok_Data >= '{opTowary.Esc(pd.data_od)}'");
            if (!string.IsNullOrEmpty(pd.data_do)) w.Add($"Dok_Data <= '{opTowary.Esc(pd.data_do)}'");
            if (!string.IsNullOrEmpty(pd.numerDok)) w.Add($"Dok_Numer LIKE '%{opTowary.Esc(pd.numerDok)}%'");
            // Dok_DokId breaks ties between documents of the same date.
            return WypelnijDokumenty(naglowek + (w.Count > 0 ? "WHERE " + string.Join(" AND ", w) + " " : "") + "ORDER BY Dok_Data, Dok_DokId", null);
        }

        /// <summary>
        /// Wybrane dokumenty z pozycjami; dokument, którego nie ma w bazie, jest pomijany.
        /// </summary>
        public List<orders.Dokument> PobierzDokumenty(List<orders.Dokument> lista)
        {
            List<orders.Dokument> wynik = new List<orders.Dokument>();
            foreach (orders.Dokument d in lista)
            {
                // This runs one query per requested document and reads only d.id. An unknown id
                // returns no row and is skipped. A repeated id is returned twice.
                foreach (orders.Dokument dok in WypelnijDokumenty(naglowek + $"WHERE Dok_DokId = {d.id}", null))
                {
                    dok.pozycje = new List<orders.DocumentLine>();
                    // The LEFT JOIN keeps lines whose product row is gone. Their name and unit are
                    // DBNull, which ToString turns into an empty string.
                    DataTable dt = DajSql("SELECT DoE_DoEId AS id, DoE_TwrId AS id_towaru, DoE_Ilosc AS ilosc, DoE_Cena AS cena, Twr_Nazwa AS nazwa, Twr_JM AS jm " +
                        $"FROM CALREBEX.DokElementy LEFT JOIN CALREBEX.Towary ON Twr_TwrId = DoE_TwrId WHERE DoE_DokId = {dok.id} ORDER BY DoE_DoEId");
                    // A null table leaves the document with an empty line list.
                    if (dt != null)
                        foreach (DataRow r in dt.Rows)
                            dok.pozycje.Add(new orders.DocumentLine
                            {
                                id = Convert.ToInt32(r["id"]),
                                id_towaru = Convert.ToInt32(r["id_towaru"]),
                                ilosc_su = Convert.ToDouble(r["ilosc"]),
                                cena = r["cena"] == DBNull.Value ? 0 : Convert.ToDouble(r["cena"]),
                                nazwa = r["nazwa"].ToString(),
                                jm = r["jm"].ToString()
                            });
                    wynik.Add(dok);
                }
            }
            return wynik;
        }

        /// <summary>
        /// Arkusz inwentaryzacyjny z terminala zakładany jako dokument AI.
        /// </summary>
        public threadServer.Err AIP(orders.Dokument d, string terminal)
        {
            return Zrob(d, (int)NormalniDokumenty.AI, terminal);
        }

        public threadServer.Err ZrobDokumnet(orders.Dokument d, string terminal)
        {
            // The type comes from the terminal. AIP uses the same path but forces AI.
            return Zrob(d, d.id_typ, terminal);
        }

        /// <summary>
        /// Nowy dokument z pozycjami terminala; Err niesie jego id i numer albo błąd 21.
        /// </summary>
        threadServer.Err Zrob(orders.Dokument d, int typ, string terminal)
        {
            try
            {
                CALREBEXHeal.Dokumenty dokumenty = (CALREBEXHeal.Dokumenty)optimaStatic.Sesja.CreateObject("CALREBEX.Dokumenty", null);
                CALREBEXHeal.IDokument dok = (CALREBEXHeal.IDokument)dokumenty.AddNew(null);
                dok.Typ = typ;
                dok.MagazynID = d.id_magazynu;
                dok.MagazynDocID = d.id_magazynu_do;
                dok.KontrahentID = d.id_kontrahenta;
                dok.Opis = d.uwagi;
                dok.NumerObcy = d.nr_oryginalny;
                // Null pozycje counts as no lines, so only the header is saved.
                foreach (orders.DocumentLine p in d.pozycje ?? new List<orders.DocumentLine>())
                {
                    CALREBEXHeal.IElement e = (CALREBEXHeal.IElement)dok.Elementy.AddNew(null);
                    e.TowarID = p.id_towaru;
                    e.Ilosc = p.ilosc;
                    e.Cena = p.cena;
                }
                // Save runs only after every line is added. Any exception before it is logged
                // under the terminal and returned as error 21.
                optimaStatic.Sesja.Save();
                return new threadServer.Err() { id = dok.ID, numerDok = dok.Numer };
            }
            catch (Exception ex)
            {
                LogStart.WriteLogGT(terminal, "Błąd zakładania dokumentu", ex.Message);
                return new threadServer.Err(ex.Message, 21);
            }
        }

        /// <summary>
        /// Ilości zebrane na terminalu wpisane w pozycje istniejącego dokumentu (po id pozycji).
        /// </summary>
        public threadServer.Err Kompletuj(orders.Dokument d, string terminal)
        {
            try
            {
                CALREBEXHeal.Dokumenty dokumenty = (CALREBEXHeal.Dokumenty)optimaStatic.Sesja.CreateObject("CALREBEX.Dokumenty", null);
                CALREBEXHeal.IDokument dok = (CALREBEXHeal.IDokument)dokumenty[$"Dok_DokId={d.id}"];
                foreach (CALREBEXHeal.IElement e in dok.Elementy)
                {
                    // Lines are matched by position id, and for a duplicated id only the first
                    // match counts. Document lines the terminal did not send keep their quantity,
                    // and sent ids missing from the document are ignored.
                    orders.DocumentLine p = (d.pozycje ?? new List<orders.DocumentLine>()).FirstOrDefault(q => q.id == e.ID);
                    if (p != null)
                        e.Ilosc = p.ilosc;
                }
                optimaStatic.Sesja.Save();
                return new threadServer.Err() { id = dok.ID, numerDok = dok.Numer };
            }
            catch (Exception ex)
            {
                // The log names the document number so a failed picking can be traced.
                LogStart.WriteLogGT(terminal, "Błąd kompletacji dokumentu: " + d.nr, ex.Message);
                return new threadServer.Err(ex.Message, 21);
            }
        }

        /// <summary>
        /// Pola własne nagłówka: żaden plik nie nazywa ich źródła w Optimie, więc lista zostaje bez zmian.
        /// </summary>
        public void PolaWlasneNaglowkaDok(string podmiot, sql.FlagiPolaWlasne fpw)
        {
        }
    }
}
