/*
 * Part of the Nexo class that handles custom flags and custom fields on documents and reads
 * delivery batches from the sfera session. ZmienFlage3na4 sets one custom flag on each source
 * document in a chain. The custom-field code reads a field's index from the bracketed suffix of
 * its name and checks it against the definitions cached in defPolaWlasneGARRENIX.
 * InitDefPolaWlasne must fill that cache before CzyPoleWlasneOk runs, because both the SQL select
 * builder and ZapiszPoleWlasne depend on it. WyslijRozbicieTowaruNaPartie lists batches by opening
 * a release document that is never saved.
 */
using InsERT.Mox.Core;
using System;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Data;
using System.Linq;
using System.ServiceProcess;

namespace SyteTor
{
    public partial class Nexo
    {
        /// <summary>
        /// Sets the flag named by szablony.TemplateValues.flaga4 on the source document of document
        /// id, not on document id itself. For each of ZK, ZD, PZ and WZ/WV it loads the document,
        /// follows DokumentZrodlowy to its source, sets and saves that source, then recurses with
        /// the source's id. For a chain 30 → 20 → 10 it flags 20 and then 10. Any other typ does
        /// nothing.
        /// </summary>
        private void ZmienFlage3na4(int id, string typ)
        {
            // Any First() that finds no match throws, for example a missing flag name or an id
            // that does not exist. The catch below logs it and stops the rest of the chain.
            try
            {
                var flag = sfera.PodajObiektTypu<InsERT.Moria.Flagi.IFlagiWlasne>().Dane.Wszystkie().Where(q => q.Nazwa == szablony.TemplateValues.flaga4).First();

                switch (typ)
                {
                    case "ZK":
                        InsERT.Moria.ModelDanych.DokumentZK zk = sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IZamowieniaOdKlientow>().Dane.Wszystkie().Where(q => q.Id == id).First();
                        // When the document has no source, the recursion ends here and nothing is
                        // written.
                        if (zk.DokumentZrodlowy == null) return;
                        InsERT.Moria.ModelDanych.DokumentZK zkdok = sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IZamowieniaOdKlientow>().Dane.Wszystkie().Where(q => q.Id == zk.DokumentZrodlowy.Id).First();
                        // The data row from Wszystkie() is only used for navigation. Writing goes
                        // through the business object returned by Znajdz, which is the one that
                        // has Zapisz.
                        InsERT.Moria.Dokumenty.Logistyka.IZamowienieOdKlienta zkdok1 = sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IZamowieniaOdKlientow>().Znajdz(zkdok);
                        zkdok1.Dane.FlagaWlasna = flag;
                        zkdok1.Zapisz();
                        // The recursion passes the source's id, so the next call flags the
                        // source's own source. Chains stay within one document type.
                        if (zkdok.DokumentZrodlowy != null) ZmienFlage3na4(zkdok.Id, typ);
                        break;
                    case "ZD":
                        InsERT.Moria.ModelDanych.DokumentZD zd = sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IZamowieniaDoDostawcow>().Dane.Wszystkie().Where(q => q.Id == id).First();
                        if (zd.DokumentZrodlowy == null) return;
                        InsERT.Moria.ModelDanych.DokumentZD zddok = sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IZamowieniaDoDostawcow>().Dane.Wszystkie().Where(q => q.Id == zd.DokumentZrodlowy.Id).First();
                        InsERT.Moria.Dokumenty.Logistyka.IZamowienieDoDostawcy zddok1 = sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IZamowieniaDoDostawcow>().Znajdz(zddok);
                        zddok1.Dane.FlagaWlasna = flag;
                        zddok1.Zapisz();
                        if (zddok.DokumentZrodlowy != null) ZmienFlage3na4(zddok.Id, typ);
                        break;
                    case "PZ":
                        InsERT.Moria.ModelDanych.DokumentPZ pz = sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IPrzyjeciaZewnetrzne>().Dane.Wszystkie().Where(q => q.Id == id).First();
                        if (pz.DokumentZrodlowy == null) return;
                        InsERT.Moria.ModelDanych.DokumentPZ pzdok = sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IPrzyjeciaZewnetrzne>().Dane.Wszystkie().Where(q => q.Id == pz.DokumentZrodlowy.Id).First();
                        InsERT.Moria.Dokumenty.Logistyka.IPrzyjecieZewnetrzne pzdok1 = sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IPrzyjeciaZewnetrzne>().Znajdz(pzdok);
                        pzdok1.Dane.FlagaWlasna = flag;
                        pzdok1.Zapisz();
                        if (pzdok.DokumentZrodlowy != null) ZmienFlage3na4(pzdok.Id, typ);
                        break;
                    // WV is handled exactly like WZ, through the external release collection.
                    case "WV":
                    case "WZ":
                        InsERT.Moria.ModelDanych.DokumentWZ wz = sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IWydaniaZewnetrzne>().Dane.Wszystkie().Where(q => q.Id == id).First();
                        if (wz.DokumentZrodlowy == null) return;
                        InsERT.Moria.ModelDanych.DokumentWZ wzdok = sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IWydaniaZewnetrzne>().Dane.Wszystkie().Where(q => q.Id == wz.DokumentZrodlowy.Id).First();
                        InsERT.Moria.Dokumenty.Logistyka.IWydanieZewnetrzne wzdok1 = sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IWydaniaZewnetrzne>().Znajdz(wzdok);
                        wzdok1.Dane.FlagaWlasna = flag;
                        wzdok1.Zapisz();
                        if (wzdok.DokumentZrodlowy != null) ZmienFlage3na4(wzdok.Id, typ);
                        break;
                }
            }
            catch (Exception ex)
            {
                LogStart.WriteLogGT(null, string.Format("Błąd zmiany flagi 3 na 4 dokumentu ({0}): {1}", typ, ex.Message), "");
            }
        }

