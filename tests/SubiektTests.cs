using System;
using System.Collections.Generic;
using System.IO;
using InsERT;
using SyteTor;
using Xunit;

namespace Tests
{
    /// <summary>The `subiekt` gateway: its SQL, its document types, hresult, and login without the ERP.</summary>
    public class SubiektTests
    {
        /// <summary>
        /// Shared company name, used both by the gateway login and by the rights lookup, so both
        /// read the same data.
        /// </summary>
        const string Podmiot = "TestySubiekt";

        /// <summary>
        /// Builds a gateway on a freshly opened and converted database. The static state it sets
        /// (ERP kind, navireo flag) persists across tests, so every test calls it first.
        /// </summary>
        static subiekt Gateway()
        {
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/elzab_soft/GARRENIX");
            new DB().OpenDB();
            Options.Settings.verDB = 0;
            Options.Load();
            DB.db.Convert();
            LogStart.jakiGM = LogStart.JakiGM.Subiekt;
            LogStart.navireo = false;
            return new subiekt { login = new orders.Login { podmiot = Podmiot, nazwa_terminala = "T1", order = "WyslijTowary" } };
        }

        /// <summary>
        /// Filter expected when ParamTowary has no date. Blocked goods are excluded, and goods with
        /// no change row still match through the NULL from the LEFT JOIN.
        /// </summary>
        const string Wszystkie = "LEFT JOIN tw_ZmianaTw ON twz_TowarId = tw_Id WHERE tw_Zablokowany = 0 AND (twz_CzasModyf > '' OR twz_CzasModyf IS NULL)";

        [Theory]
        [InlineData(towary.JakieZapytanieTowary.tylkoTowary, "SELECT tw_Id AS id, tw_PodstKodKresk AS ean", "FROM tw__Towar ", " ORDER BY tw_Id")]
        [InlineData(towary.JakieZapytanieTowary.tylkoCeny, "SELECT tw_Id AS id, tc_CenaNetto0 AS cena0", "FROM tw__Towar INNER JOIN tw_Cena ON tw_Id = tc_IdTowar ", "IS NULL)")]
        [InlineData(towary.JakieZapytanieTowary.tylkoWielokody, "SELECT tw_Id AS id, kk_Kod AS ean_dod", "FROM tw__Towar INNER JOIN tw_KodKreskowy ON tw_Id = kk_IdTowar ", " ORDER BY kk_Id")]
        [InlineData(towary.JakieZapytanieTowary.tylkoJMDodatkowe, "SELECT tw_Id AS id, jm_IdJednMiary AS nazwa", "FROM tw__Towar INNER JOIN tw_JednMiary ON tw_Id = jm_IdTowar ", " ORDER BY jm_Id")]
        [InlineData(towary.JakieZapytanieTowary.tylkoCechy, "SELECT tw_id AS id_towaru, cht_Id AS id", "FROM tw__Towar INNER JOIN tw_CechaTw ON cht_IdTowar = tw_Id ", " ORDER BY cht_Id")]
        [InlineData(towary.JakieZapytanieTowary.OnlyComponents, "SELECT tw_rodzaj, kpl_IdKomplet AS pid_kompletu", "FROM tw__Towar INNER JOIN tw_Komplet ON kpl_IdKomplet = tw_Id ", "IS NULL) AND tw_rodzaj = 8")]
        [InlineData(towary.JakieZapytanieTowary.Calosc, "SELECT tw_Id AS id, tw_PodstKodKresk AS ean", "FROM tw__Towar INNER JOIN tw_Cena ON tw_Id = tc_IdTowar LEFT JOIN tw_KodKreskowy ON tw_Id = kk_IdTowar LEFT JOIN tw_JednMiary ON tw_Id = jm_IdTowar LEFT JOIN tw_CechaTw ON cht_IdTowar = tw_Id ", " ORDER BY tw_Id, kk_Id, jm_Id, cht_Id")]
        public void SqlPobierzTowaryBuildsEachQueryKind(towary.JakieZapytanieTowary jakie, string select, string from, string end)
        {
            string sql = new suTowary().SqlPobierzTowary(new orders.ParamTowary(), jakie, Gateway());
            Assert.StartsWith(select, sql);
            // The join list must be followed directly by the filter, with no extra join or
            // condition between them.
            Assert.Contains(from + Wszystkie, sql);
            Assert.EndsWith(end, sql);
        }

