/*
 * Persists named template settings per podmiot in the szablony table and mirrors them in static
 * fields. Load reads every row for the current Options.nr_szablonu and assigns each public static
 * field of TemplateValues whose name matches a row's nazwa. Save writes one such field back by
 * name. Because the values are static, the last Load, for whichever podmiot, determines what every
 * caller sees.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace SyteTor
{
    public class szablony
    {
        /// <summary>
        /// Keyed by podmiot; SaveToMemory only ensures an entry exists, initialised to an empty
        /// string.
        /// </summary>
        static Dictionary<string, string> optionMemory = new Dictionary<string, string>();

        public class TemplateValues
        {
            public static bool jednoczesnyDostepDoIS;
            public static bool pominBuforDlaWZ;

            public static string flaga1;
            public static string flaga2;
            public static string flaga3;
            public static string flaga4;
            public static string pole1;
            public static string pole2;
            public static string pole3;
            public static string komentarz1;
            public static string komentarz2;
            public static string komentarz3;
            public static string komentarz4;

            /// <summary>
            /// These defaults coincide with pids from suCeny: 0 is the Kartotekowa price, -1 the
            /// blank template row, and 21 the "Cena z kolektora" document price.
            /// </summary>
            public static int id_cena1 = 0;
            public static int id_cena2 = -1;
            public static int id_cena3 = -1;

            /// <summary>
            /// -1 equals PolaDodatkowe.Zadne in suOrders.
            /// </summary>
            public static int id_pole1 = -1;
            public static int id_pole2 = -1;
            public static int id_pole3 = -1;
            public static int id_pole4 = -1;

            public static int id_pole_poz_dok1 = -1;

            public static int id_ceny_dok = 21;

            public static int cena_dok_brutto = 0;
            public static bool zeruj_stany_RWPW = true;
            public static bool stanyNaMinus = true;
            public static bool zainicjowany;
            public static bool nieRobFlagi3;
        }
        public class MemoryState
        {
            public static string dataAktualizacji;
            public static int ileTowarow;
            public static int time;

        }

        public static void SetDefault(LogStart.JakiGM jaki, string podmiot)
        {
        }

        /// <summary>
        /// Ustawia pola w szablony.TemplateValues na podstawie nazwy i wartości z pola tekstowego w tabeli szablony
        /// </summary>
        public static void Load(string podmiot)
        {

            // podmiot is escaped by doubling quotes, and a null podmiot is treated as empty.
            DataTable dt = DB.db.GetDTFromDB(string.Format("SELECT nazwa, wartosc FROM szablony WHERE nr_szablonu = {0} AND podmiot = '{1}'", Options.nr_szablonu, (podmiot ?? "").Replace("'", "''")));

            var fields = typeof(szablony.TemplateValues).GetFields();
            foreach (var field in fields)
            {
                try
                {
                    // A field with no matching row makes First throw, and the catch writes the
                    // field's own value back, so it keeps its default or previously loaded value.
                    // A failed conversion ends the same way.
                    var value = dt.Select("nazwa = '" + field.Name + "'").First()["wartosc"];

                    // Only DateTime, String, Boolean, Int32 and Decimal fields are converted;
                    // fields of other types are left as they are.
                    if (field.FieldType.Name == "DateTime") field.SetValue(null, Convert.ToDateTime(value));
                    if (field.FieldType.Name == "String") field.SetValue(null, value.ToString());
                    if (field.FieldType.Name == "Boolean") field.SetValue(null, Convert.ToBoolean(value));
                    if (field.FieldType.Name == "Int32") field.SetValue(null, Convert.ToInt32(value));
                    if (field.FieldType.Name == "Decimal") field.SetValue(null, Convert.ToDecimal(value));
                }
                catch
                {
                    field.SetValue(null, field.GetValue(null));
                }
            }
        }

        /// <summary>
        /// Saves the TemplateValues field named by the first property of v, e.g. new { komentarz1 =
        /// x }. The value written is read from that static field, not from v, so the field must be
        /// assigned first.
        /// </summary>
        public static void Save<T>(T v, string podmiot)
        {
            try
            {
                string name = typeof(T).GetProperties()[0].Name;
                var type = typeof(TemplateValues);
                // A null field makes ToString throw; the catch below swallows this and nothing is
                // written.
                string value = type.GetField(name).GetValue(null).ToString().Replace("'", "''");
                string bezpiecznyPodmiot = (podmiot ?? "").Replace("'", "''");
                // UPDATE runs first, and when it affects no rows the setting is inserted, so a
                // missing setting gets created.
                if (DB.db.SQLCmd(string.Format("UPDATE szablony SET wartosc = '{0}' WHERE nazwa = '{1}' AND nr_szablonu = {2} AND podmiot = '{3}'",
                    value, name, Options.nr_szablonu, bezpiecznyPodmiot)) == 0)
                {
                    DB.db.SQLCmd(string.Format("INSERT INTO szablony (wartosc, nazwa, nr_szablonu, podmiot) VALUES('{0}', '{1}', {2}, '{3}')",
                        value, name, Options.nr_szablonu, bezpiecznyPodmiot));
                }
            }
            catch { }
        }

        /// <summary>
        /// Reads the MemoryState field named by the first property of v and makes sure optionMemory
        /// has an entry for podmiot.
        /// </summary>
        public static void SaveToMemory<T>(T v, string podmiot)
        {
            string name = typeof(T).GetProperties()[0].Name;
            var type = typeof(MemoryState);
            string value = type.GetField(name).GetValue(null).ToString();

            try
            {
                string q = optionMemory[podmiot];
            }
            catch
            {
                optionMemory[podmiot] = "";
            }
        }

        /// <summary>
        /// Returns the text between the end of option and the next ';' in value, or "" if option is
        /// absent. For example, option "a=" in "x=1;a=25;" gives "25". A ';' must follow the
        /// option's value.
        /// </summary>
        private static string ReadOption(string option, string value)
        {
            int a = value.IndexOf(option);

            if (a > -1)
            {
                a += option.Length;
                int b = value.IndexOf(';', a);
                return value.Substring(a, b - a);
            }
            else return "";
        }
    }
}
