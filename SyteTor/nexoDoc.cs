/*
 * Turns documents sent from a terminal into documents in the ERP through the Sfera handle. Doc
 * picks a branch by the manager type T and fills the header from the terminal's orders.Dokument.
 * It then fills positions, either through Pozycje or from a linked order, saves, and returns "ok"
 * or an error text instead of throwing. Pozycje prices each line and hands delivery codes to
 * PartieDostawy for receipts or PartieWydania for issues. After some successful saves,
 * ZrobAutomatycznyDokument builds a follow-on document when the matching Options.Settings switch
 * is on. ZwrocBlad turns a failed save into the text that Doc returns.
 */
using InsERT.Moria.Sfera;
using InsERT.Mox.ObiektyBiznesowe;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Klienci;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.Inwentaryzacja;
using InsERT.Moria.Uzytkownicy;
using InsERT.Mox.Ensemble;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Linq;
using InsERT.Mox.Narzedzia.BMF;
using InsERT.Moria.DaneDomyslne;
using InsERT.Moria.Serwisy.Usqlp;
using System;
using InsERT.Moria.Narzedzia;
using i = InsERT.Moria.Inwentaryzacja;
using InsERT.Mox.Validation;
using InsERT.Moria.Asortymenty.Towary;
using InsERT.Moria;
using System.Data;
using InsERT.Moria.BMF;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.Flagi;
using InsERT.Moria.Serwisy.Matryca;
using InsERT.Moria.Cenniki;
using InsERT.Moria.Skladnice;
using InsERT.Moria.Serwisy;
using System.Net.Mail;
using InsERT.Moria.Serwisy.ProgramPrzedstawicieliHandlowych;
using InsERT.Moria.GridCalendar.Model;
namespace SyteTor
{
    public class nexoDoc
    {
        /// <summary>
        /// Read from the static Nexo.sfera when the object is built, not from the instance passed
        /// in, so every document is created through that shared handle.
        /// </summary>
        private InsERT.Moria.Sfera.Uchwyt sfera;
        /// <summary>
        /// Only login.uzytkownik is read, in Doc, to find the ERP user who is set as the issuing
        /// person.
        /// </summary>
        private orders.Login login;
        private Nexo nexo;

        /// <summary>
        /// The Nexo instance is kept for ZapiszPolaWlasne, which Doc calls on most document types
        /// before their header fields are set.
        /// </summary>
        public nexoDoc(Nexo nexo)
        {
            sfera = Nexo.sfera;
            login = nexo.login;
            this.nexo = nexo;

        }