        [Theory]
        [InlineData(1, "O'K", null, null, 0, 0, null, "tw_Nazwa LIKE '%O''K%'")]
        [InlineData(2, "ab", null, null, 0, 0, null, "tw_Nazwa LIKE '%ab'")]
        [InlineData(3, "ab", null, "S1", 0, 0, null, "tw_Nazwa LIKE 'ab%' AND tw_Symbol = 'S1'")]
        [InlineData(4, "ab", null, null, 3, 7, null, "tw_Nazwa = 'ab' AND tw_IdGrupa = 3 AND tw_Id = 7")]
        [InlineData(9, "ab", null, "S1", 0, 0, null, "IS NULL) AND tw_Symbol = 'S1'")]
        [InlineData(0, null, null, "S1", 0, 0, "x'1", "IS NULL) AND  (tw_Symbol = 'S1' OR tw_Pole1 = 'x''1') ")]
        [InlineData(0, null, null, "S1", 2, 0, "x", "IS NULL) AND tw_Symbol = 'S1' AND tw_IdGrupa = 2")]
        [InlineData(0, null, "590'1", null, 0, 0, null, "IS NULL) AND tw_PodstKodKresk = '590''1'")]
        public void SqlPobierzTowaryFiltersByParamTowary(int tryb, string nazwa, string ean, string symbol, int grupa, int id, string pole1, string end)
        {
            var pt = new orders.ParamTowary { id_tryb_szukania = tryb, nazwa = nazwa, ean = ean, symbol = symbol, id_grupy = grupa, id = id, pole1 = pole1 };
            // id_pole1 is static. The finally restores -1 so later tests don't select or search
            // the extra field.
            szablony.TemplateValues.id_pole1 = (int)suOrders.PolaDodatkowe.Pole1;
            try
            {
                string sql = new suTowary().SqlPobierzTowary(pt, towary.JakieZapytanieTowary.tylkoTowary, Gateway());
                Assert.Contains(",tw_Pole1 AS p1 FROM tw__Towar", sql);
                Assert.EndsWith(end + " ORDER BY tw_Id", sql);
            }
            finally { szablony.TemplateValues.id_pole1 = -1; }
        }

        [Fact]
        public void SqlPobierzTowaryWithDateKeepsBlockedGoodsAndJoinsExtraField()
        {
            szablony.TemplateValues.id_pole2 = (int)suOrders.PolaDodatkowe.Podstawowy_dostawca;
            try
            {
                // With a date, the tw_Zablokowany condition is absent, so blocked goods changed
                // after that time are returned too.
                var pt = new orders.ParamTowary { data = "2024-01-02 10:00:00", symbol = "S1" };
                string sql = new suTowary().SqlPobierzTowary(pt, towary.JakieZapytanieTowary.Calosc, Gateway());
                Assert.Contains(",kh_Symbol AS p2 FROM", sql);
                Assert.Contains("LEFT JOIN kh__Kontrahent ON kh_Id = tw_IdPodstDostawca LEFT JOIN tw_ZmianaTw ON twz_TowarId = tw_Id WHERE  (twz_CzasModyf > '2024-01-02 10:00:00' OR twz_CzasModyf IS NULL) AND tw_Symbol = 'S1' ORDER BY", sql);
            }
            finally { szablony.TemplateValues.id_pole2 = -1; }
        }

        [Fact]
        public void SearchBySupplierFieldJoinsSupplierInEveryQuery()
        {
            szablony.TemplateValues.id_pole1 = (int)suOrders.PolaDodatkowe.Podstawowy_dostawca;
            try
            {
                // When pole1 is the main supplier, its column comes from kh__Kontrahent. The join
                // must appear even in the price query, which doesn't select the field as p1.
                string sql = new suTowary().SqlPobierzTowary(new orders.ParamTowary { pole1 = "D1" }, towary.JakieZapytanieTowary.tylkoCeny, Gateway());
                Assert.Contains("LEFT JOIN kh__Kontrahent ON kh_Id = tw_IdPodstDostawca ", sql);
                Assert.Contains(" (kh_Symbol = 'D1') ", sql);
                Assert.DoesNotContain("AS p1", sql);
            }
            finally { szablony.TemplateValues.id_pole1 = -1; }
        }

