/*
 * Answers the kiosk's product search: DajTowary turns the posted JSON into TowarPar, picks how to
 * search from the shape of the pattern and runs paged SQL for the given entity.
 * Backend.DajTowarySQL supplies two queries, the first for the page of rows, which gets ORDER BY
 * and OFFSET/FETCH appended, and the second for the total count. Each row becomes a Towar whose
 * prices and extra fields are chosen by the template loaded for the entity, with quantities and
 * prices trimmed as text. The result is returned as a JSON string.
 */
using System;
using System.Text.RegularExpressions;
using InsERT;
using System.Data;
using System.IO;
using System.Drawing;

namespace SyteTor.InfoKiosk
{
    public class towary : infoKiosk
    {
        /// <summary>
        /// The template for tp.podmiot must be loaded first, because the price column ids read per
        /// row come from szablony.TemplateValues.
        /// </summary>
        public string DajTowary(string post)
        {
            TowarPar tp = new json2().Deserialize<TowarPar>(post);
            szablony.Load(tp.podmiot);
            Towary towary = new Towary();
            string[] sql;
            DataTable dt;

            // Exactly 12 or 13 digits are taken as an EAN, e.g. "5901234123457"; anything else,
            // such as "5901" or "mleko", is searched by name or code.
            if (Regex.IsMatch(tp.wzorzec, "^[0-9]{12,13}$"))
            {
                // wyszukiwanie jako EAN
                sql = DajZapytanieSQL(tp, PoCzymSzukac.poEAN);
                dt = Database.SQLCmd(tp.podmiot, sql[0]);
                if (dt == null)
                {
                    return new json2().Serialize<Towary>(new Towary {errMsg = string.Format("Błąd otwarcia bazy SQL: Serwer: {0}, podmiot: {1}", Options.Settings.serwerSQL,tp.podmiot)});
                }
                // An EAN with no match is retried as a multi-code; if that second query returns
                // null, the null check below skips the rows and an empty result with total 0 is
                // returned.
                if (dt.Rows.Count == 0)
                {
                    // a jak nie to jako wielokod
                    sql = DajZapytanieSQL(tp, PoCzymSzukac.poWielokodzie);
                    dt = Database.SQLCmd(tp.podmiot, sql[0]);
                }
            }
            else
            {
                // wyszukiwanie jako nazwa, kod
                sql = DajZapytanieSQL(tp, PoCzymSzukac.poInnych);
                dt = Database.SQLCmd(tp.podmiot, sql[0]);
                if (dt == null)
                {
                    return new json2().Serialize<Towary>(new Towary { errMsg = string.Format("Błąd otwarcia bazy SQL: Serwer: {0}, podmiot: {1}", Options.Settings.serwerSQL, tp.podmiot) });
                }
            }
            int minIdCeny = 0;
            // For the one JakiGM value tested here, a price id of 0 is not allowed; otherwise any
            // id from 0 up is accepted.
            if (LogStart.jakiGM == LogStart.JakiGM.Optima) minIdCeny = 1;
            if (dt != null)
            {
                foreach (DataRow r in dt.Rows)
                {
                    Towar towar = new Towar();
                    towar.nazwa = r["nazwa"].ToString();
                    towar.symbol = r["symbol"].ToString();
                    towar.ean = r["ean"].ToString();
                    towar.jm = r["jm"].ToString();
                    towar.stan = ZrobStan(r["stan"].ToString());
                    towar.rezerwacja = ZrobStan(r["rezerwacja"].ToString());
                    // A database NULL turns into "" through DBNull.ToString, so rows without a
                    // photo get no data URI; a blob that is not an image makes GetImageFormat
                    // throw out of this method.
                    if (r["fotka"].ToString() != "") towar.fotka = string.Format("data:image/{0};base64,{1}", GetImageFormat((byte[])r["fotka"]) , Convert.ToBase64String((byte[])r["fotka"]));
                    // The template's id names the column, e.g. id_cena1 = 2 reads "cena2"; an id
                    // below the minimum leaves the price null.
                    if (szablony.TemplateValues.id_cena1 >= minIdCeny) towar.cena1 = ZrobCene(r["cena" + szablony.TemplateValues.id_cena1].ToString());
                    if (szablony.TemplateValues.id_cena2 >= minIdCeny) towar.cena2 = ZrobCene(r["cena" + szablony.TemplateValues.id_cena2].ToString());
                    if (szablony.TemplateValues.id_cena3 >= minIdCeny) towar.cena3 = ZrobCene(r["cena" + szablony.TemplateValues.id_cena3].ToString());
                    // Extra fields p1 to p4 are filled only for non-negative template ids and pass
                    // through the same two-decimal trimming as prices.
                    if (szablony.TemplateValues.id_pole1 >= 0) towar.pole1 = ZrobCene(r["p1"].ToString());
                    if (szablony.TemplateValues.id_pole2 >= 0) towar.pole2 = ZrobCene(r["p2"].ToString());
                    if (szablony.TemplateValues.id_pole3 >= 0) towar.pole3 = ZrobCene(r["p3"].ToString());
                    if (szablony.TemplateValues.id_pole4 >= 0) towar.pole4 = ZrobCene(r["p4"].ToString());
                    towary.towary.Add(towar);
                }
                if (dt.Rows.Count > 0)
                {
                    // The second query is run only when the page has rows and its first cell must
                    // hold an int; an empty page keeps total at 0.
                    DataRow r = Database.SQLCmd(tp.podmiot, sql[1]).Rows[0];
                    towary.total = (int)r[0];
                }
            }
            // Echoes the requested paging back so the client can show its page position next to
            // total.
            towary.limit = tp.limit;
            towary.page = tp.page;
            return new JsonStringSerializer().JsonSerializerStr(towary);
        }

