/*
 * Sets a custom flag on one warehouse or order document and reads custom flags and document
 * categories from the database. ZmienFlage turns a numeric type id into a document symbol through
 * DajTypy and finds the flag by name. It then loads the document by Id from the matching
 * collection, opens its business object, assigns the flag and saves it. DajKategorie uses the same
 * DajTypy mapping the other way round, turning each category's symbol back into a type id. Rows
 * whose symbol has no such id are dropped.
 */
using System;
using System.Linq;
using SyteTor;
using InsERT.Moria.Sfera;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Dokumenty;
using InsERT.Moria.API;
using InsERT.Moria.Flagi;
using InsERT.Mox.BusinessObjects;
using InsERT.Mox.ObiektyBiznesowe;
using InsERT.Mox.Core;
using InsERT.Mox.ExtensionMethods;
using InsERT.Moria.Dokumenty.Logistyka;
using System.Data.SQLite;
using System.Data;

namespace SyteTor
{
    public partial class Nexo
    {
        /// <summary>
        /// id is the document's Id, id_typ is a key in DajTypy and flaga is the flag's exact name.
        /// </summary>
        public void ZmienFlage(int id, int id_typ, string flaga)
        {
            try
            {
                // First throws if no entry has this key; the catch below logs it, so an unknown
                // type id changes nothing.
                String typ = DajTypy().Where(p => p.Key == id_typ).First().Value;

                // If several flags share the name, the first one is used; no match throws and is
                // logged.
                FlagaWlasna fw = sfera.PodajObiektTypu<IFlagiWlasne>().Dane.Wszystkie()
                    .Where(p => p.Nazwa == flaga)
                    .First();

                // A symbol with no case here ends the method without saving or logging anything.
                switch (typ)
                {
                    case "ZK":
                        // The row is found by Id first, and Znajdz then opens it for editing; a
                        // missing Id throws before anything is saved.
                        DokumentZK zk = sfera.PodajObiektTypu<IZamowieniaOdKlientow>().Dane.Wszystkie()
                            .Where(p => p.Id == id).First();

                        // The using block disposes the opened object after the save, also when
                        // Zapisz throws.
                        using (IZamowienieOdKlienta dok = sfera.PodajObiektTypu<IZamowieniaOdKlientow>().Znajdz(zk))
                        {
                            dok.Dane.FlagaWlasna = fw;
                            dok.Zapisz();
                        }
                        break;

                    case "ZD":
                        DokumentZD zd = sfera.PodajObiektTypu<IZamowieniaDoDostawcow>().Dane.Wszystkie()
                            .Where(p => p.Id == id).First();

                        using (IZamowienieDoDostawcy dok = sfera.PodajObiektTypu<IZamowieniaDoDostawcow>().Znajdz(zd))
                        {
                            dok.Dane.FlagaWlasna = fw;
                            dok.Zapisz();
                        }
                        break;

                    case "PZ":
                        DokumentPZ pz = sfera.PodajObiektTypu<IPrzyjeciaZewnetrzne>().Dane.Wszystkie()
                            .Where(p => p.Id == id).First();

                        using (IPrzyjecieZewnetrzne dok = sfera.PodajObiektTypu<IPrzyjeciaZewnetrzne>().Znajdz(pz))
                        {
                            dok.Dane.FlagaWlasna = fw;
                            dok.Zapisz();
                        }
                        break;

                    // WV and WZ documents both live in the external issues collection, so they
                    // share one branch.
                    case "WV":
                    case "WZ":
                        DokumentWZ wz = sfera.PodajObiektTypu<IWydaniaZewnetrzne>().Dane.Wszystkie()
                            .Where(p => p.Id == id).First();

                        using (IWydanieZewnetrzne dok = sfera.PodajObiektTypu<IWydaniaZewnetrzne>().Znajdz(wz))
                        {
                            dok.Dane.FlagaWlasna = fw;
                            dok.Zapisz();
                        }

                        break;

                    case "RW":
                        DokumentRW rw = sfera.PodajObiektTypu<IRozchodyWewnetrzne>().Dane.Wszystkie()
                            .Where(p => p.Id == id).First();

                        using (IRozchodWewnetrzny dok = sfera.PodajObiektTypu<IRozchodyWewnetrzne>().Znajdz(rw))
                        {
                            dok.Dane.FlagaWlasna = fw;
                            dok.Zapisz();
                        }
                        break;

                    case "PW":
                        DokumentPW pw = sfera.PodajObiektTypu<IPrzychodyWewnetrzne>().Dane.Wszystkie()
                            .Where(p => p.Id == id).First();

                        using (IPrzychodWewnetrzny dok = sfera.PodajObiektTypu<IPrzychodyWewnetrzne>().Znajdz(pw))
                        {
                            dok.Dane.FlagaWlasna = fw;
                            dok.Zapisz();
                        }
                        break;

                    case "MW":
                        DokumentMMW mmw = sfera.PodajObiektTypu<IWydaniaMiedzymagazynowe>().Dane.Wszystkie()
                            .Where(p => p.Id == id).First();

                        using (IWydanieMiedzymagazynowe dok = sfera.PodajObiektTypu<IWydaniaMiedzymagazynowe>().Znajdz(mmw))
                        {
                            dok.Dane.FlagaWlasna = fw;
                            dok.Zapisz();
                        }
                        break;

                    case "MP":
                        DokumentMMP mmp = sfera.PodajObiektTypu<IPrzyjeciaMiedzymagazynowe>().Dane.Wszystkie()
                            .Where(p => p.Id == id).First();

                        using (IPrzyjecieMiedzymagazynowe dok = sfera.PodajObiektTypu<IPrzyjeciaMiedzymagazynowe>().Znajdz(mmp))
                        {
                            dok.Dane.FlagaWlasna = fw;
                            dok.Zapisz();
                        }
                        break;

                }
            }
            catch (Exception ex)
            {
                // Every failure above ends here and the method still returns normally, so a caller
                // gets no signal that the flag was not set.
                LogStart.WriteLogGT(null, $"Błąd zmiany flagi dokumentu ({flaga}): {ex.Message}", "");
            }
        }