        [Theory]
        [InlineData(suOrders.PolaDodatkowe.PKWiU, "tw_PKWiU = '20.1'")]
        [InlineData(suOrders.PolaDodatkowe.Masa, "tw_Masa = '20.1'")]
        [InlineData(suOrders.PolaDodatkowe.Ostatnia_cena_zakupu, "ob_CenaNetto = '20.1'")]
        public void SearchByExtraFieldNamesItsColumn(suOrders.PolaDodatkowe pole, string warunek)
        {
            szablony.TemplateValues.id_pole1 = (int)pole;
            try
            {
                string sql = new suTowary().SqlPobierzTowary(new orders.ParamTowary { pole1 = "20.1" }, towary.JakieZapytanieTowary.tylkoTowary, Gateway());
                // The double spaces around the bracket are part of the generated text, so EndsWith
                // needs them exactly.
                Assert.EndsWith("IS NULL) AND  (" + warunek + ")  ORDER BY tw_Id", sql);
            }
            finally { szablony.TemplateValues.id_pole1 = -1; }
        }

        [Fact]
        public void WeightFromTerminalKeepsItsDecimalSeparatorInACultureWithADot()
        {
            // en-US uses a dot for decimals and a comma for thousands. A culture-bound parse would
            // read "2,25" as 225 instead of 2.25.
            var przed = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try
            {
                var kropka = new InsERT.Towar();
                var przecinek = new InsERT.Towar();
                new suTowary().UstawPole((int)suOrders.PolaDodatkowe.Masa, kropka, "1.5");
                new suTowary().UstawPole((int)suOrders.PolaDodatkowe.Masa, przecinek, "2,25");
                Assert.Equal(1.5, kropka.Masa);
                Assert.Equal(2.25, przecinek.Masa);
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = przed; }
        }

        [Fact]
        public void RightsReadFailureGivesNoRightsInsteadOfFullAccess()
        {
            Gateway();
            DB otwarta = DB.db;
            // The unopened DB becomes DB.db. The finally puts the opened one back so later tests
            // keep a working database.
            new DB(); // never opened: every read of the rights fails
            try
            {
                // A failed read must give null rights, never full access.
                Assert.Null(new uprawnienia(Podmiot, "u", LogStart.JakiGM.Subiekt).DajUprawnienia());
            }
            finally { DB.db = otwarta; }
        }

        [Theory]
        [InlineData(-1, SubiektDokumentEnum.gtaSubiektDokumentFZ)]
        [InlineData(-2, SubiektDokumentEnum.gtaSubiektDokumentFS)]
        [InlineData(-3, SubiektDokumentEnum.gtaSubiektDokumentPZ)]
        [InlineData(-4, SubiektDokumentEnum.gtaSubiektDokumentWZ)]
        [InlineData(-5, SubiektDokumentEnum.gtaSubiektDokumentPW)]
        [InlineData(-6, SubiektDokumentEnum.gtaSubiektDokumentRW)]
        [InlineData(-7, SubiektDokumentEnum.gtaSubiektDokumentZD)]
        [InlineData(-8, SubiektDokumentEnum.gtaSubiektDokumentZK)]
        [InlineData(-9, SubiektDokumentEnum.gtaSubiektDokumentPA)]
        [InlineData(-27, SubiektDokumentEnum.gtaSubiektDokumentMM)]
        [InlineData(-31, SubiektDokumentEnum.gtaSubiektDokumentZW)]
        [InlineData(-43, SubiektDokumentEnum.gtaSubiektDokumentPZv)]
        [InlineData(-45, SubiektDokumentEnum.gtaSubiektDokumentWZv)]
        [InlineData(-16, null)]
        [InlineData(-25, null)]
        [InlineData(1, null)]
        public void TerminalDocumentTypeChoosesSubiektType(int idTyp, SubiektDokumentEnum? typ)
        {
            Assert.Equal(typ, suDokument.DajTypDokumentu(idTyp));
        }

