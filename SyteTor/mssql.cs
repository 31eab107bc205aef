using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;

namespace SyteTor
{
    /// <summary>
    /// Zapytania do baz SQL Server systemu ERP przez System.Data.SqlClient. Połączenie z ustawień
    /// serwera, jak w optima.cs i insert.cs; błąd połączenia lub zapytania daje null.
    /// </summary>
    public class mssql
    {
        public string podmiot;
        SqlConnectionStringBuilder polaczenie;

        /// <summary>
        /// Subiekt z plikiem XML (pathXML): serwer i użytkownik SQL pochodzą z tego pliku, jak w
        /// teście połączenia konfiguratora.
        /// </summary>
        public static void UstawParamSQL()
        {
            // Only Subiekt reads the XML file. For other ERP kinds, or with no path set, the
            // stored settings stay as they are.
            if (LogStart.jakiGM != LogStart.JakiGM.Subiekt || string.IsNullOrEmpty(Options.Settings.pathXML))
                return;
            try
            {
                using (XmlReader reader = XmlReader.Create(Options.Settings.pathXML))
                {
                    // ReadToFollowing only moves forward, so sql_server must come before
                    // sql_login. If an element isn't found, ReadElementString throws and the error
                    // is logged; serwerSQL may already have been replaced by then.
                    reader.ReadToFollowing("sql_server");
                    Options.Settings.serwerSQL = reader.ReadElementString();
                    reader.ReadToFollowing("sql_login");
                    // Only the part before the first backslash is kept; for example, "abc\def"
                    // gives "abc".
                    Options.Settings.userSQL = reader.ReadElementString().Split('\\')[0];
                }
            }
            catch (Exception e)
            {
                LogStart.WriteLogGT("", "Błędna ścieżka do pliku .xml: " + Options.Settings.pathXML, e.Message);
            }
        }

        public void SetServerPath()
        {
            // SQLCmd rebuilds the builder only while polaczenie is null, so settings changed later
            // are not picked up by this instance.
            UstawParamSQL();
            polaczenie = new SqlConnectionStringBuilder();
            polaczenie.DataSource = Options.Settings.serwerSQL ?? "";
            if (Options.Settings.autentykacja)
                polaczenie.IntegratedSecurity = true;
            else
            {
                polaczenie.UserID = string.IsNullOrEmpty(Options.Settings.userSQL) ? "sa" : Options.Settings.userSQL;
                polaczenie.Password = Options.Settings.hasloSQL ?? "";
            }
        }

        public DataTable SQLCmd(string podmiot, string sql)
        {
            try
            {
                if (polaczenie == null)
                    SetServerPath();
                // The shared builder is changed on every call, so each query overrides the
                // previous database.
                polaczenie.InitialCatalog = podmiot ?? "";
                using (SqlConnection conn = new SqlConnection(polaczenie.ConnectionString))
                using (SqlDataAdapter da = new SqlDataAdapter(sql, conn))
                {
                    DataTable dt = new DataTable();
                    // Fill opens the closed connection itself and closes it again.
                    da.Fill(dt);
                    return dt;
                }
            }
            catch (Exception e)
            {
                LogStart.WriteLogGT("", string.Format("Błąd SQL, serwer: {0}, podmiot: {1}", Options.Settings.serwerSQL, podmiot), e.Message);
                return null;
            }
        }

        public DataTable GetListOfDB()
        {
            return SQLCmd("master", "SELECT name AS database_name FROM sys.databases ORDER BY name");
        }

        /// <summary>
        /// Użytkownicy podmiotu: id, nazwa (login w systemie), id_mag, opcjonalnie pelnaNazwa.
        /// </summary>
        public DataTable GetUsers()
        {
            switch (LogStart.jakiGM)
            {
                case LogStart.JakiGM.Subiekt:
                    return SQLCmd(podmiot, "SELECT uz_Id AS id, adr_NazwaPelna AS nazwa, 0 AS id_mag FROM pd_Uzytkownik INNER JOIN adr__Ewid ON uz_Id = adr_IdObiektu AND adr_TypAdresu = 15 ORDER BY uz_Id");
                case LogStart.JakiGM.Nexo:
                    return SQLCmd(podmiot, "SELECT Id AS id, Login AS nazwa, 0 AS id_mag FROM ModelDanychContainer.Uzytkownicy ORDER BY Id");
                case LogStart.JakiGM.Optima:
                    // Optima operators are read from the configuration database named in the
                    // settings, not from podmiot.
                    return SQLCmd(Options.Settings.calrebex_konfig, "SELECT Ope_OpeID AS id, Ope_Kod AS nazwa, 0 AS id_mag, Ope_Nazwisko AS pelnaNazwa FROM CALREBEX.Operatorzy ORDER BY Ope_Kod");
            }
            // Market and any other ERP kind get null, the same result as a failed query.
            return null;
        }
    }
}
