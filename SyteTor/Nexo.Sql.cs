/*
 * Links the Nexo class to the database and its custom fields. Two methods collect field names: one
 * copies product attribute names, ordered by id, into the nxOrders.polaDodatkowe slots Pole1 to
 * Pole8, and the other numbers the simple custom fields of Asortyment from 1. PolecenieSQL and
 * SelectSQL each get a connection factory from sfera, open an integrated-security connection and
 * run the given text. Errors raised while the command runs are logged through LogStart.WriteLogGT
 * and are not rethrown. SelectSQL shapes its DataTable from the reader's field types, and Document
 * and DocItem are plain field holders for a document and its items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using InsERT;
using InsERT.Moria.API;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.DaneDomyslne;
using InsERT.Moria;
using InsERT.Moria.PolaWlasne;
using InsERT.Mox.DatabaseAccess;
using InsERT.Mox.Core;
using InsERT.Moria.Sfera;

namespace SyteTor
{
    public partial class Nexo
    {
        public void UstawNazwyPolOd1Do8()
        {
            sql.AtrybutyTowaru atrybut = new sql.AtrybutyTowaru();
            // Sorting by id makes the nth attribute feed the nth slot: Pole1 takes index 0, and
            // Pole3 takes index 2.
            List<sql.AtrybutyTowaru> atrybuty = atrybut.Fill().OrderBy(q => q.id).ToList(); 
            for(int i = (int)nxOrders.PolaDodatkowe.Pole1; i <= (int)nxOrders.PolaDodatkowe.Pole8; i++)
            {
                string naz = "";
                try
                {
                    // With fewer attributes than slots the index runs past the list, and the catch
                    // skips that slot. With 5 attributes, Pole6 to Pole8 keep whatever they held
                    // before.
                    naz = atrybuty[i - (int)nxOrders.PolaDodatkowe.Pole1].nazwa;
                }
                catch { continue; }
                // An empty name also leaves the slot's current value in place.
                if (naz == "") continue;
                nxOrders.polaDodatkowe[i] = naz;
            }
        }

        /// <summary>
        /// Keys count from 1 in the order the custom fields are returned, so they never repeat. If
        /// the lookup fails partway, the entries gathered so far are returned, and this can be an
        /// empty dictionary.
        /// </summary>
        public Dictionary<int, string> DajPolaOd1Do8()
        {
            int i = 1;
            Dictionary<int, string> slownik = new Dictionary<int, string>();
            try
            {
                var zasoby = sfera.PodajObiektTypu<IPolaWlasnePodstawowe>();
                var polaWlasne = zasoby.PobierzProstePolaWlasne<Asortyment>();

                foreach(var pl in polaWlasne)
                {
                    slownik.Add(i, pl.NazwaPola);
                    i++;
                }
            }
            catch
            {

            }
            return slownik;
        }

        /// <summary>
        /// Runs a statement that returns no result set and discards the affected-row count. On
        /// failure only the exception message is logged.
        /// </summary>
        public void PolecenieSQL(string sqlCmd)
        {
            var connectionFactory = sfera.PodajObiektTypu<IDbConnectionFactory>();
            using (var connection = connectionFactory.CreateConnection(DbConnectionFlags.IntegratedSecurity | DbConnectionFlags.UseSqlNativeClient))
            using (var command = connection.CreateCommand())
            {
                try
                {
                    command.CommandText = sqlCmd;
                    connection.Open();
                    command.ExecuteNonQuery();
                    connection.Close();
                }
                catch (Exception ex)
                {
                    LogStart.WriteLogGT(null, "Błąd SQL: ", ex.Message);
                }
            }
        }

        /// <summary>
        /// Copies a query's result set into a new DataTable. If the query returns no rows or fails
        /// before the first row, the table has no columns at all.
        /// </summary>
        public DataTable SelectSQL(string sqlCmd)
        {
            DataTable output = new DataTable();
            var connectionFactory = sfera.PodajObiektTypu<IDbConnectionFactory>();
            using (var connection = connectionFactory.CreateConnection(DbConnectionFlags.IntegratedSecurity | DbConnectionFlags.UseSqlNativeClient))
            using (var command = connection.CreateCommand())
            {
                try
                {
                    command.CommandText = sqlCmd;
                    connection.Open();
                    var rdr = command.ExecuteReader();
                    if (rdr.HasRows)
                    {
                        // Columns are created only while the first row is read. This is enough
                        // because the reader's schema stays the same for every row.
                        bool colsAdded = false;
                        while (rdr.Read())
                        {
                            // Each row gets a fresh array. A typed read that throws, for example
                            // on an SQL NULL, leaves its slot null.
                            object[] values = new object[rdr.FieldCount];
                            for (int i = 0; i < rdr.FieldCount; i++)
                            {
                                // Cases match the lowercased CLR type name: System.Int32 gives
                                // "int32", and a binary column gives "byte[]".
                                switch (rdr.GetFieldType(i).Name.ToString().ToLower())
                                {
                                    case "boolean":
                                        if (!colsAdded)
                                            output.Columns.Add(rdr.GetName(i), typeof(bool));
                                        try
                                        {
                                            values[i] = rdr.GetBoolean(i);
                                        }
                                        catch { }
                                        break;
                                    case "string":
                                        if (!colsAdded)
                                            output.Columns.Add(rdr.GetName(i), typeof(string));
                                        try
                                        {
                                            values[i] = NexoGM.DajStringZeReadera(rdr, i);
                                        }
                                        catch { }
                                        break;
                                    case "byte[]":
                                        if (!colsAdded)
                                            output.Columns.Add(rdr.GetName(i), typeof(string));
                                        try
                                        {
                                            // Each byte becomes two uppercase hex digits after a
                                            // "0x" prefix, so bytes 0x0A and 0xFF give "0x0AFF".
                                            values[i] = "0x" + string.Concat(Array.ConvertAll(rdr.GetFieldValue<byte[]>(i), x => x.ToString("X2")));
                                        }
                                        catch { }
                                        break;
                                    case "decimal":
                                        if (!colsAdded)
                                            output.Columns.Add(rdr.GetName(i), typeof(decimal));
                                        try
                                        {
                                            values[i] = rdr.GetDecimal(i);
                                        }
                                        catch { }
                                        break;
                                    case "int32":
                                        if (!colsAdded)
                                            output.Columns.Add(rdr.GetName(i), typeof(Int32));
                                        try
                                        {
                                            values[i] = rdr.GetInt32(i);
                                        }
                                        catch { }
                                        break;
                                    case "int64":
                                        if (!colsAdded)
                                            output.Columns.Add(rdr.GetName(i), typeof(Int64));
                                        try
                                        {
                                            values[i] = rdr.GetInt64(i);
                                        }
                                        catch { }
                                        break;
                                    case "int16":
                                    case "byte":
                                        // Byte and small integer columns are widened to int in the
                                        // output table.
                                        if (!colsAdded)
                                            output.Columns.Add(rdr.GetName(i), typeof(int));
                                        try
                                        {
                                            values[i] = rdr.GetValue(i);
                                        }
                                        catch { }
                                        break;

                                    // Any other type, such as dates, floating-point numbers or
                                    // GUIDs, keeps the reader's type and value.
                                    default:
                                        if (!colsAdded)
                                            output.Columns.Add(rdr.GetName(i), rdr.GetFieldType(i));
                                        // This read has no inner try. If it throws, control jumps
                                        // to the outer catch, and the rows already added are
                                        // returned.
                                        values[i] = rdr.GetValue(i);
                                        break;
                                }
                            }

                            // Values go into the row in column order, which matches the order in
                            // which the columns were added.
                            output.Rows.Add(values);

                            // Setting the flag after the first row stops later rows from adding
                            // duplicate columns.
                            colsAdded = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogStart.WriteLogGT(null, "Błąd SQL: ", ex.Message);
                    // Returns whatever rows were added before the error.
                    return output;
                }

            }
            return output;
        }

        #region Struktury

        /// <summary>
        /// Public-field holder for one document. Nothing here validates it, and pozycje stays null
        /// until a list of DocItem is assigned.
        /// </summary>
        public class Document
        {
            public string nazwa_terminal;
            public DateTime data;
            public int id_bazy;
            public string typ;
            public int id_kontrah;
            public string nazwa;
            public bool kompletacja;
            public int id_mag;
            public List<DocItem> pozycje;
            public int pid;
            public bool zrobiony;
            public int status;
            public int id_mag2;
            public int id_api_bazy;

        }

        /// <summary>
        /// Public-field holder for one document item. Both ilosc and ilosc_gm are nullable, so a
        /// missing quantity can be told apart from zero, while cena always has a value.
        /// </summary>
        public class DocItem
        {
            public string ean;
            public decimal? ilosc;
            public decimal cena;
            public string pole1;
            public string pole2;
            public string pole3;
            public string nazwa;
            public decimal? ilosc_gm;
            public string jm;
            public string symbol;
        }
        #endregion


    }
}
