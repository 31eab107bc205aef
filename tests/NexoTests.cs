using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using SyteTor;
using Xunit;

namespace Tests
{
    public class NexoTests
    {
        /// <summary>
        /// Podmiot under which the own-field definitions are inserted and then deleted again.
        /// </summary>
        const string Podmiot = "NexoTests";

        // konfig.db opened and upgraded the way start.cs does it.
        static void OtworzKonfig()
        {
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/elzab_soft/GARRENIX");
            new DB().OpenDB();
            Options.Load();
            DB.db.Convert();
        }

        [Fact]
        public void TypyDokumentowTerminalaMajaSymboleNexo()
        {
            var typy = Nexo.DajTypy();
            List<uprawnienia.Dokument> terminal = new uprawnienia(Podmiot, "u", LogStart.JakiGM.Nexo).DajDokumenty().lista;

            // Every type id the terminal gets has a symbol, except PZv and ZW that Nexo does not serve.
            Assert.Equal(new[] { -43, -31 }, terminal.Where(d => Nexo.DajTypPoId(d.id) == "").Select(d => d.id));
            // Every type that has a Nexo symbol is also in the terminal's list.
            Assert.All(typy.Keys, id => Assert.Contains(terminal, d => d.id == id));
            // DajKategorie looks the type id up by its symbol.
            Assert.Equal(typy.Count, typy.Values.Distinct().Count());
            // ZrobKompletacje realises a ZK as -4 and a ZD as -3; nexoDoc tells WZ-VAT and the
            // sales documents apart by these ids within their families.
            Assert.Equal("WZ", Nexo.DajTypPoId(-4));
            Assert.Equal("PZ", Nexo.DajTypPoId(-3));
            Assert.Equal("WV", Nexo.DajTypPoId(-45));
            Assert.Equal("FS", Nexo.DajTypPoId(-2));
            Assert.Equal("PI", Nexo.DajTypPoId(-16));
            Assert.Equal("PA", Nexo.DajTypPoId(-9));
            Assert.Equal("ZK", Nexo.DajTypPoId(-8));
            Assert.Equal("ZD", Nexo.DajTypPoId(-7));
        }

        [Fact]
        public void NazwaIIndeksPolaWlasnego()
        {
            Assert.Equal("S2", Nexo.DajIndeksPolaWlasnego("Pole (X) (S2)"));
            Assert.Equal("", Nexo.DajIndeksPolaWlasnego("Uwagi"));
            Assert.Equal("Pole (X)", new Nexo().WywalIndeksPolaWlasnego("Pole (X) (S2)"));
            // A null name gives an empty string, not an exception.
            Assert.Equal("", new Nexo().WywalIndeksPolaWlasnego(null));
        }

