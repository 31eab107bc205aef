/*
 * Holds a test routine that posts documents and a login helper built on the InsERT COM library.
 * The test routine posts three documents in order through suDokument.ZrobDokument, sharing one
 * error object: a transfer of items 1 to 44 from id_magazynu 1 to id_magazynu_do 2, a receipt of
 * item 45 into id_magazynu 2, and a Rozchod from id_magazynu 2 of the components that tw_Komplet
 * lists for item 45. SubiektConnector.Logowanie fills an InsERT.GT object from Options.Settings
 * and the terminal's login and starts the program through it.
 */
using ADODB;
using System;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace SyteTor
{
    public class testy
    {
        /// <summary>
        /// The date and all ids are literals, so the routine needs a database where stores 1 and 2
        /// and items 1 to 45 exist. No result is checked between the three calls, so a failure in
        /// one step does not stop the next.
        /// </summary>
        public void TestDokumentowMMiMontaz(subiekt su)
        {
            threadServer.Err err = new threadServer.Err();
            string data = "2024-04-02";

            #region Dok MM

            orders.Dokument mm = new orders.Dokument
            {
                data = data,
                id_magazynu = 1,
                id_magazynu_do = 2,
                id_typ = (int)subiektEnums.Dokumenty.PrzesuniecieMiedzymagazynowe,
                pozycje = new List<orders.DocumentLine>()
            };

            // Adds 44 lines with item ids 1 to 44, each with ilosc 1000 at cena 10.
            for (int i = 1; i <= 44; i++)
            {
                mm.pozycje.Add(new orders.DocumentLine
                {
                    id_towaru = i,
                    id_vat = 1,
                    ilosc = 1000,
                    cena = 10,
                    jm = "szt."
                });
            }

            new suDokument().ZrobDokument(mm, su, err);
            #endregion

            #region Dok PZ

            orders.Dokument pz = new orders.Dokument
            {
                data = data,
                id_magazynu = 2,
                id_typ = (int)subiektEnums.Dokumenty.PrzyjecieZewnetrzne,
                pozycje = new List<orders.DocumentLine>()
            };

            // A single line receives 1000 units of item 45, the set whose components are issued
            // below.
            pz.pozycje.Add(new orders.DocumentLine
            {
                id_towaru = 45,
                id_vat = 1,
                ilosc = 1000,
                cena = 10,
                jm = "szt."
            });

            new suDokument().ZrobDokument(pz, su, err);
            #endregion

            #region PZ rozchod
            // Returns one row per component of set 45 through the join kpl_IdKomplet = tw_Id, with
            // the columns aliased as pid_kompletu, pid_skladnika, pid and ilosc.
            string sql = "SELECT tw_rodzaj, kpl_IdKomplet AS pid_kompletu, kpl_IdSkladnik AS pid_skladnika, kpl_Id AS pid, kpl_Liczba AS ilosc " +
                "FROM tw__Towar INNER JOIN tw_Komplet ON kpl_IdKomplet = tw_Id " +
                $"WHERE kpl_IdKomplet=45 ";

            ADODB.Recordset rs = new Recordset();
            rs.Open(sql, su.insert.Polaczenie, CursorTypeEnum.adOpenStatic, LockTypeEnum.adLockOptimistic, (int)CommandTypeEnum.adCmdText);

            OleDbDataAdapter da = new OleDbDataAdapter();
            DataTable dt = new DataTable();
            // OleDbDataAdapter.Fill with an ADODB recordset copies its rows into the DataTable so
            // they can be read by column name.
            da.Fill(dt, rs);
            
            orders.Dokument rw = new orders.Dokument
            {
                data = data,
                id_magazynu = 2,
                id_typ = (int)subiektEnums.Dokumenty.Rozchod,
                pozycje = new List<orders.DocumentLine>()
            };
            // Each component line takes ilosc = 1000 × kpl_Liczba, e.g. kpl_Liczba 2 gives 2000,
            // so the issued amounts match the 1000 units of item 45 received above.
            foreach (DataRow item in dt.Rows)
            {
                rw.pozycje.Add(new orders.DocumentLine()
                {
                    id_towaru = (int)item["pid_skladnika"],
                    id_vat = 1,
                    ilosc = 1000 * Convert.ToDouble(item["ilosc"]),
                    cena = 10,
                    jm = "szt."
                });
            }
            new suDokument().ZrobDokument(rw, su, err);
            #endregion
        }
    }

    class SubiektConnector
    {
        /// <summary>
        /// Starts a Subiekt instance for the terminal's company and operator, on the SQL server and
        /// authentication of the settings. The login window flags let the user change these
        /// settings before signing in.
        /// </summary>
        public InsERT.Subiekt Logowanie(orders.Login login)
        {
            InsERT.GT gt = new InsERT.GT();
            InsERT.Dodatki dodatki = new InsERT.Dodatki();

            // A true autentykacja setting selects Windows authentication; false selects mixed
            // authentication.
            gt.Autentykacja = Options.Settings.autentykacja ? InsERT.AutentykacjaEnum.gtaAutentykacjaWindows : InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana;
            gt.Serwer = Options.Settings.serwerSQL;
            gt.Baza = login.podmiot;
            gt.Produkt = InsERT.ProduktEnum.gtaProduktSubiekt;
            gt.Operator = login.uzytkownik;
            // Both passwords go through dodatki.Szyfruj before they are assigned; the plain values
            // are not set on the GT object.
            gt.OperatorHaslo = dodatki.Szyfruj(login.uzytkownikHaslo);
            // A blank SQL user falls back to "sa", and a null SQL password is passed as an empty
            // string.
            gt.Uzytkownik = string.IsNullOrEmpty(Options.Settings.userSQL) ? "sa" : Options.Settings.userSQL;
            gt.UzytkownikHaslo = dodatki.Szyfruj(Options.Settings.hasloSQL ?? "");
            InsERT.UruchomDopasujEnum dopasuj = InsERT.UruchomDopasujEnum.gtaUruchomDopasujBazyISklepy;
            // The two flags are combined with a bitwise OR into one start mode.
            InsERT.UruchomEnum uruchom = InsERT.UruchomEnum.gtaUruchomOknoLogowania | InsERT.UruchomEnum.gtaUruchomAutoLogowanieModyfikacja;

            // The enums are passed to Uruchom as ints, and the returned object is cast to
            // InsERT.Subiekt; a different result type throws InvalidCastException.
            return (InsERT.Subiekt)gt.Uruchom((int)dopasuj, (int)uruchom);
        }
    }
}