        /// <summary>
        /// Returns "ok" on success or a Polish error text. Failures in the main block are caught
        /// and returned as "(Doc)…" text, so callers must test the string and not wait for an
        /// exception. m is the source warehouse, and m2 is read only by the inter-warehouse branch.
        /// dokPowiazany is the linked document, and it must be non-null whenever zZamowienia is
        /// true, because that path joins against its positions. A T that matches no branch saves
        /// nothing and still returns "ok".
        /// </summary>
        public string Doc<T>(InsERT.Moria.ModelDanych.Magazyn m,InsERT.Moria.ModelDanych.Podmiot p, List<PozycjaDoc> asortymenty, InsERT.Moria.ModelDanych.Magazyn m2, InsERT.Moria.ModelDanych.Dokument dokPowiazany, orders.Dokument dokument, bool zZamowienia) where T : class
        { 
            string ret;


            // A null flag or category means the field is left at the value the new document
            // already has.
            InsERT.Moria.ModelDanych.FlagaWlasna flaga = null;
            InsERT.Moria.ModelDanych.KategoriaDokumentu kategoria = null;
            try
            {
                // A flag name or category set on the terminal must exist in the ERP. First throws
                // otherwise, and the error text is returned.
                if(!String.IsNullOrEmpty(dokument.flaga)) flaga = sfera.PodajObiektTypu<InsERT.Moria.Flagi.IFlagiWlasne>().Dane.Wszystkie().Where(q => q.Nazwa == dokument.flaga).First();
                // An id_kategorii of zero or less means no category is looked up.
                if (dokument.id_kategorii > 0) kategoria = sfera.PodajObiektTypu<IKategorieDokumentow>().Dane.Wszystkie().Where(q => q.Id == dokument.id_kategorii).First();
            }
            catch (Exception e)
            {
                // Returns before any document is created, so a bad flag name or category id leaves
                // nothing half-built.
                ret = "(Doc)Błąd zakładania dokumentu: (" + e.Message + ")"; return ret;
            }
            
            
            InsERT.Moria.ModelDanych.Uzytkownik uzytkownik = null;
            try
            {
                // Matches the ERP user by login, then goes through its person back to the user
                // record. If there is no match, First throws, the catch swallows it, and
                // uzytkownik stays null, so no issuing person is set.
                uzytkownik = InsERT.Moria.Sfera.UchwytRozszerzenia.Uzytkownicy(sfera).Dane.Wszystkie().Where(q => q.Login == login.uzytkownik).First().Osoba.Uzytkownik;
            }
            catch
            {

            }
            InsERT.Moria.ModelDanych.Osoba odbiorca = null;
            if (!String.IsNullOrEmpty(dokument.ktoOdebral))
            {
                try
                {
                    // ktoOdebral is also matched against user logins, but here the person is kept.
                    // If there is no match, odbiorca stays null and OdebralaOsoba is not set.
                    odbiorca = InsERT.Moria.Sfera.UchwytRozszerzenia.Uzytkownicy(sfera).Dane.Wszystkie().Where(q => q.Login == dokument.ktoOdebral).First().Osoba;
                }
                catch
                {

                }
            }


            
            

            try
            {
                // The manager object obtained for T decides which of the following type-test
                // blocks runs. Each block creates, fills and saves one kind of document inside its
                // own using.
                T d = sfera.PodajObiektTypu<T>();


                //PZ
                if (d is InsERT.Moria.Dokumenty.Logistyka.IPrzyjeciaZewnetrzne)
                {
                    // An external receipt is built from the default configuration for that
                    // document kind.
                    using (var dzialanie = (d as InsERT.Moria.Dokumenty.Logistyka.IPrzyjeciaZewnetrzne).Utworz(sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IKonfiguracje>().DaneDomyslne.PrzyjecieZewnetrzne))
                    {
                        dzialanie.Dane.Magazyn = m;
                        dzialanie.Dane.Podmiot = p;
                        nexo.ZapiszPolaWlasne<T>(dzialanie, dokument);
                        if (uzytkownik != null) dzialanie.Dane.WystawilaOsoba = uzytkownik.Osoba;
                        try
                        {
                            // Switches the business context to the branch given by the user's
                            // default branch symbol. With a null user or no default branch, the
                            // member access throws, the failure is only logged, and the receipt is
                            // still saved.
                            InsERT.Moria.Sfera.KontekstBiznesowyRozszerzenia.Kontekst(sfera).UstawOddzialWedlugSymbolu(uzytkownik.DomyslnyOddzial.Symbol);
                        }
                        catch(Exception ex)
                        {
                            LogStart.WriteLogGT("", "Niepowodzenie zapisu ODDZIAŁU w PZ", ex.Message);
                        }
                        if (odbiorca != null) dzialanie.Dane.OdebralaOsoba = odbiorca;
                        // If dokument.data cannot be converted, Convert.ToDateTime throws. The
                        // outer catch then returns a "(Doc)" error and nothing is saved.
                        dzialanie.Dane.DataWydaniaWystawienia = Convert.ToDateTime(dokument.data);
                        dzialanie.Dane.DataWprowadzenia = Convert.ToDateTime(dokument.data);
                        if (!String.IsNullOrEmpty(dokument.uwagi)) dzialanie.Dane.Uwagi = dokument.uwagi;
                        if (!String.IsNullOrEmpty(dokument.nr_oryginalny)) dzialanie.Dane.NumerZewnetrzny = dokument.nr_oryginalny;
                        if (kategoria != null) dzialanie.Dane.KategoriaDokumentu = kategoria;
                        if (flaga != null) dzialanie.Dane.FlagaWlasna = flaga;
                        if (zZamowienia)
                        {
                            var zredukowanePozycje = (dokPowiazany.Pozycje.Join(dokument.pozycje, r1 => r1.Id, r2 => r2.id, (r1, r2) => new { r1, r2 }).Where(a => a.r2.ilosc > 0)).Select(a => a.r1);
                            // When no line qualifies, "ok" is returned and the using disposes the
                            // unsaved receipt, so nothing is written.
                            if (zredukowanePozycje.Count() == 0)
                            {
                                ret = "ok";
                                return ret;
                            }
                            // The receipt is filled from the selected order lines. Each returned
                            // position carries PozycjeRealizowane, which points back to the order
                            // line it realises.
                            foreach (var poz in dzialanie.WypelnijNaPodstawieZD(zredukowanePozycje, dokPowiazany as InsERT.Moria.ModelDanych.DokumentZD))
                            {
                                try
                                {
                                    // Finds the terminal line through the first realised order
                                    // line and replaces the filled quantity with the counted one.
                                    // If no terminal line matches, the error is logged and the
                                    // position keeps the quantity the fill gave it.
                                    var pozycja = dokument.pozycje.Where(q => q.id == poz.PozycjeRealizowane.First().PozycjaRealizowanaId).First();
                                    poz.Ilosc = (decimal)pozycja.ilosc;
                                    if (pozycja.kodyDostawSN != null && pozycja.kodyDostawSN.Count > 0)
                                    {
                                        PartieDostawy(dzialanie, pozycja.kodyDostawSN, poz);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LogStart.WriteLogGT("", string.Format("Błąd: brak pozycji ZD lp: {0} na terminalu", poz.LP), ex.Message);
                                }


                            }
                        }
                        else
                        {
                            // The as-cast yields null when the linked document is not a
                            // DokumentHandlowy, which leaves the source document empty.
                            if (dokPowiazany != null) dzialanie.Dane.DokumentZrodlowy = dokPowiazany as InsERT.Moria.ModelDanych.DokumentHandlowy;
                            // The type code "PZ" makes Pozycje send delivery codes to
                            // PartieDostawy.
                            var wypelnij = Pozycje("PZ", dzialanie, asortymenty, p);
                            if(wypelnij != "ok")
                            {
                                ret = wypelnij;
                                return ret;
                            }
                        }
                        // When the save fails, ZwrocBlad supplies the text that is returned. The
                        // follow-on document below is only attempted after a successful save.
                        if (!dzialanie.Zapisz())
                        {
                            ret = ZwrocBlad(dzialanie);

                            return ret;
                        }
                        // Errors while building the follow-on document are logged inside
                        // ZrobAutomatycznyDokument and not returned, so Doc still returns "ok".
                        if (Options.Settings.FZdoPZ) ZrobAutomatycznyDokument("PZ", dzialanie.Dokument);

                        
                    }

                   

                }

                //PW
                if (d is InsERT.Moria.Dokumenty.Logistyka.IPrzychodyWewnetrzne)
                {
                    // An internal receipt sets no subject, external number or linked document. Its
                    // lines go through Pozycje with "PW", which uses PartieDostawy.
                    using (var dzialanie = (d as InsERT.Moria.Dokumenty.Logistyka.IPrzychodyWewnetrzne).Utworz(sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IKonfiguracje>().DaneDomyslne.PrzychodWewnetrzny))
                    {
                        dzialanie.Dane.Magazyn = m;
                        dzialanie.Dane.DataWydaniaWystawienia = Convert.ToDateTime(dokument.data);
                        nexo.ZapiszPolaWlasne<T>(dzialanie, dokument);
                        if (uzytkownik != null) dzialanie.Dane.WystawilaOsoba = uzytkownik.Osoba;
                        if (odbiorca != null) dzialanie.Dane.OdebralaOsoba = odbiorca;


                        dzialanie.Dane.DataWprowadzenia = Convert.ToDateTime(dokument.data);
                        if (!String.IsNullOrEmpty(dokument.uwagi)) dzialanie.Dane.Uwagi = dokument.uwagi;
                        if (kategoria != null) dzialanie.Dane.KategoriaDokumentu = kategoria;
                        if (flaga != null) dzialanie.Dane.FlagaWlasna = flaga;
                        
                
                        var wypelnij = Pozycje("PW", dzialanie, asortymenty, p);
                        if(wypelnij != "ok")
                        {
                            ret = wypelnij;
                            return ret;
                        }
                        
                        if (!dzialanie.Zapisz())
                        {
                            ret = ZwrocBlad(dzialanie);

                            return ret;
                        }

                    }

                }

                //RW
                if (d is InsERT.Moria.Dokumenty.Logistyka.IRozchodyWewnetrzne)
                {
                    // An internal issue is filled only through Pozycje. The "RW" code routes
                    // delivery codes to PartieWydania.
                    using (var dzialanie = (d as InsERT.Moria.Dokumenty.Logistyka.IRozchodyWewnetrzne).Utworz(sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IKonfiguracje>().DaneDomyslne.RozchodWewnetrzny))
                    {
                        dzialanie.Dane.Magazyn = m;

                        nexo.ZapiszPolaWlasne<T>(dzialanie, dokument);
                        if (uzytkownik != null) dzialanie.Dane.WystawilaOsoba = uzytkownik.Osoba;
                        dzialanie.Dane.DataWydaniaWystawienia = Convert.ToDateTime(dokument.data);
                        dzialanie.Dane.DataWprowadzenia = Convert.ToDateTime(dokument.data);
                        if (odbiorca != null) dzialanie.Dane.OdebralaOsoba = odbiorca;
                        if (!String.IsNullOrEmpty(dokument.uwagi)) dzialanie.Dane.Uwagi = dokument.uwagi;
                        if (kategoria != null) dzialanie.Dane.KategoriaDokumentu = kategoria;
                        if (flaga != null) dzialanie.Dane.FlagaWlasna = flaga;


                        var wypelnij = Pozycje("RW", dzialanie, asortymenty, p);
                        if(wypelnij != "ok")
                        {
                            ret = wypelnij;
                            return ret;
                        }
                        if (!dzialanie.Zapisz())
                        {
                            ret = ZwrocBlad(dzialanie);

                            return ret;
                        }

                    }
                }

                //MW
                if (d is InsERT.Moria.Dokumenty.Logistyka.IPrzyjeciaMiedzymagazynowe || d is InsERT.Moria.Dokumenty.Logistyka.IWydaniaMiedzymagazynowe)
                {
                    // An inter-warehouse move is done in two saves: an issue from m to m2, then a
                    // receipt built from that saved issue.
                    var konMW = InsERT.Moria.Sfera.UchwytRozszerzenia.Konfiguracje(sfera).DaneDomyslne.WydanieMiedzymagazynowe;

                    var wydMiedzy = InsERT.Moria.Sfera.UchwytRozszerzenia.WydaniaMiedzymagazynowe(sfera);
                    int dokumentMMWId = 0;
                    // Both warehouses are required. If either is null, no issue is made,
                    // dokumentMMWId stays 0, the receipt step is skipped, and "ok" is returned.
                    if (m != null && m2 != null)
                    {
                        using (var dzialanie = wydMiedzy.Utworz(konMW))
                        {
                            dzialanie.Dane.Magazyn = m;
                            dzialanie.Dane.MagazynDocelowy = m2;
                            if (uzytkownik != null) dzialanie.Dane.WystawilaOsoba = uzytkownik.Osoba;
                            dzialanie.Dane.DataWydaniaWystawienia = Convert.ToDateTime(dokument.data);
                            dzialanie.Dane.DataWprowadzenia = Convert.ToDateTime(dokument.data);
                            if (odbiorca != null) dzialanie.Dane.OdebralaOsoba = odbiorca;
                            if (!String.IsNullOrEmpty(dokument.uwagi)) dzialanie.Dane.Uwagi = dokument.uwagi;
                            if (kategoria != null) dzialanie.Dane.KategoriaDokumentu = kategoria;
                            if (flaga != null) dzialanie.Dane.FlagaWlasna = flaga;


                            // "MW" is in neither batch list in Pozycje, so delivery codes on these
                            // lines are not split.
                            var wypelnij = Pozycje("MW", dzialanie, asortymenty, p);
                            if(wypelnij != "ok")
                            {
                                ret = wypelnij;
                                return ret;
                            }
                            

                            if (dzialanie.Zapisz())
                            {
                                // The id is kept so the saved issue can be read back from the data
                                // set for the receipt step.
                                dokumentMMWId = dzialanie.Dane.Id;
                            }
                            else
                            {
                                ret = ZwrocBlad(dzialanie);
                                return ret;
                            }




                        }
                    }
                    

                    //PMW
                    
                    if(dokumentMMWId != 0)
                    {
                        // FirstOrDefault reloads the saved issue by the id taken after Zapisz.
                        // This is the document the receipt is based on.
                        var mww = wydMiedzy.Dane.Wszystkie().FirstOrDefault(q => q.Id == dokumentMMWId);
               


                        var konPMW = InsERT.Moria.Sfera.UchwytRozszerzenia.Konfiguracje(sfera).DaneDomyslne.PrzyjecieMiedzymagazynowe;

                        var przMiedzy = InsERT.Moria.Sfera.UchwytRozszerzenia.PrzyjeciaMiedzymagazynowe(sfera);
                        using (var przyjecieMMdz = przMiedzy.Utworz(konPMW))
                        {
                            // The receipt takes its warehouse and positions from the issue. A
                            // failed save returns the error, while the issue stays saved.
                            przyjecieMMdz.WypelnijNaPodstawieMMW(mww);
                            if (!przyjecieMMdz.Zapisz())
                            {
                                ret = ZwrocBlad(przyjecieMMdz);
                                return ret;
                            }
                        }
                    }

                }

                //WZ
                if (d is InsERT.Moria.Dokumenty.Logistyka.IWydaniaZewnetrzne)
                {
                    // The id_typ value -45 selects the issue configuration WydanieZewnetrzneZVAT
                    // and the type code "WV". Every other value uses the plain issue below.
                    if(dokument.id_typ == -45) //WZ-VAT
                    {
                        using (var dzialanie = (d as InsERT.Moria.Dokumenty.Logistyka.IWydaniaZewnetrzne).Utworz(sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IKonfiguracje>().DaneDomyslne.WydanieZewnetrzneZVAT))
                        {
                            dzialanie.Dane.Magazyn = m;
                            dzialanie.Dane.Podmiot = p;
                            nexo.ZapiszPolaWlasne<T>(dzialanie, dokument);
                            if (uzytkownik != null) dzialanie.Dane.WystawilaOsoba = uzytkownik.Osoba;
                            dzialanie.Dane.DataWydaniaWystawienia = Convert.ToDateTime(dokument.data);
                            dzialanie.Dane.DataWprowadzenia = Convert.ToDateTime(dokument.data);
                            if (odbiorca != null) dzialanie.Dane.OdebralaOsoba = odbiorca;
                            if (!String.IsNullOrEmpty(dokument.uwagi)) dzialanie.Dane.Uwagi = dokument.uwagi;
                            if (kategoria != null) dzialanie.Dane.KategoriaDokumentu = kategoria;
                            if (flaga != null) dzialanie.Dane.FlagaWlasna = flaga;
                            if (dokPowiazany != null) dzialanie.Dane.DokumentZrodlowy = dokPowiazany as InsERT.Moria.ModelDanych.DokumentHandlowy;
                            var wypelnij = Pozycje("WV", dzialanie, asortymenty, p);
                            if (wypelnij != "ok")
                            {
                                ret = wypelnij;
                                return ret;
                            }
                            if (!dzialanie.Zapisz())
                            {
                                ret = ZwrocBlad(dzialanie);

                                return ret;
                            }
                            // Both issue variants share the FSdoWZ switch and build a sales
                            // invoice from the saved issue.
                            if (Options.Settings.FSdoWZ) ZrobAutomatycznyDokument("WZ", dzialanie.Dokument);
                        }
                    }
                    else //WZ
                    {
                        using (var dzialanie = (d as InsERT.Moria.Dokumenty.Logistyka.IWydaniaZewnetrzne).Utworz(sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IKonfiguracje>().DaneDomyslne.WydanieZewnetrzne))
                        {
                            dzialanie.Dane.Magazyn = m;
                            dzialanie.Dane.Podmiot = p; 
                            nexo.ZapiszPolaWlasne<T>(dzialanie, dokument);
                            if (uzytkownik != null) dzialanie.Dane.WystawilaOsoba = uzytkownik.Osoba;
                            dzialanie.Dane.DataWydaniaWystawienia = Convert.ToDateTime(dokument.data);
                            dzialanie.Dane.DataWprowadzenia = Convert.ToDateTime(dokument.data);
                            if (odbiorca != null) dzialanie.Dane.OdebralaOsoba = odbiorca;
                            if (!String.IsNullOrEmpty(dokument.uwagi)) dzialanie.Dane.Uwagi = dokument.uwagi;
                            if (kategoria != null) dzialanie.Dane.KategoriaDokumentu = kategoria;
                            if (flaga != null) dzialanie.Dane.FlagaWlasna = flaga;

                            
                            if (zZamowienia)
                            {
                                // Uses the same join as the receipt path: only order lines the
                                // terminal returned with a positive quantity are used, and an
                                // empty result returns "ok" without saving.
                                var zredukowanePozycje = (dokPowiazany.Pozycje.Join(dokument.pozycje, r1 => r1.Id, r2 => r2.id, (r1, r2) => new { r1, r2 }).Where(a => a.r2.ilosc > 0)).Select(a => a.r1);
                                if (zredukowanePozycje.Count() == 0)
                                {
                                    ret = "ok";
                                    return ret;
                                }
                                // Only the first order position is checked for a realising
                                // position of TypDokumentu 64. The result decides the fill path
                                // for all lines.
                                if(dokPowiazany.Pozycje.First().ZnajdzPozycjeRealizujace((TypDokumentu)64).FirstOrDefault() != null)
                                {
                                    // One entry is collected per order line the terminal sent back
                                    // with a quantity, in order. Lines with no realising position add
                                    // none.
                                    List<PozycjaDokumentu> Zk = new List<PozycjaDokumentu>();
                                    foreach (var l in zredukowanePozycje)
                                    {
                                        // Takes only the first realising position of each order
                                        // line.
                                        var s = l.ZnajdzPozycjeRealizujace((TypDokumentu)64).FirstOrDefault();
                                        if (s != null) Zk.Add(s);
                                    }
                                    // The issue is filled from the realising positions gathered in
                                    // Zk, passing true as the second argument.
                                    foreach (var poz in dzialanie.WypelnijNaPodstawieDokumentuZaliczkowego(Zk, true))
                                    {
                                        try
                                        {
                                            // Only realised entries with RealizacjaZrodlowaId set
                                            // are considered. The first one's PozycjaRealizowanaId
                                            // gives the terminal line id. If there is no such
                                            // entry or terminal line, the failure is logged and
                                            // the filled quantity is kept.
                                            var pozycja = dokument.pozycje.Where(q => q.id == poz.PozycjeRealizowane.Where(r => r.RealizacjaZrodlowaId.HasValue).First().PozycjaRealizowanaId).First();
                                            poz.Ilosc = (decimal)pozycja.ilosc;
                                            if (pozycja.kodyDostawSN != null && pozycja.kodyDostawSN.Count > 0)
                                            {
                                                PartieWydania(dzialanie, pozycja.kodyDostawSN, poz);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            LogStart.WriteLogGT("", string.Format("Błąd: brak pozycji ZK lp: {0} na terminalu", poz.LP), ex.Message);
                                        }


                                    }
                                }
                                else
                                {
                                    // Without realising positions, the issue is filled directly
                                    // from the selected order lines and the linked order.
                                    foreach (var poz in dzialanie.WypelnijNaPodstawieZK(zredukowanePozycje, dokPowiazany))
                                    {
                                        try
                                        {
                                           
                                            // The terminal line is matched by the first realised
                                            // order line, as on the receipt path, and its delivery
                                            // codes go to PartieWydania.
                                            var pozycja = dokument.pozycje.Where(q => q.id == poz.PozycjeRealizowane.First().PozycjaRealizowanaId).First();
                                            poz.Ilosc = (decimal)pozycja.ilosc;
                                            if (pozycja.kodyDostawSN != null && pozycja.kodyDostawSN.Count > 0)
                                            {
                                                PartieWydania(dzialanie, pozycja.kodyDostawSN, poz);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            LogStart.WriteLogGT("", string.Format("Błąd: brak pozycji ZK lp: {0} na terminalu", poz.LP), ex.Message);
                                        }


                                    }
                                }

                                   
                            
                            }
                            else
                            {
                                // Without the order path, the linked document is only recorded as
                                // source and the lines come from asortymenty.
                                if (dokPowiazany != null) dzialanie.Dane.DokumentZrodlowy = dokPowiazany as InsERT.Moria.ModelDanych.DokumentHandlowy;
                                var wypelnij = Pozycje("WZ", dzialanie, asortymenty, p);
                                if (wypelnij != "ok")
                                {
                                    ret = wypelnij;
                                    return ret;
                                }
                            }
                            if (!dzialanie.Zapisz())
                            {
                                ret = ZwrocBlad(dzialanie);

                                return ret;
                            }
                            if (Options.Settings.FSdoWZ) ZrobAutomatycznyDokument("WZ", dzialanie.Dokument);


                        }
                    }
                    
                }

                //FS
                if (d is InsERT.Moria.Dokumenty.Logistyka.IDokumentySprzedazy)
                {
                    //FVAT
                    if (dokument.id_typ == -2)
                    {
                        // The id_typ value -2 selects the FakturaVAT configuration. The sales
                        // branches check -2, -16 and -9 in turn, and any other value creates
                        // nothing and returns "ok".
                        using (var dzialanie = (d as InsERT.Moria.Dokumenty.Logistyka.IDokumentySprzedazy).Utworz(sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IKonfiguracje>().DaneDomyslne.FakturaVAT))
                        {
                            dzialanie.Dane.Magazyn = m;
                            dzialanie.Dane.Podmiot = p;
                            if (uzytkownik != null) dzialanie.Dane.WystawilaOsoba = uzytkownik.Osoba;
                            if (odbiorca != null) dzialanie.Dane.OdebralaOsoba = odbiorca;
                            dzialanie.Dane.DataWydaniaWystawienia = Convert.ToDateTime(dokument.data);
                            dzialanie.Dane.DataWprowadzenia = Convert.ToDateTime(dokument.data);
                            if (!String.IsNullOrEmpty(dokument.uwagi)) dzialanie.Dane.Uwagi = dokument.uwagi;
                            if (kategoria != null) dzialanie.Dane.KategoriaDokumentu = kategoria;
                            
                            // "FS" routes delivery codes to PartieWydania.
                            var wypelnij = Pozycje("FS", dzialanie, asortymenty, p);
                            if (wypelnij != "ok")
                            {
                                ret = wypelnij;
                                return ret;
                            }

                            try
                            {
                                var podmioty = sfera.PodajObiektTypu<InsERT.Moria.Klienci.IPodmioty>();
                                // The customer is looked up by dokument.id_kontrahenta, not by the
                                // p argument that was set as the document subject.
                                Podmiot podmiot = sfera.PodajObiektTypu<InsERT.Moria.Klienci.IPodmioty>().Dane.Wszystkie().Where(q => q.Id == dokument.id_kontrahenta).FirstOrDefault();
                                IPodmiot kontrahent = podmioty.Znajdz(podmiot);
                                var formaPlat = kontrahent.Dane.DomyslneFormyPlatnosci.FirstOrDefault();
                                // With no default payment form, the thrown exception sends control
                                // to the catch, which records an immediate payment instead.
                                if (formaPlat == null) throw new Exception();
                                // Recalculates first so that KwotaDoZaplaty holds the current
                                // total when the deferred payment is added for that whole amount.
                                dzialanie.Przelicz();
                                dzialanie.Platnosci.DodajPlatnoscOdroczona(formaPlat.FormaPlatnosci, dzialanie.Dokument.KwotaDoZaplaty);
                            }
                            catch
                            {
                                dzialanie.Platnosci.DodajDomyslnaPlatnoscNatychmiastowaNaKwoteDokumentu();
                            }
                            
                            
                            
                            if (!dzialanie.Zapisz())
                            {
                                ret = ZwrocBlad(dzialanie);

                                return ret;
                            }

                        }
                    }

                    //PARAGON IMIENNY
                    if (dokument.id_typ == -16)
                    {
                        // The id_typ value -16 selects the ParagonImienny configuration. It gets a
                        // subject and always an immediate payment for the document amount.
                        using (var dzialanie = (d as InsERT.Moria.Dokumenty.Logistyka.IDokumentySprzedazy).Utworz(sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IKonfiguracje>().DaneDomyslne.ParagonImienny))
                        {
                            dzialanie.Dane.Magazyn = m;
                            dzialanie.Dane.Podmiot = p;
                            if (uzytkownik != null) dzialanie.Dane.WystawilaOsoba = uzytkownik.Osoba;
                            dzialanie.Dane.DataWydaniaWystawienia = Convert.ToDateTime(dokument.data);
                            if (odbiorca != null) dzialanie.Dane.OdebralaOsoba = odbiorca;
                            dzialanie.Dane.DataWprowadzenia = Convert.ToDateTime(dokument.data);
                            if (!String.IsNullOrEmpty(dokument.uwagi)) dzialanie.Dane.Uwagi = dokument.uwagi;
                            if (kategoria != null) dzialanie.Dane.KategoriaDokumentu = kategoria;
                            var wypelnij = Pozycje("PI", dzialanie, asortymenty, p);
                            if (wypelnij != "ok")
                            {
                                ret = wypelnij;
                                return ret;
                            }
                            dzialanie.Platnosci.DodajDomyslnaPlatnoscNatychmiastowaNaKwoteDokumentu();
                            
                            if (!dzialanie.Zapisz())
                            {
                                ret = ZwrocBlad(dzialanie);

                                return ret;
                            }

                        }
                    }

                    //PARAGON
                    if (dokument.id_typ == -9)
                    {
                        // The id_typ value -9 selects the Paragon configuration. No subject is
                        // set, and an immediate payment for the document amount is added before
                        // saving.
                        using (var dzialanie = (d as InsERT.Moria.Dokumenty.Logistyka.IDokumentySprzedazy).Utworz(sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IKonfiguracje>().DaneDomyslne.Paragon))
                        {
                            dzialanie.Dane.Magazyn = m;
                            if (uzytkownik != null) dzialanie.Dane.WystawilaOsoba = uzytkownik.Osoba;
                            dzialanie.Dane.DataWydaniaWystawienia = Convert.ToDateTime(dokument.data);
                            dzialanie.Dane.DataWprowadzenia = Convert.ToDateTime(dokument.data);
                            if (odbiorca != null) dzialanie.Dane.OdebralaOsoba = odbiorca;
                            if (!String.IsNullOrEmpty(dokument.uwagi)) dzialanie.Dane.Uwagi = dokument.uwagi;
                            if (kategoria != null) dzialanie.Dane.KategoriaDokumentu = kategoria;
                            var wypelnij = Pozycje("PA", dzialanie, asortymenty, p);
                            if (wypelnij != "ok")
                            {
                                ret = wypelnij;
                                return ret;
                            }
                            dzialanie.Platnosci.DodajDomyslnaPlatnoscNatychmiastowaNaKwoteDokumentu();
                            
                            if (!dzialanie.Zapisz())
                            {
                                ret = ZwrocBlad(dzialanie);

                                return ret;
                            }

                        }
                    }
                }

                //FZ
                if (d is InsERT.Moria.Dokumenty.Logistyka.IDokumentyZakupu)
                {
                    // A purchase invoice always gets an immediate payment. The "FZ" code makes
                    // Pozycje split delivery codes as receipts through PartieDostawy.
                    using (var dzialanie = (d as InsERT.Moria.Dokumenty.Logistyka.IDokumentyZakupu).Utworz(sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IKonfiguracje>().DaneDomyslne.FakturaZakupuVAT))
                    {
                        dzialanie.Dane.Magazyn = m;
                        dzialanie.Dane.Podmiot = p;
                        if (uzytkownik != null) dzialanie.Dane.WystawilaOsoba = uzytkownik.Osoba;
                        dzialanie.Dane.DataWydaniaWystawienia = Convert.ToDateTime(dokument.data);
                        dzialanie.Dane.DataWprowadzenia = Convert.ToDateTime(dokument.data);
                        if (odbiorca != null) dzialanie.Dane.OdebralaOsoba = odbiorca;
                        if (!String.IsNullOrEmpty(dokument.uwagi)) dzialanie.Dane.Uwagi = dokument.uwagi;
                        if (kategoria != null) dzialanie.Dane.KategoriaDokumentu = kategoria;
                        var wypelnij = Pozycje("FZ", dzialanie, asortymenty, p);
                        if (wypelnij != "ok")
                        {
                            ret = wypelnij;
                            return ret;
                        }
                        dzialanie.Platnosci.DodajDomyslnaPlatnoscNatychmiastowaNaKwoteDokumentu();
                        
                        if (!dzialanie.Zapisz())
                        {
                            ret = ZwrocBlad(dzialanie);

                            return ret;
                        }

                    }
                }


                //ZD
                if (d is InsERT.Moria.Dokumenty.Logistyka.IZamowieniaDoDostawcow)
                {
                    using (var dzialanie = (d as InsERT.Moria.Dokumenty.Logistyka.IZamowieniaDoDostawcow).Utworz(sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IKonfiguracje>().DaneDomyslne.ZamowienieDoDostawcy))
                    {
                        dzialanie.Dane.Magazyn = m;
                        dzialanie.Dane.Podmiot = p;
                        nexo.ZapiszPolaWlasne<T>(dzialanie, dokument);
                        if (uzytkownik != null) dzialanie.Dane.WystawilaOsoba = uzytkownik.Osoba;
                        dzialanie.Dane.DataWydaniaWystawienia = Convert.ToDateTime(dokument.data);
                        dzialanie.Dane.DataWprowadzenia = Convert.ToDateTime(dokument.data);
                        if (odbiorca != null) dzialanie.Dane.OdebralaOsoba = odbiorca;
                        if (!String.IsNullOrEmpty(dokument.uwagi)) dzialanie.Dane.Uwagi = dokument.uwagi;
                        if (kategoria != null) dzialanie.Dane.KategoriaDokumentu = kategoria;
                        if (flaga != null) dzialanie.Dane.FlagaWlasna = flaga;


                        if (dokPowiazany != null)
                        {
                            // The as-cast gives null when the linked document is not a DokumentZD.
                            dzialanie.Dane.DokumentZrodlowy = dokPowiazany as InsERT.Moria.ModelDanych.DokumentZD;
                            // A non-empty external number on the linked document is copied as this
                            // document's external number.
                            if (!String.IsNullOrEmpty(dokPowiazany.NumerZewnetrzny)) dzialanie.Dane.NumerZewnetrzny = dokPowiazany.NumerZewnetrzny;

                        }

                        // "ZD" is in neither batch list in Pozycje, so delivery codes are not
                        // used.
                        var wypelnij = Pozycje("ZD", dzialanie, asortymenty, p);
                        if(wypelnij != "ok")
                        {
                            ret = wypelnij;
                            return ret;
                        }
                        if (!dzialanie.Zapisz())
                        {
                            ret = ZwrocBlad(dzialanie);

                            return ret;
                        }
                        // With PZdoZD on, a receipt is built from the just-saved supplier order.
                        if (Options.Settings.PZdoZD) ZrobAutomatycznyDokument("ZD", dzialanie.Dokument);


                    }
                }

                //ZK
                if (d is InsERT.Moria.Dokumenty.Logistyka.IZamowieniaOdKlientow)
                {
                    using (var dzialanie = (d as InsERT.Moria.Dokumenty.Logistyka.IZamowieniaOdKlientow).Utworz(sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IKonfiguracje>().DaneDomyslne.ZamowienieOdKlienta))
                    {
                        dzialanie.Dane.Magazyn = m;
                        dzialanie.Dane.Podmiot = p;


                        nexo.ZapiszPolaWlasne<T>(dzialanie, dokument);


                        if (uzytkownik != null) dzialanie.Dane.WystawilaOsoba = uzytkownik.Osoba;
                        dzialanie.Dane.DataWydaniaWystawienia = Convert.ToDateTime(dokument.data);
                        dzialanie.Dane.DataWprowadzenia = Convert.ToDateTime(dokument.data);
                        if (odbiorca != null) dzialanie.Dane.OdebralaOsoba = odbiorca;
                        if (!String.IsNullOrEmpty(dokument.uwagi)) dzialanie.Dane.Uwagi = dokument.uwagi;
                        // The terminal's original number is written first. A non-empty external
                        // number on a linked document, set just below, replaces it.
                        if (!String.IsNullOrEmpty(dokument.nr_oryginalny)) dzialanie.Dane.NumerZewnetrzny = dokument.nr_oryginalny;
                        if (kategoria != null) dzialanie.Dane.KategoriaDokumentu = kategoria;
                        if (flaga != null) dzialanie.Dane.FlagaWlasna = flaga;


                        if (dokPowiazany != null)
                        {

                            dzialanie.Dane.DokumentZrodlowy = dokPowiazany as InsERT.Moria.ModelDanych.DokumentZK;
                            if (!String.IsNullOrEmpty(dokPowiazany.NumerZewnetrzny)) dzialanie.Dane.NumerZewnetrzny = dokPowiazany.NumerZewnetrzny;

                        }

                        var wypelnij = Pozycje("ZK", dzialanie, asortymenty, p);
                        if(wypelnij != "ok")
                        {
                            ret = wypelnij;
                            return ret;
                        }
                        if (!dzialanie.Zapisz())
                        {
                            ret = ZwrocBlad(dzialanie);

                            return ret;
                        }
                        // The two switches are independent. With both on, a customer order
                        // produces an issue and a supplier order, each logged separately on
                        // failure.
                        if (Options.Settings.WZdoZK) ZrobAutomatycznyDokument("ZK", dzialanie.Dokument);
                        if (Options.Settings.ZDdoZK) ZrobAutomatycznyDokument("ZD_ZK", dzialanie.Dokument);

                    }
                }

                //IS
                if (d is InsERT.Moria.Inwentaryzacja.IInwentaryzacje)
                {
                    // The nested catches give each step its own tag, Doc1 to Doc4 plus Doc2.x, so
                    // the returned text shows where creation stopped.
                    try
                    {
                        var dok = (d as InsERT.Moria.Inwentaryzacja.IInwentaryzacje);
                        using (IInwentaryzacja dzialanie = dok.Utworz(sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IKonfiguracje>().DaneDomyslne.Inwentaryzacja))
                        {
                            try
                            {
                                dzialanie.Dane.Magazyn = m;
                            }
                            catch (Exception e)
                            {
                                string info = "";
                                // The detail is "M" when the warehouse is null, otherwise the
                                // warehouse name. It becomes "dok" when the document object is
                                // null.
                                if (m == null) info = "M"; else info += m.Nazwa;
                                if (dzialanie == null) info = "dok";
                                ret = "(Doc2.0)Błąd zakładania dokumentu: (" + e.Message + string.Format(")\n{0}", info); return ret;
                            }
                            




                            IEnumerable<IUproszczonaPozycjaInwentaryzacji> dodane;
                            IEnumerable<Asortyment> asortymentyPozycji = null;
                            try
                            {
                                // Select is lazy, so the products are read inside Dodaj. On
                                // failure, the catch walks them again to list names such as
                                // "A;B;".
                                asortymentyPozycji = asortymenty.Select(q => q.asortyment);
                                dodane = dzialanie.Pozycje.Dodaj(asortymentyPozycji);
                            }
                            catch (Exception e)
                            {
                                string nazwy = "";
                                try
                                {
                                    foreach (var t in asortymentyPozycji)
                                    {
                                        nazwy += t.Nazwa + ";";
                                    }
                                }
                                catch(Exception e2)
                                {
                                    // When listing the names fails too, both messages are returned
                                    // with the Doc2.2 tag.
                                    ret = string.Format("(Doc2.2)Błąd zakładania dokumentu:({0}), ({1})",e.Message,e2.Message); return ret;
                                }
                                
                                ret = "(Doc2.1)Błąd zakładania dokumentu: (" + e.Message + ")\n"+nazwy; return ret;
                            }
                            
                            
                            // Dodaj returns one simplified position per product. Each is edited
                            // between RozpocznijEdycje and ZakonczEdycje.
                            foreach (IUproszczonaPozycjaInwentaryzacji pozycja in dodane)
                            {
                                try
                                {
                                    pozycja.RozpocznijEdycje();
                                    // Uses the quantity of the first terminal line with the same
                                    // product id, so a product sent twice takes only its first
                                    // count. A product with no matching line makes First throw,
                                    // and Doc3 is returned.
                                    pozycja.KorektaDoSpisow = asortymenty.Where(q => q.asortyment.Id == pozycja.IdAsortymentu).First().ilosc;



                                    pozycja.ZakonczEdycje();
                                }
                                catch (Exception e)
                                {
                                    ret = "(Doc3)Błąd zakładania dokumentu: (" + e.Message + ")"; return ret;
                                }
                            }
                            try
                            {
                                // A save that throws is reported with Doc4. A save that returns
                                // false is reported through ZwrocBlad.
                                if (!dzialanie.Zapisz())
                                {
                                    ret = ZwrocBlad(dzialanie);
                                    return ret;
                                }
                            }
                            catch(Exception e)
                            {
                                ret = "(Doc4)Błąd zakładania dokumentu: (" + e.Message + ")"; return ret;
                            }
                            

                        }
                    }
                    catch(Exception e)
                    {
                        ret = "(Doc1)Błąd zakładania dokumentu: (" + e.Message + ")"; return ret;
                    }


                }

                if (d is InsERT.Moria.Inwentaryzacja.ISpisyInwentaryzacyjne)
                {
                    var dok = (d as InsERT.Moria.Inwentaryzacja.ISpisyInwentaryzacyjne);
                    // A stock-count sheet is built from the default SpisInwentaryzacyjny
                    // configuration with one position per terminal line. Duplicates are added as
                    // they come.
                    using (ISpisInwentaryzacyjny dzialanie = dok.Utworz(sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IKonfiguracje>().DaneDomyslne.SpisInwentaryzacyjny))
                    {
                        try
                        {

                            dzialanie.Dane.Magazyn = m;

                            if (!String.IsNullOrEmpty(dokument.uwagi)) dzialanie.Dane.Uwagi = dokument.uwagi;
                            // Each count is recorded in the unit the terminal used, or in the
                            // product's base unit when the product has no unit of that symbol.
                            foreach (var pozycja in asortymenty) dzialanie.Pozycje.Dodaj(pozycja.asortyment, pozycja.ilosc, pozycja.asortyment.JednostkiMiar.FirstOrDefault(q => q.JednostkaMiary.Symbol == pozycja.jm) ?? pozycja.asortyment.PodstawowaJednostkaMiaryAsortymentu);


                            // The save result is checked inside the try, so an exception from
                            // Zapisz is also returned with the Doc-IS tag.
                            if (!dzialanie.Zapisz())
                            {
                                ret = ZwrocBlad(dzialanie);
                                return ret;
                            }
                        }
                        catch (Exception e)
                        {
                            ret = "(Doc-IS)Błąd zakładania dokumentu: (" + e.Message + ")"; return ret;
                        }


                        }
                }


            }
            catch (Exception e)
            {
                ret = "(Doc)Błąd zakładania dokumentu: (" + e.Message + ")"; return ret;
            }
          
            // Reached when a branch saved its document, when a T matched no branch, or when a
            // required warehouse was missing for the inter-warehouse move.
            ret = "ok";
            return ret;
        }

        /// <summary>
        /// Adds one document position per terminal line to t, which must be a document business
        /// object that also exposes IPozycjeDokumentu. typ only selects delivery-code handling and
        /// names the document in the error text. It returns "ok", or an error text for the first
        /// line that fails. Earlier lines stay in the unsaved document, and the caller then returns
        /// without saving.
        /// </summary>
        public string Pozycje(string typ, object t, List<PozycjaDoc> asortymenty, InsERT.Moria.ModelDanych.Podmiot podmiot)
        {
          

            // The price source comes from the template settings and applies to every line of the
            // document.
            int id_ceny = szablony.TemplateValues.id_ceny_dok;

            // The values 21 and 0 are both treated like 1, so the record price is used for them.
            if (id_ceny == 21 || id_ceny == 0) id_ceny = 1;

            

            foreach (var pozycja in asortymenty)
            {

               

                // Lines with a zero quantity are skipped. Negative quantities are still added.
                if (pozycja.ilosc == 0)
                {
                    continue;
                }
                try
                {
                    var jmd = pozycja.asortyment.JednostkaSprzedazy;
                    try
                    {
                        // The sales unit is the default. It is replaced by the product's unit
                        // whose symbol equals pozycja.jm, and with no match the catch keeps the
                        // sales unit.
                        jmd = pozycja.asortyment.JednostkiMiar.Where(q => q.JednostkaMiary.Symbol == pozycja.jm).First();
                    }
                    catch
                    {

                    }
                    decimal przelicznik = 1;
                    try
                    {
                        // The unit's first subordinate-unit conversion supplies the multiplier for
                        // every price set below. Without one, the multiplier stays 1. Example: a
                        // multiplier of 12 and a record price of 2.50 give a net price before
                        // discount of 30.00.
                        przelicznik = jmd.PrzelicznikJednostkiPodrzednej.First().LiczbaJednostkiNadrzednej;
                    }
                    catch
                    {

                    }




                    // The quantity is added in the chosen unit. The price is then set per that
                    // unit by multiplying with przelicznik.
                    var dok_poz = (t as InsERT.Moria.Dokumenty.Logistyka.IPozycjeDokumentu).Dodaj(pozycja.asortyment, pozycja.ilosc, jmd as InsERT.Moria.ModelDanych.JednostkaMiaryAsortymentu);

                    dok_poz.Opis = pozycja.opis;

                    // 1 uses the record price, 2 the collector price as net, and 3 the collector
                    // price as gross. Other values skip these three lines.
                    if (id_ceny == 1) dok_poz.Cena.NettoPrzedRabatem = przelicznik * dok_poz.CenaEwidencyjna;
                    if (id_ceny == 2) dok_poz.Cena.NettoPrzedRabatem = przelicznik * pozycja.cenaZkolektora;
                    if (id_ceny == 3) dok_poz.Cena.BruttoPrzedRabatem = przelicznik * pozycja.cenaZkolektora;



                    // The price list id is the offset from the base. Example: 1000007 takes the
                    // net price from list 7, and 2000003 takes the gross price from list 3. The
                    // bounds are exclusive, so exactly 1000000 or 2000000 sets no price. A product
                    // missing from the list makes First throw, and the line's error text is
                    // returned.
                    if (id_ceny > 1000000 && id_ceny < 2000000) //CENA NETTO          
                    {
                        int id_cennika = id_ceny - 1000000;
                        var cena = pozycja.asortyment.PozycjeCennika.Where(q => q.Cennik.Id == id_cennika).First();
                        dok_poz.Cena.NettoPrzedRabatem = przelicznik * cena.CenaNetto;

                    }
                    if (id_ceny > 2000000 && id_ceny < 3000000) //CENA BRUTTO
                    {
                        int id_cennika = id_ceny - 2000000;
                        var cena = pozycja.asortyment.PozycjeCennika.Where(q => q.Cennik.Id == id_cennika).First();
                        dok_poz.Cena.BruttoPrzedRabatem = przelicznik * cena.CenaBrutto;

                    }

                    // This runs after the template pricing, so a customer's extra price list
                    // overrides it. The override also resets the discount to zero and sets net
                    // price before and after discount to the same value. It uses the list's net
                    // price times przelicznik. If the product is missing from that list,
                    // First throws and the catch keeps the template price.
                    if (podmiot != null)
                    {
                        try
                        {
                            // The subject is reloaded as a business object to reach its extra
                            // price list.
                            var podmioty = InsERT.Moria.Sfera.UchwytRozszerzenia.Podmioty(sfera);
                            var kontrahent = podmioty.Znajdz(podmiot);
                            if (kontrahent != null && kontrahent.Dane.CennikDodatkowy != null)
                            {
                                var c = przelicznik * kontrahent.Dane.CennikDodatkowy.PozycjeCennika.Where(a => a.Asortyment.Id == pozycja.asortyment.Id).First().CenaNetto;
                                dok_poz.Cena.NettoPrzedRabatem = dok_poz.Cena.NettoPoRabacie = c;
                                dok_poz.Cena.RabatProcent = 0;


                            }
                        }
                        catch
                        {

                        }
                        
                    }

                    // Delivery codes are split only for the type codes listed. PZ, FZ and PW are
                    // treated as receipts, and WZ, WV, FS, PA, PI and RW as issues. Any other code
                    // ignores them.
                    if (pozycja.kodyDostawSN != null && pozycja.kodyDostawSN.Count > 0)
                    {
                        if (typ == "PZ" || typ == "FZ" || typ == "PW")
                        {
                            PartieDostawy(t, pozycja.kodyDostawSN, dok_poz);
                        }
                        if (typ == "WZ" || typ=="WV" || typ == "FS" || typ == "PA" || typ == "PI" || typ == "RW")
                        {
                            PartieWydania(t, pozycja.kodyDostawSN, dok_poz);
                        }
                    }

                }
                catch (Exception e)
                {
                    // The text names the type code and asks the user to change the price setting,
                    // because a missing price list entry is one way to get here.
                    string ret = string.Format("Błąd przypisania ceny w pozycji w dokumencie: {0}, ({1}), zmień cenę w ustawieniach!",typ, e.Message);
                    
                    return ret;
                    
                }




            }
            return "ok";
        }

        /// <summary>
        /// Assigns counted quantities to delivery codes on an issue position. It starts a split,
        /// zeroes every row the split proposes, and then sets the quantity of the row whose
        /// KodDostawy matches each code. Example: proposed rows A=5 and B=3 with terminal codes A:2
        /// give A=2 and B=0. Unknown codes are logged and skipped. A repeated code keeps the last
        /// quantity. Any other failure is logged and not returned.
        /// </summary>
        private void PartieWydania(object t, List<orders.RozbicieKodDostawcySN> kodyDostawSN, PozycjaDokumentu poz)
        {
            try
            {
                var doc = (IDokumentZRozbiciem)t;
                IRozbiciePozycjiRozchodowe rozbicie = (IRozbiciePozycjiRozchodowe)doc.RozpocznijRozbicie(poz); //IRozbiciePozycjiPrzyjeciowe / IRozbiciePozycjiRozchodowe

                foreach(var rozb in rozbicie.Pozycje)
                {
                    rozb.Ilosc = 0;
                }
                foreach (orders.RozbicieKodDostawcySN sn in kodyDostawSN)
                {
                    try
                    {
                       
                        rozbicie.Pozycje.Where(a => a.KodDostawy == sn.sn).First().Ilosc = (decimal)sn.ilosc;
                       
                    }
                    catch(Exception e)
                    {
                        LogStart.WriteLogGT("Partie", string.Format("WZ - Nie znaleziono parti o kodzie: {0}, ({1})", sn.sn, poz.AsortymentAktualny.Nazwa), e.Message);
                    }





                }

                rozbicie.ZakonczRozbicie();
            }
            catch (Exception e)
            {
                LogStart.WriteLogGT("Partie",string.Format("WZ - Błąd zapisu parti dostawcy. Towar: {0} ", poz.AsortymentAktualny.Nazwa), e.Message);
            }
        }
        /// <summary>
        /// Builds a receipt split with one row per delivery code. The split's first existing row
        /// takes the first code, and DodajPozycje adds a row for each further code, with i counting
        /// codes handled. Example: codes X:4 and Y:6 give the first row X with 4 and a new row Y
        /// with 6. Failures are logged and not returned.
        /// </summary>
        private void PartieDostawy(object t, List<orders.RozbicieKodDostawcySN> kodyDostawSN, PozycjaDokumentu poz)
        {
            int i = 0;
            try
            {
                var doc = (IDokumentZRozbiciem)t;
                IRozbiciePozycjiPrzyjeciowe rozbicie = (IRozbiciePozycjiPrzyjeciowe)doc.RozpocznijRozbicie(poz); //IRozbiciePozycjiPrzyjeciowe / IRozbiciePozycjiRozchodowe

                var pozycja = rozbicie.Pozycje.First();
                foreach (var sn in kodyDostawSN)
                {
                    if (i > 0) pozycja = rozbicie.DodajPozycje();
                    pozycja.Ilosc = (decimal)sn.ilosc;
                    pozycja.KodDostawy = sn.sn;
                    i++;
                }

                rozbicie.ZakonczRozbicie();
            }
            catch(Exception e)
            {
                LogStart.WriteLogGT("Partie", string.Format("PZ - Błąd zapisu parti dostawcy. Towar: {0} ", poz.AsortymentAktualny.Nazwa), e.Message);
            }
        }

       /// <summary>
       /// Builds a follow-on document from the saved dok, chosen by the type code. The return value
       /// of Zapisz is not checked, and any exception, including a failed cast when dok is of
       /// another kind, is only logged. An unknown code does nothing.
       /// </summary>
       public void ZrobAutomatycznyDokument(string typ, InsERT.Moria.ModelDanych.Dokument dok)
        {
            
            switch(typ)
            {
                case "PZ":
                    try
                    {
                        var dokFZ = InsERT.Moria.Sfera.UchwytRozszerzenia.DokumentyZakupu(sfera).UtworzFaktureZakupu();
                        using (var dzialanie = dokFZ)
                        {
                            // The same receipt is passed both as the one-element source list and
                            // as the main source, with grouping method value 1.
                            dzialanie.WypelnijNaPodstawiePZ(new List<InsERT.Moria.ModelDanych.DokumentPZ> { (InsERT.Moria.ModelDanych.DokumentPZ)dok },(InsERT.Moria.ModelDanych.DokumentPZ)dok,
                                new ParametryGrupowaniaDZ { MetodaGrupowaniaPozycji = (MetodaGrupowaniaPozycji)1 });
                            dzialanie.Zapisz();
                        }
                    }
                    catch(Exception e)
                    {
                        LogStart.WriteLogGT("", "Błąd zakładania dokumentu automatycznego FZ do PZ: ", e.Message);
                    }
                    break;

                case "ZD":
                    try
                    {
                        var dok_przyj = InsERT.Moria.Sfera.UchwytRozszerzenia.PrzyjeciaZewnetrzne(sfera);
                        using (var dzialanie = dok_przyj.Utworz(sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IKonfiguracje>().DaneDomyslne.PrzyjecieZewnetrzne))
                        {

                            // A receipt is built from the saved supplier order through the default
                            // receipt configuration.
                            dzialanie.WypelnijNaPodstawieZD(new List<InsERT.Moria.ModelDanych.DokumentZD> { (InsERT.Moria.ModelDanych.DokumentZD)dok },(InsERT.Moria.ModelDanych.DokumentZD)dok,
                                new ParametryGrupowaniaPodstawowe { MetodaGrupowaniaPozycji = (MetodaGrupowaniaPozycji)1 });
                            dzialanie.Zapisz();
                        }
                    }
                    catch (Exception e)
                    {
                        LogStart.WriteLogGT("", "Błąd zakładania dokumentu automatycznego PZ do FZ: ", e.Message);
                    }
                    break;

                case "WZ":
                    try
                    {
                        var dokFS = InsERT.Moria.Sfera.UchwytRozszerzenia.DokumentySprzedazy(sfera).UtworzFaktureSprzedazy();
                        using (var dzialanie = dokFS)
                        {
                            // A sales invoice is built from the saved issue, passed as both the
                            // list and the main source.
                            dzialanie.WypelnijNaPodstawieWZ(new List<InsERT.Moria.ModelDanych.DokumentWZ> { (InsERT.Moria.ModelDanych.DokumentWZ)dok }, (InsERT.Moria.ModelDanych.DokumentWZ)dok,
                                new ParametryGrupowaniaDS { MetodaGrupowaniaPozycji = (MetodaGrupowaniaPozycji)1 });
                            dzialanie.Zapisz();
                        }
                    }
                    catch (Exception e)
                    {
                        LogStart.WriteLogGT("", "Błąd zakładania dokumentu automatycznego FS do WZ: ", e.Message);
                    }
                    break;

                case "ZK":
                    try
                    {
                        var dok_przyj = InsERT.Moria.Sfera.UchwytRozszerzenia.WydaniaZewnetrzne(sfera);
                        using (var dzialanie = dok_przyj.Utworz(sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IKonfiguracje>().DaneDomyslne.WydanieZewnetrzne))
                        {

                            // An issue is built from the saved customer order through the default
                            // issue configuration.
                            dzialanie.WypelnijNaPodstawieZK(new List<InsERT.Moria.ModelDanych.Dokument> { (InsERT.Moria.ModelDanych.DokumentZK)dok }, (InsERT.Moria.ModelDanych.DokumentZK)dok,
                                new ParametryGrupowaniaPodstawowe { MetodaGrupowaniaPozycji = (MetodaGrupowaniaPozycji)1 });
                            dzialanie.Zapisz();
                        }
                    }
                    catch (Exception e)
                    {
                        LogStart.WriteLogGT("", "Błąd zakładania dokumentu automatycznego WZ do FS: ", e.Message);
                    }
                    break;

                case "ZD_ZK":
                    try
                    {
                        var dok_przyj = InsERT.Moria.Sfera.UchwytRozszerzenia.ZamowieniaDoDostawcow(sfera);
                        using (var dzialanie = dok_przyj.Utworz(sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IKonfiguracje>().DaneDomyslne.ZamowienieDoDostawcy))
                        {
                            // A supplier order is built from the saved customer order. Its
                            // supplier is then set by a fixed symbol, regardless of the customer
                            // on the source.
                            dzialanie.WypelnijNaPodstawieZK(new List<InsERT.Moria.ModelDanych.DokumentZK> { (InsERT.Moria.ModelDanych.DokumentZK)dok }, (MetodaGrupowaniaPozycji)1);
                            dzialanie.PodmiotyDokumentu.UstawDostawceWedlugSymbolu("ALA");
                            dzialanie.Zapisz();
                        }
                    }
                    catch (Exception e)
                    {
                        LogStart.WriteLogGT("", "Błąd zakładania dokumentu automatycznego ZD do ZK: ", e.Message);
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns the key of the first member error of the first error as text. If either
        /// collection is empty or null, the exception moves to the catch. That path asks
        /// Rozszerzenia.PodajBledy for all errors and returns the first whose severity name
        /// contains "error" in any letter case. Otherwise it falls back to a fixed message.
        /// </summary>
        internal string ZwrocBlad(InsERT.Mox.ObiektyBiznesowe.IObiektBiznesowy dok)
        {
            try
            {
                return dok.Bledy.FirstOrDefault().MemberErrors.FirstOrDefault().Key.ToString();
            }
            catch
            {
                BladInfo[] bledy = Rozszerzenia.PodajBledy(sfera,dok);
                foreach(BladInfo b in bledy)
                {
                    if(b.Waznosc.ToString().ToLower().Contains("error"))
                    {
                        return b.Tresc;
                    }
                }
            }
            return "Sfera nie zwróciła błędu";
        }






        /// <summary>
        /// One line sent from the terminal. ilosc is in the unit whose symbol is jm. cenaZkolektora
        /// is used only for price sources 2 and 3. kodyDostawSN lists delivery codes with their
        /// quantities.
        /// </summary>
        public class PozycjaDoc
        {
            public Asortyment asortyment;
            public decimal ilosc;
            public decimal cenaZkolektora;
            public string opis;
            public string jm;
            public List<orders.RozbicieKodDostawcySN> kodyDostawSN;
        }
    }
}