        /// <summary>
        /// Keeps at most two digits after the comma: "12,3456" becomes "12,34". A shorter fraction
        /// such as "12,5" makes Substring throw and is returned unchanged, as is text that does not
        /// parse as a decimal in the current culture.
        /// </summary>
        private string ZrobCene(string cena)
        {
            string[] c = cena.Split(new char[] { ',' });
            if (c.Length == 2 && decimal.TryParse(cena, out _))
            {
                try
                {
                    cena = string.Format("{0},{1}", c[0], c[1].Substring(0, 2));

                }
                catch
                {

                }
            }
            return cena;
        }

        /// <summary>
        /// Drops everything after a single comma without rounding: "15,0000" becomes "15"; text
        /// with no comma or with more than one is returned as is.
        /// </summary>
        private string ZrobStan(string stan)
        {
            string[] s = stan.Split(new char[] { ',' });
            if (s.Length == 2)
            {
                try
                {
                    stan = string.Format("{0}", s[0]);

                }
                catch
                {

                }
            }
            return stan;
        }

        /// <summary>
        /// Maps the decoded image's format to a data-URI subtype; any format not listed falls back
        /// to "wmf". Bytes that are not an image make Image.FromStream throw.
        /// </summary>
        public string GetImageFormat(byte[] fotka) 
        {
            using MemoryStream ms = new MemoryStream(fotka);
            using System.Drawing.Image image = System.Drawing.Image.FromStream(ms);
            // Check the image format
            if (image.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Jpeg))
                return "jpeg";
            else if (image.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Bmp))
                return "bmp";
            else if (image.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Png))
                return "png";
            else if (image.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Emf))
                return "emf";
            else if (image.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Exif))
                return "exif";
            else if (image.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Gif))
                return "gif";
            else if (image.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Icon))
                return "x-icon";
            else if (image.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.MemoryBmp))
                return "memorybmp";
            else if (image.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Tiff))
                return "tiff";
            else
                return "wmf";
        }
        
        /// <summary>
        /// Only the page query gets the ordering and paging clause; the count query in sql[1] is
        /// left as Backend returned it.
        /// </summary>
        private string[] DajZapytanieSQL(TowarPar tp, PoCzymSzukac poCzym) 
        {
            string[] sql = Backend.DajTowarySQL(tp.wzorzec, poCzym);
            sql[0] += ZrobLimitOffsetSQL(tp);
            return sql; 
        }

        private string ZrobLimitOffsetSQL(TowarPar tp) 
        {
            // Pages count from 1, e.g. page 3 with limit 5 gives offset 10 and returns rows 11 to
            // 15; SQL Server's OFFSET/FETCH needs the ORDER BY placed before it.
            int offset = (tp.page - 1) * tp.limit;
            return string.Format(" ORDER BY {0} OFFSET {1} ROWS FETCH NEXT {2} ROWS ONLY ",  Backend.DajPoleDoOrderBy(), offset, tp.limit);
        }
        /// <summary>
        /// One result row as sent to the kiosk; prices, stock and extra fields are kept as
        /// formatted text.
        /// </summary>
        public class Towar
        {
            public string nazwa;
            public string ean;
            public string symbol;
            public string cena1;
            public string cena2;
            public string cena3;
            public string stan;
            public string rezerwacja;
            public string jm;
            public string pole1;
            public string pole2;
            public string pole3;
            public string pole4;
            public string fotka;
        }

        /// <summary>
        /// Reply envelope: either errMsg when the database cannot be opened, or one page of items
        /// with the total match count and the paging used.
        /// </summary>
        public class Towary
        {
            public string errMsg;
            public int total;
            public System.Collections.Generic.List<Towar> towary = new System.Collections.Generic.List<Towar>();
            public int limit = 5;
            public int page = 1;
        }

        /// <summary>
        /// Request posted by the kiosk; limit and page default to 5 and 1 when the JSON leaves them
        /// out.
        /// </summary>
        public class TowarPar
        {
            public string wzorzec;
            public string podmiot;
            public string snTerminala;
            public int limit = 5;
            public int page = 1;
        }

        public enum PoCzymSzukac
        {
            poEAN,
            poInnych,
            poWielokodzie
        }
    }
}
