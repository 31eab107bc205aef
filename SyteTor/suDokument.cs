using InsERT;
using System;
using System.Globalization;

namespace SyteTor
{
    /// <summary>
    /// Zakłada w Subiekcie/Navireo dokument z terminala (obiekt dokumentu jest późno wiązany, jak COM).
    /// </summary>
    public class suDokument
    {
        /// <summary>
        /// The outcome is reported only through err: id and number on success, code 4 and a message
        /// on failure. Nothing is thrown to the caller.
        /// </summary>
        public void ZrobDokument(orders.Dokument d, subiekt su, threadServer.Err err)
        {
            dynamic dok = null;
            try
            {
                // Set on the shared insert object rather than on the document, before the document
                // is created. It is not restored afterwards.
                if (d.id_magazynu > 0) su.insert.MagazynId = d.id_magazynu;
                // An unsupported type throws here, before dok is assigned, so it is reported as
                // code 4 and the finally block has nothing to release.
                dok = DajNowyDokument(d.id_typ, su.insert);
                if (d.id_magazynu_do > 0) dok.MagazynDoId = d.id_magazynu_do;
                if (d.id_kontrahenta > 0) dok.KontrahentId = d.id_kontrahenta;
                // The date is parsed with the invariant culture. An unparsable value throws, and
                // no document is saved.
                if (!String.IsNullOrEmpty(d.data)) dok.Data = DateTime.Parse(d.data, CultureInfo.InvariantCulture);
                if (!String.IsNullOrEmpty(d.uwagi)) dok.Uwagi = d.uwagi;
                if (!String.IsNullOrEmpty(d.nr_oryginalny)) dok.NumerOryginalny = d.nr_oryginalny;
                if (d.pozycje != null)
                    foreach (orders.DocumentLine p in d.pozycje)
                    {
                        // Every line sets quantity and price, even when they are zero. Unit and
                        // description are set only when sent.
                        dynamic poz = dok.Pozycje.Dodaj(p.id_towaru);
                        poz.Ilosc = p.ilosc;
                        poz.Cena = p.cena;
                        if (!String.IsNullOrEmpty(p.jm)) poz.Jm = p.jm;
                        if (!String.IsNullOrEmpty(p.opis)) poz.Opis = p.opis;
                    }
                dok.Zapisz();
                // Read only after Zapisz succeeds. On failure, err.id and err.numerDok keep
                // whatever values they had.
                err.id = (int)dok.Identyfikator;
                err.numerDok = (string)dok.Numer;
            }
            catch (Exception e)
            {
                err.err = 4;
                err.errMsg = subiekt.ObsluzHResult(e.Message);
                LogStart.WriteLogGT(su.login?.nazwa_terminala, "Błąd zakładania dokumentu", e.Message);
            }
            finally
            {
                if (dok != null)
                {
                    // A failing Zamknij is ignored so that Zwolnij still releases the object.
                    try { dok.Zamknij(); } catch { }
                    su.insert.Zwolnij((object)dok);
                }
            }
        }

        /// <summary>
        /// Typy z odpowiednikiem w SubiektDokumentEnum idą przez insert.DokDodaj, inwentaryzacje przez
        /// InwentaryzacjaManager; na inny typ (np. paragon imienny) nie ma czym założyć dokumentu.
        /// </summary>
        object DajNowyDokument(int id_typ, insert ins)
        {
            SubiektDokumentEnum? typ = DajTypDokumentu(id_typ);
            if (typ != null) return ins.DokDodaj(typ.Value);
            if (id_typ == (int)subiektEnums.Dokumenty.Inwentaryzacja || id_typ == (int)subiektEnums.Dokumenty.SpisInwentaryzacyjny)
                return ((dynamic)ins.InwentaryzacjaManager).Dodaj();
            throw new Exception("Nieobsługiwany typ dokumentu: " + id_typ);
        }

        public static SubiektDokumentEnum? DajTypDokumentu(int id_typ)
        {
            switch ((subiektEnums.Dokumenty)id_typ)
            {
                case subiektEnums.Dokumenty.FakturaZakupu: return SubiektDokumentEnum.gtaSubiektDokumentFZ;
                case subiektEnums.Dokumenty.FakturaSprzedazy: return SubiektDokumentEnum.gtaSubiektDokumentFS;
                case subiektEnums.Dokumenty.PrzyjecieZewnetrzne: return SubiektDokumentEnum.gtaSubiektDokumentPZ;
                case subiektEnums.Dokumenty.WydanieZewnetrzne: return SubiektDokumentEnum.gtaSubiektDokumentWZ;
                case subiektEnums.Dokumenty.PrzyjecieWewnetrzne: return SubiektDokumentEnum.gtaSubiektDokumentPW;
                case subiektEnums.Dokumenty.Rozchod: return SubiektDokumentEnum.gtaSubiektDokumentRW;
                case subiektEnums.Dokumenty.ZamowienieDoDostawcy: return SubiektDokumentEnum.gtaSubiektDokumentZD;
                case subiektEnums.Dokumenty.ZamowienieOdKlienta: return SubiektDokumentEnum.gtaSubiektDokumentZK;
                case subiektEnums.Dokumenty.Paragon: return SubiektDokumentEnum.gtaSubiektDokumentPA;
                case subiektEnums.Dokumenty.PrzesuniecieMiedzymagazynowe: return SubiektDokumentEnum.gtaSubiektDokumentMM;
                case subiektEnums.Dokumenty.ZwrotWydania: return SubiektDokumentEnum.gtaSubiektDokumentZW;
                case subiektEnums.Dokumenty.PrzyjecieZewnetrzneVAT: return SubiektDokumentEnum.gtaSubiektDokumentPZv;
                case subiektEnums.Dokumenty.WydanieZewnetrzneVAT: return SubiektDokumentEnum.gtaSubiektDokumentWZv;
            }
            // Null means there is no direct mapping; DajNowyDokument then checks the inventory
            // types.
            return null;
        }
    }
}