        public DataTable DajFlagiWlasne()
        {
            // The Nazwa values returned are the names that ZmienFlage accepts in its flaga
            // parameter.
            return SelectSQL($"SELECT Nazwa FROM ModelDanychContainer.FlagiWlasne");
        }

        public DataTable DajKategorie()
        {
            string prefiks = "ModelDanychContainer";

            // The joins link each category through the link table to a configuration and take that
            // configuration's symbol. The column id_typ_dok starts as 0 and is filled in below.
            String query = $"SELECT KategorieDokumentow.Id, KategorieDokumentow.Nazwa, 0 AS id_typ_dok, symbol FROM {prefiks}.Konfiguracje "
                         + $"INNER JOIN {prefiks}.KategoriaDokumentuKonfiguracja1 ON Konfiguracje_Id=Konfiguracje.Id "
                         + $"INNER JOIN {prefiks}.KategorieDokumentow ON KategorieDokumentow.Id=KategoriaDokumentuKonfiguracja1.KategorieDokumentu_Id "
                         + "ORDER BY Symbol,Nazwa";

            DataTable dt = SelectSQL(query);

            Int32 rows = dt.Rows.Count;
            // The loop runs backwards so that RemoveAt never shifts a row that has not been
            // visited yet. With three rows, removing row 2 leaves rows 0 and 1 in place.
            for (int i = rows - 1; i >= 0; --i)
            {
                Int32 id;
                try
                {
                    // This is a reverse lookup, finding the key whose value equals the row's
                    // symbol; if several keys share it, the first one wins.
                    id = DajTypy().Where(q => q.Value == dt.Rows[i]["symbol"].ToString()).First().Key;
                    dt.Rows[i]["id_typ_dok"] = id;
                }
                catch
                {
                    // A symbol with no type entry throws in First and its row is removed. The bare
                    // catch also drops the row on any other failure in this step.
                    dt.Rows.RemoveAt(i);
                }
            }

            return dt;
        }

    }


}