        [Fact]
        public void ObsluzHResultLooksUpStoredCode()
        {
            Gateway();
            // Codes are loaded from the database first. Without this, no lookup can succeed.
            subiekt.ImportHResult(DB.db);
            // Both the bare code and the 0x-prefixed form are found. An unknown code, or text
            // without a code, is returned unchanged.
            Assert.StartsWith("Program Subiekt/Navireo nie jest zainstalowany", subiekt.ObsluzHResult("Retrieving the COM class factory failed due to the following error: 80040154."));
            Assert.Equal("Odmowa dostępu.", subiekt.ObsluzHResult("Exception from HRESULT: 0x80070005"));
            Assert.Equal("Exception from HRESULT: 0x8007000E", subiekt.ObsluzHResult("Exception from HRESULT: 0x8007000E"));
            Assert.Equal("Dokument 20240402", subiekt.ObsluzHResult("Dokument 20240402"));
        }

        [Fact]
        public void StockQueriesHonourEachFilter()
        {
            var st = new suTowary();
            const string stany = "SELECT SUM(st_stan) AS stan, SUM(st_StanRez) AS rezerwacja, st_TowId";
            // Without filters, only rows with stock or a reservation count, grouped per goods and
            // warehouse.
            Assert.Equal(stany + ", st_MagId FROM tw_stan WHERE (st_stan > 0 OR st_StanRez > 0) GROUP by st_TowId, st_MagId", st.SqlStany(new orders.ParamStany()));
            Assert.Equal(stany + ", st_MagId FROM tw_stan WHERE (st_stan > 0 OR st_StanRez > 0) AND st_MagId = 2 AND st_TowId = 7 GROUP by st_TowId, st_MagId",
                st.SqlStany(new orders.ParamStany { id_magazynu = 2, id_towaru = 7 }));
            // The list query has no positive-stock condition and groups by goods only, summing
            // across warehouses unless one is given.
            Assert.Equal(stany + " FROM tw_stan WHERE st_TowId IN (7,9) GROUP by st_TowId", st.SqlStany(new orders.ParamListaStanow { id_towarow = new List<int> { 7, 9 } }));
            Assert.Equal(stany + " FROM tw_stan WHERE st_TowId IN (7) AND st_MagId = 2 GROUP by st_TowId",
                st.SqlStany(new orders.ParamListaStanow { id_magazynu = 2, id_towarow = new List<int> { 7 } }));
        }

        [Fact]
        public void GetNipIsEmptyWithoutSessionAndAReadErrorInOneIsNoEmptyNip()
        {
            subiekt su = Gateway();
            // With no session, the NIP is empty.
            Assert.Equal("", su.GetNIP());
            su.insert.InitSubiekt(new Subiekt());
            // With a session whose read fails, the error is thrown rather than passed off as an
            // empty NIP.
            Assert.ThrowsAny<Exception>(() => su.GetNIP());
        }

        [Theory]
        [InlineData(false, "localhost", 1)]
        [InlineData(true, "", 13)]
        public void LoginWithoutErpAnswersErrAndOrdersAreNotServed(bool navireo, string serwer, int err)
        {
            subiekt su = Gateway();
            LogStart.navireo = navireo;
            string before = Options.Settings.serwerSQL;
            Options.Settings.serwerSQL = serwer;
            try
            {
                threadServer.Err e = su.Login(su.login);
                Assert.Equal(err, e.err);
                if (!navireo) Assert.Contains("not installed on this machine", e.errMsg);
                // After a failed login, goods come back null, the NIP is empty, and each document
                // gets error 4.
                Assert.Null(su.WyslijTowary<List<orders.Towar>>(new orders.ParamTowary()));
                Assert.Equal("", su.GetNIP());
                var errs = su.ZalozDokumenty<List<threadServer.Err>>(new List<orders.Dokument> { new orders.Dokument { id_typ = -3, pozycje = new List<orders.DocumentLine>() } });
                Assert.Equal(4, errs[0].err);
            }
            finally
            {
                // Restores the statics changed above so other tests start from the defaults.
                LogStart.navireo = false;
                Options.Settings.serwerSQL = before;
            }
        }
    }
}