        [Fact]
        public void PoleWlasneNaglowkaSprawdzaneZDefinicjiGARRENIX()
        {
            OtworzKonfig();
            var fpw = new sql.FlagiPolaWlasne();
            // Deleted before inserting, so a run that failed earlier leaves no duplicates.
            fpw.Delete(Podmiot, sql.FlagiPolaWlasne.Typ.PoleWlasne);
            fpw.podmiot = Podmiot;
            fpw.typ = (int)sql.FlagiPolaWlasne.Typ.PoleWlasne;
            // komentarz holds the document symbol the field belongs to, and idGrupy holds its
            // value type.
            fpw.nazwa = "Uwagi (S1)"; fpw.komentarz = "ZK"; fpw.idGrupy = (int)orders.TypyZmiennych.tekst; fpw.Insert();
            fpw.nazwa = "Ilosc (I3)"; fpw.komentarz = "PZ"; fpw.idGrupy = (int)orders.TypyZmiennych.num0; fpw.Insert();
            try
            {
                var n = new Nexo { login = new orders.Login { podmiot = Podmiot } };
                // Reads the definitions for login.podmiot, so it must come after the inserts.
                n.InitDefPolaWlasne();
                string indeks;

                // -8 is ZK, the type the Uwagi field is defined for.
                Assert.True(n.CzyPoleWlasneOk("Uwagi (S1)", -8, out indeks));
                Assert.Equal("S1", indeks);
                // By bare name the configured index wins.
                Assert.True(n.CzyPoleWlasneOk("Uwagi (S4)", -8, out indeks));
                Assert.Equal("S1", indeks);
                // -3 is PZ, matching the Ilosc definition.
                Assert.True(n.CzyPoleWlasneOk("Ilosc (I5)", -3, out indeks));
                Assert.Equal("I3", indeks);
                // Another document type, or a type letter other than the field's.
                Assert.False(n.CzyPoleWlasneOk("Uwagi (S1)", -7, out indeks));
                Assert.False(n.CzyPoleWlasneOk("Ilosc (S3)", -3, out indeks));

                MethodInfo select = typeof(Nexo).GetMethod("DajSelectDlaPolWlasnych", BindingFlags.NonPublic | BindingFlags.Instance);
                // A matched field is selected by its configured index under the alias dok_poleN,
                // where N is the last argument. An unmatched one becomes an empty assignment.
                Assert.Equal(",S1 AS dok_pole1 ", select.Invoke(n, new object[] { -8, "Uwagi (S4)", 1 }));
                Assert.Equal(",dok_pole2 = '' ", select.Invoke(n, new object[] { -7, "Uwagi (S1)", 2 }));
            }
            finally
            {
                fpw.Delete(Podmiot, sql.FlagiPolaWlasne.Typ.PoleWlasne);
            }
        }

        [Fact]
        public void NipPustyBezSesjiABladOdczytuWSesjiNieJestPustymNipem()
        {
            var gm = new NexoGM();
            // sfera is static. Every test here that sets it puts null back in finally, so each
            // test starts without a session.
            Assert.Null(Nexo.sfera);
            Assert.Equal("", gm.GetNIP());
            Nexo.sfera = new InsERT.Moria.Sfera.Uchwyt();
            try
            {
                // With a session but no ERP, GetNIP throws, so a failed read never looks like an
                // empty NIP.
                Assert.ThrowsAny<Exception>(() => gm.GetNIP());
            }
            finally
            {
                Nexo.sfera = null;
            }
        }

        [Fact]
        public void BladWyszukaniaFlagiDokumentuJestTekstemBledu()
        {
            Nexo.sfera = new InsERT.Moria.Sfera.Uchwyt();
            try
            {
                var dokument = new orders.Dokument { flaga = "Pilne", data = "2024-05-06", pozycje = new List<orders.DocumentLine>() };
                string wynik = new nexoDoc(new Nexo()).Doc<InsERT.Moria.Dokumenty.Logistyka.IPrzyjeciaZewnetrzne>(null, null, new List<nexoDoc.PozycjaDoc>(), null, null, dokument, false);
                // The failure comes back as text starting with "(Doc)", not as an exception.
                Assert.StartsWith("(Doc)", wynik);
            }
            finally
            {
                Nexo.sfera = null;
            }
        }

        [Fact]
        public void LogowanieBezERPZwracaBladBramki()
        {
            string serwer = Options.Settings.serwerSQL;
            try
            {
                var gm = new NexoGM();
                var login = new orders.Login { podmiot = Podmiot, uzytkownik = "u", nazwa_terminala = "t" };

                Options.Settings.serwerSQL = "";
                // No SQL server configured gives error 13 before the ERP is tried.
                Assert.Equal(13, gm.Login(login).err);

                Options.Settings.serwerSQL = "localhost";
                threadServer.Err err = gm.Login(login);
                Assert.Equal(1, err.err);
                Assert.Contains("not installed", err.errMsg);
                // A failed login leaves no session behind.
                Assert.Null(Nexo.sfera);
                gm.Logout();
            }
            finally
            {
                // serwerSQL is shared state, so it is put back even when an assert fails.
                Options.Settings.serwerSQL = serwer;
            }
        }
    }
}