        /// <summary>
        /// Builds a comma-prefixed column fragment for a SELECT. For a valid field with index S1
        /// and numerPola 2 it returns ",S1 AS dok_pole2 ". An unknown field still produces a
        /// dok_pole2 column, filled with an empty string, so the query keeps the same shape either
        /// way.
        /// </summary>
        private string DajSelectDlaPolWlasnych(int typDok, string nazwaPola, int numerPola)
        {
            string indeksPola;
            if (CzyPoleWlasneOk(nazwaPola, typDok, out indeksPola))
            {
                return string.Format(",{0} AS dok_pole{1} ", indeksPola, numerPola);
            }
            else return string.Format(",dok_pole{0} = '' ", numerPola);
        }

        /// <summary>
        /// Returns the text inside the last parenthesised part of the name. "Uwagi (S1)" gives
        /// "S1", and a name without '(' gives "". Each '(' clears what was collected so far, and a
        /// '(' that is never closed collects up to the end of the name.
        /// </summary>
        public static string DajIndeksPolaWlasnego(string nazwaPola)
        {
            string indeks = "";
            bool czyWNawiasie = false;
            for (int i = 0; i < nazwaPola.Length; i++)
            {
                if (nazwaPola[i] == '(')
                {
                    indeks = "";
                    czyWNawiasie = true;
                }
                else if (nazwaPola[i] == ')')
                {
                    czyWNawiasie = false;
                }
                else
                {
                    if (czyWNawiasie) indeks += nazwaPola[i].ToString();
                }
            }
            return indeks;
        }

        private string DajJoinDlaPolWlasnych(string typDok)
        {
            // Joins the custom-field table for the document type given as a suffix. "ZK" gives
            // Dokumenty_PolaWlasneDokumentZK_Adv2. The surrounding query must expose the document
            // table as Dokumenty.
            string tableName = string.Format("ModelDanychContainer.Dokumenty_PolaWlasneDokument{0}_Adv2", typDok);
            return string.Format(" LEFT JOIN {0} ON {1}.Id = Dokumenty.Id ", tableName, tableName);
        }

        public void InitDefPolaWlasne()
        {
            // Loads the custom-field definitions for the logged-in entity. CzyPoleWlasneOk runs
            // LINQ over this list, so it has to be filled first.
            defPolaWlasneGARRENIX = new sql.FlagiPolaWlasne().Fill(sql.FlagiPolaWlasne.Typ.PoleWlasne, login.podmiot);
        }

