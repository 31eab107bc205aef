using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using SyteTor;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The optima gateway: the product queries opTowary builds, its extra-field columns and the
    /// login, which here ends at the ERP's absence.
    /// </summary>
    public class OptimaTests : IDisposable
    {
        const string Podmiot = "test_optima";

        /// <summary>
        /// DB.db is static, so the database is opened only once per process.
        /// </summary>
        public OptimaTests()
        {
            if (DB.db == null)
                new DB().OpenDB();
            // A podmiot without template rows: szablony.Load keeps these values.
            szablony.TemplateValues.id_cena1 = 2;
            // id_cena1 = 2 is why the expected SQL joins prices with TwC_TwCNumer=2. id_pole1 =
            // Opis gives the "Twr_Opis AS p1" column.
            szablony.TemplateValues.id_cena2 = szablony.TemplateValues.id_cena3 = -1;
            szablony.TemplateValues.id_pole1 = (int)opOrders.PolaDodatkowe.Opis;
            szablony.TemplateValues.id_pole2 = szablony.TemplateValues.id_pole3 = szablony.TemplateValues.id_pole4 = -1;
        }

        /// <summary>
        /// TemplateValues is static; cena1 and pole1 go back to 0 and -1 after each test.
        /// </summary>
        public void Dispose()
        {
            szablony.TemplateValues.id_cena1 = 0;
            szablony.TemplateValues.id_pole1 = -1;
        }

        static string Sql(orders.ParamTowary pt, towary.JakieZapytanieTowary jakie)
        {
            var op = new optima { login = new orders.Login { podmiot = Podmiot } };
            // Whitespace is collapsed, so the expected strings ignore the builder's layout.
            return Regex.Replace(new opTowary().SqlPobierzTowary(pt, jakie, op), @"\s+", " ").Trim();
        }

        [Theory]
        [InlineData(towary.JakieZapytanieTowary.tylkoTowary, "SELECT Twr_TwrId AS id, Twr_EAN AS ean, Twr_Nazwa AS nazwa, Twr_Kod AS symbol, Twr_JM AS jm,Twr_Opis AS p1 FROM CALREBEX.Towary ORDER BY Twr_TwrId")]
        [InlineData(towary.JakieZapytanieTowary.tylkoCeny, "SELECT Twr_TwrId AS id,C1.Twc_Wartosc AS cena2 FROM CALREBEX.Towary INNER JOIN CALREBEX.TwrCeny C1 ON C1.TwC_TwrId=Twr_TwrId AND C1.TwC_TwCNumer=2")]
        [InlineData(towary.JakieZapytanieTowary.tylkoWielokody, "SELECT Twr_TwrId AS id, TwE_EAN AS ean_dod, NULL AS przelicznik, TwE_TwEId AS kk_id FROM CALREBEX.Towary INNER JOIN CALREBEX.TwrEAN ON Twr_TwrId = TwE_TwrID ORDER BY TwE_TwEId")]
        [InlineData(towary.JakieZapytanieTowary.Calosc, "SELECT Twr_TwrId AS id, Twr_EAN AS ean, Twr_Nazwa AS nazwa, Twr_Kod AS symbol, Twr_JM AS jm,C1.Twc_Wartosc AS cena2, TwE_EAN AS ean_dod, NULL AS ean_przelicznik, TwE_TwEId AS kk_id, NULL AS ean_jm, NULL AS jm_nazwa, NULL AS jm_przelicznik, NULL AS jm_id,Twr_Opis AS p1 FROM CALREBEX.Towary INNER JOIN CALREBEX.TwrCeny C1 ON C1.TwC_TwrId=Twr_TwrId AND C1.TwC_TwCNumer=2 LEFT JOIN CALREBEX.TwrEAN ON Twr_TwrId = TwE_TwrID ORDER BY Twr_TwrId, TwE_TwEId")]
        [InlineData(towary.JakieZapytanieTowary.tylkoJMDodatkowe, "")]
        public void SqlPobierzTowary_builds_each_kind_with_the_mappers_columns(towary.JakieZapytanieTowary jakie, string oczekiwane)
        {
            Assert.Equal(oczekiwane, Sql(new orders.ParamTowary(), jakie));
        }

        [Theory]
        [InlineData("5901234", null, null, 0, null, null, "WHERE Twr_EAN = '5901234'")]
        [InlineData("5901234", "ABC", null, 0, null, null, "WHERE (Twr_Kod = 'ABC')")]
        [InlineData(null, "ABC", null, 0, null, "opis", "WHERE (Twr_Kod = 'ABC' OR Twr_Opis = 'opis')")]
        [InlineData(null, "ABC", null, 7, null, null, "WHERE Twr_Kod = 'ABC' AND Twr_TwrId = 7")]
        [InlineData(null, null, "O'Neil", 0, null, null, "WHERE Twr_Nazwa LIKE '%O''Neil%'")]
        [InlineData(null, "ABC", null, 0, "2024-01-02 03:04:05.000", null, "WHERE CONVERT(varchar(19),Twr_Ts_Mod,120) > '2024-01-02 03:04:05.000' AND Twr_Kod = 'ABC'")]
        public void SqlPobierzTowary_filters_by_the_terminals_parameters(string ean, string symbol, string nazwa, int id, string data, string pole1, string where)
        {
            // id_tryb_szukania is 1 in every row, so only the other fields change the WHERE
            // clause.
            var pt = new orders.ParamTowary { ean = ean, symbol = symbol, nazwa = nazwa, id_tryb_szukania = 1, id = id, data = data, pole1 = pole1 };
            Assert.EndsWith(" FROM CALREBEX.Towary " + where + " ORDER BY Twr_TwrId", Sql(pt, towary.JakieZapytanieTowary.tylkoTowary));
        }

        [Fact]
        public void PoleDoatkowe_maps_each_extra_field_to_its_column()
        {
            // Keys -1 and 7 are outside the mapped range and give no column. No key ever needs a
            // join.
            var kolumny = new Dictionary<int, string>
            {
                { -1, "" }, { 0, ",Twr_NrKatalogowy AS p2 " }, { 1, ",Twr_KategoriaSprzedazy AS p2 " }, { 2, ",Twr_KategoriaZakupu AS p2 " },
                { 3, ",Twr_PKWiU AS p2 " }, { 4, ",Twr_Opis AS p2 " }, { 5, ",Twr_KodDostawcy AS p2 " }, { 6, ",Twr_KodProducenta AS p2 " }, { 7, "" }
            };
            foreach (var k in kolumny)
            {
                Assert.Equal(k.Value, new opTowary().PoleDoatkowe(k.Key, out string join, "p2"));
                Assert.Equal("", join);
            }
        }

        [Fact]
        public void WczytajZdjecie_reports_a_failed_save()
        {
            var err = new threadServer.Err();
            new optima { login = new orders.Login { podmiot = Podmiot } }.WczytajZdjecie(new orders.Zdjecie { id_towaru = 1, zdjecie = new byte[] { 0xFF, 0xD8, 0xFF } }, err);
            // Without an ERP session the save fails with error 4 and a non-empty message.
            Assert.Equal(4, err.err);
            Assert.NotEqual("", err.errMsg);
        }

        [Fact]
        public void Login_returns_the_gateways_error_when_the_ERP_is_missing()
        {
            threadServer.Err err = new optima().Login(new orders.Login { podmiot = Podmiot, uzytkownik = "ADMIN", nazwa_terminala = "T1" });

            Assert.Equal(1, err.err);
            Assert.Contains("nie jest zainstalowana", err.errMsg);
            // A failed login leaves Sesja null.
            Assert.Null(optimaStatic.Sesja);
        }
    }
}