        /// <summary>
        /// Returns true when nazwaPola matches a definition for the document type, and outputs the
        /// column index to use. An exact name match keeps the index parsed from nazwaPola.
        /// </summary>
        public bool CzyPoleWlasneOk(string nazwaPola, int typDok, out string indeksPola)
        {
            indeksPola = DajIndeksPolaWlasnego(nazwaPola);
            orders.TypyZmiennych typPola = orders.TypyZmiennych.tekst;
            switch (indeksPola.FirstOrDefault())
            {
                case 'S':
                    typPola = orders.TypyZmiennych.tekst;
                    break;
                case 'L':
                    typPola = orders.TypyZmiennych.tekst;
                    break;
                case 'I':
                    typPola = orders.TypyZmiennych.num0;
                    break;
                case 'D':
                    typPola = orders.TypyZmiennych.num2;
                    break;
                case 'T':
                    typPola = orders.TypyZmiennych.data;
                    break;
            }
            if (defPolaWlasneGARRENIX.Where(a => (a.nazwa == nazwaPola && a.komentarz == DajTypPoId(typDok))).FirstOrDefault() != null) return true;
            else
            {
                nazwaPola = WywalIndeksPolaWlasnego(nazwaPola);
                // Fallback match: the names are compared without their bracketed suffix, for the
                // same document type, and idGrupy must equal the type from the index letter. If
                // "Uwagi (S1)" has no exact match but "Uwagi (S3)" is defined as text, the output
                // index becomes "S3".
                var definicja = defPolaWlasneGARRENIX.Where(a => (WywalIndeksPolaWlasnego(a.nazwa) == nazwaPola && a.komentarz == DajTypPoId(typDok) && a.idGrupy == (int) typPola)).FirstOrDefault();
                if (definicja != null)
                {
                    indeksPola = DajIndeksPolaWlasnego(definicja.nazwa);
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Zapisuje pola wlasne zdefiniowane w orders.Dokument, obiekt musi spelniac interface IObityektBiznesowy (IPrzyjeciaZewnetrzne, IWydaniaZewnetrzne )
        /// </summary>
        public void ZapiszPolaWlasne<T>(InsERT.Mox.ObiektyBiznesowe.IObiektBiznesowy dok, orders.Dokument d)
        {
            // Does nothing unless custom flags are enabled in the settings.
            if (Options.Settings.FlagiWlasne)
            {
                try
                {
                    // Template fields 1–3 are paired by position with d.pola_wlasne[0..2]. An
                    // empty template name skips its pair. An exception in one call, including a
                    // list shorter than the index used, skips the fields after it and is logged
                    // once.
                    if (!string.IsNullOrEmpty(szablony.TemplateValues.pole1)) ZapiszPoleWlasne<T>(dok, szablony.TemplateValues.pole1, d.pola_wlasne[0].wartosc, d.pola_wlasne[0].typ, d.id_typ);
                    if (!string.IsNullOrEmpty(szablony.TemplateValues.pole2)) ZapiszPoleWlasne<T>(dok, szablony.TemplateValues.pole2, d.pola_wlasne[1].wartosc, d.pola_wlasne[1].typ, d.id_typ);
                    if (!string.IsNullOrEmpty(szablony.TemplateValues.pole3)) ZapiszPoleWlasne<T>(dok, szablony.TemplateValues.pole3, d.pola_wlasne[2].wartosc, d.pola_wlasne[2].typ, d.id_typ);
                }
                catch (Exception ex)
                {
                    LogStart.WriteLogGT(null, "Błąd zapisu pola własnego:", ex.Message);
                }
            }
        }

        /// <summary>
        /// Converts the text value to the declared type and stores it on the business object under
        /// the field name without its index. Nothing is saved here, so the caller must save the
        /// document. A field that fails CzyPoleWlasneOk is skipped without logging.
        /// </summary>
        private void ZapiszPoleWlasne<T>(InsERT.Mox.ObiektyBiznesowe.IObiektBiznesowy dok, string nazwaPola, string wartosc, orders.TypyZmiennych typ, int typDok)
        {
            string indeksPola;
            if (!CzyPoleWlasneOk(nazwaPola, typDok, out indeksPola)) return;
            string nazwaPolaDef = WywalIndeksPolaWlasnego(nazwaPola);
            try
            {
                object wartoscPola = null;
                switch (typ)
                {
                    case orders.TypyZmiennych.tekst:
                        wartoscPola = wartosc;
                        break;
                    case orders.TypyZmiennych.num0:
                        wartoscPola = Convert.ToInt32(wartosc);
                        break;
                    case orders.TypyZmiennych.num2:
                        // The '.' is replaced with ',' before the current-culture conversion, so
                        // "12.50" is read as "12,50". num3 is converted the same way.
                        wartoscPola = Convert.ToDecimal(wartosc.Replace('.', ','));
                        break;
                    case orders.TypyZmiennych.num3:
                        wartoscPola = Convert.ToDecimal(wartosc.Replace('.', ','));
                        break;
                    case orders.TypyZmiennych.data:
                        wartoscPola = Convert.ToDateTime(wartosc);
                        break;
                }

                // Only the six document interfaces listed here receive the value. For any other
                // object the converted value is dropped without an error.
                if (dok is InsERT.Moria.Dokumenty.Logistyka.IPrzyjecieZewnetrzne) (dok as InsERT.Moria.Dokumenty.Logistyka.IPrzyjecieZewnetrzne).Dane.PolaWlasneAdv2.Set<object>(nazwaPolaDef, wartoscPola);
                if (dok is InsERT.Moria.Dokumenty.Logistyka.IWydanieZewnetrzne) (dok as InsERT.Moria.Dokumenty.Logistyka.IWydanieZewnetrzne).Dane.PolaWlasneAdv2.Set<object>(nazwaPolaDef, wartoscPola);
                if (dok is InsERT.Moria.Dokumenty.Logistyka.IPrzychodWewnetrzny) (dok as InsERT.Moria.Dokumenty.Logistyka.IPrzychodWewnetrzny).Dane.PolaWlasneAdv2.Set<object>(nazwaPolaDef, wartoscPola);
                if (dok is InsERT.Moria.Dokumenty.Logistyka.IRozchodWewnetrzny) (dok as InsERT.Moria.Dokumenty.Logistyka.IRozchodWewnetrzny).Dane.PolaWlasneAdv2.Set<object>(nazwaPolaDef, wartoscPola);
                if (dok is InsERT.Moria.Dokumenty.Logistyka.IZamowienieDoDostawcy) (dok as InsERT.Moria.Dokumenty.Logistyka.IZamowienieDoDostawcy).Dane.PolaWlasneAdv2.Set<object>(nazwaPolaDef, wartoscPola);
                if (dok is InsERT.Moria.Dokumenty.Logistyka.IZamowienieOdKlienta) (dok as InsERT.Moria.Dokumenty.Logistyka.IZamowienieOdKlienta).Dane.PolaWlasneAdv2.Set<object>(nazwaPolaDef, wartoscPola);

            }
            catch (Exception ex)
            {
                LogStart.WriteLogGT(null, string.Format("Błąd zapisu pola własnego: {0}", nazwaPola), ex.Message);
            }
        }

        public string WywalIndeksPolaWlasnego(string pole)
        {
            // Null or empty input gives "".
            if (string.IsNullOrEmpty(pole)) return "";
            // The loop leaves i at the last '(' found at position 1 or later, so a '(' at position
            // 0 is never used.
            int i = 0;
            while (pole.IndexOf('(', i + 1) > -1) i = pole.IndexOf('(', i + 1);

            // Cuts from one character before the '(' to the end, so the separator before the
            // bracket goes too. With "Uwagi (S1)" the result is "Uwagi". If there is no '(' after
            // the first character, i is 0 and the name is kept as it is.
            if (i > 0) pole = (pole.Remove(i - 1));
            return pole;
        }

/// <summary>
/// Pobiera partie dla towaru i magazynu
/// </summary>
        public List<orders.RozbicieDostawTowaruNaPartie> WyslijRozbicieTowaruNaPartie<T>(orders.ParamRozbiciaDostawTowaruNaPartie param)
        {
            // An empty list means no batches, or no match for the serial number. null means the
            // lookup itself failed.
            List<orders.RozbicieDostawTowaruNaPartie> partie = new List<orders.RozbicieDostawTowaruNaPartie>();

            //Jeżeli jest podany numer seryjny     
            if (!string.IsNullOrEmpty(param.sn))
            {
                // Finds the item of the batch whose receipt has this number. Quotes are doubled so
                // the value stays inside the SQL literal. If the query returns rows, the first one
                // replaces param.idTowaru.
                DataTable t = SelectSQL("SELECT Asortyment_Id FROM ModelDanychContainer.Partie " +
                                "INNER JOIN ModelDanychContainer.Przyjecia ON Przyjecia.Id = Przyjecie_Id " +
                                string.Format("WHERE Numer='{0}'", param.sn.Replace("'", "''")));

                if (t == null || t.Rows.Count == 0) return partie;
                param.idTowaru = Convert.ToInt32(t.Rows[0]["Asortyment_Id"].ToString());
            }

            //T - jest zawsze Wydanie zewnetrzne
            var wz = sfera.PodajObiektTypu<T>();

            try
            {
                var magazyn = sfera.PodajObiektTypu<InsERT.Moria.ModelOrganizacyjny.IMagazyny>().Dane.Wszystkie().Where(p => p.Id == param.idMag).First();
                // A new external release is created in memory only to run the batch split. T must
                // be the external-release collection, otherwise the cast gives null and the catch
                // returns null. The using block disposes the document without Zapisz.
                using (var daneNowegoDokumentu = (wz as InsERT.Moria.Dokumenty.Logistyka.IWydaniaZewnetrzne).Utworz(sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IKonfiguracje>().DaneDomyslne.WydanieZewnetrzne))
                {
                    daneNowegoDokumentu.Dane.Magazyn = magazyn;
                    var nowaPozycja = daneNowegoDokumentu.Pozycje.Dodaj(param.idTowaru);

                    //Rozbijamy rozchod
                    var dokumentZRozbiciem = (InsERT.Moria.Dokumenty.Logistyka.IDokumentZRozbiciem)daneNowegoDokumentu;
                    // Starting the split on the single added item lists every receipt batch
                    // available for it in this warehouse, with the quantity still available.
                    var rozbicieDlaPozycji = (InsERT.Moria.Dokumenty.Logistyka.IRozbiciePozycjiRozchodowe)dokumentZRozbiciem.RozpocznijRozbicie(nowaPozycja);
                    foreach (var pozycjaRozbicia in rozbicieDlaPozycji.Pozycje)
                    {
                        orders.RozbicieDostawTowaruNaPartie partia = new orders.RozbicieDostawTowaruNaPartie();

                        // Receipt dates are sent as yyyy-MM-dd text.
                        partia.data = pozycjaRozbicia.DataPrzychodu.ToString("yyyy-MM-dd");
                        partia.dostepne = pozycjaRozbicia.IloscDostepna;
                        partia.jm = pozycjaRozbicia.PozycjaPrzychodujaca.AsortymentAktualny.PodstawowaJednostkaMiaryAsortymentu.JednostkaMiary.Symbol;
                        partia.nazwa = pozycjaRozbicia.PozycjaPrzychodujaca.AsortymentAktualny.Nazwa;
                        partia.nrDokumentu = pozycjaRozbicia.PozycjaPrzychodujaca.Dokument.NumerWewnetrzny.PelnaSygnatura;
                        partia.sn = pozycjaRozbicia.KodDostawy;
                        partia.idTowaru = pozycjaRozbicia.PozycjaPrzychodujaca.AsortymentAktualny.Id;

                        partie.Add(partia);
                    }
                    // The split is cancelled once the batches have been read, so no allocation
                    // from these batches is kept.
                    rozbicieDlaPozycji.AnulujRozbicie();
                }
            }
            catch (Exception ex)
            {
                // On failure no list is returned, so the terminal is told there is no result.
                LogStart.WriteLogGT(null, "Bład pobierania parti dostaw dla wydań", ex.Message);
                return null;
            }
            return partie;
        }
    }
}
