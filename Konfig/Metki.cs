/*
 * Stores, replaces and deletes WlasneWydruki records, saving each file's bytes as a lowercase hex
 * string, and checks template text for placeholder tags. ZapiszMetke and ZmienMetke both run the
 * bytes through ByteArrayToString before InsertOrUpdate. SprawdzSkladnieTagow collects each <...>
 * span and compares it with tagi, returning an error message listing the allowed tags, or null
 * when every tag matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Konfig
{
    internal class metki
    {
        public void ZapiszMetke(string nazwa, byte[] plik)
        {
            SyteTor.sql.WlasneWydruki wydruki = new SyteTor.sql.WlasneWydruki();
            // Each byte becomes two hex digits, so {0x0A, 0xFF} is stored as "0aff".
            wydruki.plik = ByteArrayToString(plik);
            wydruki.nazwa = nazwa;
            wydruki.InsertOrUpdate();
        }

        public void ZmienMetke(int id, byte[] plik)
        {
            SyteTor.sql.WlasneWydruki wydruki = new SyteTor.sql.WlasneWydruki();
            wydruki.plik = ByteArrayToString(plik);
            wydruki.id = id;
            // Fill loads only the stored name, so the new contents set above are what is saved.
            wydruki.Fill(id);
            wydruki.InsertOrUpdate(id);
        }

        public void UsunMetke(int id)
        {
            SyteTor.sql.WlasneWydruki wydruki = new SyteTor.sql.WlasneWydruki();
            wydruki.Delete(id);
        }

        /// <summary>
        /// A '&lt;' seen while a tag is open is kept as text, so "&lt;A&lt;NAZWA&gt;" is checked as
        /// one tag and rejected; a '&lt;' never closed by '&gt;' is never checked.
        /// </summary>
        public string SprawdzSkladnieTagow(string t)
        {
            bool opentag = false;
            bool closedtag = false;
            List<char> tag = new List<char>();
            for (int i = 0; i < t.Length; i++)
            {
                if (t[i] == '<' && !opentag)
                {
                    opentag = true;
                    closedtag = false;
                }
                // This runs before the add below, so the closing '>' is included in the tag text.
                if (t[i] == '>' && opentag)
                {
                    closedtag = true;
                    opentag = false;
                }
                if (opentag || closedtag)
                {
                    tag.Add(t[i]);
                }
                if (closedtag)
                {
                    string tagText = new string(tag.ToArray());
                    // The match is exact and case-sensitive, so "<nazwa>" is rejected.
                    if (!tagi.Contains(tagText))
                        if (tagText != "<XXXX>")
                            return "Nie ma takiego tagu: " + tagText + "\n\n" + "Lista dozwolonych tagów:\n" + DajListeTagow();
                    closedtag = false;
                    tag.Clear();
                }
            }
            return null;
        }

        string DajListeTagow()
        {
            string list = "";
            // Each tag is preceded by a newline, so the list starts with a line break.
            foreach (string tagText in tagi)
            {
                list += "\n";
                list += tagText;
            }
            return list;
        }

        String ByteArrayToString(byte[] ba)
        {
            // A null array throws here.
            StringBuilder hex = new StringBuilder(ba.Length * 2);
            foreach (byte b in ba)
                hex.AppendFormat("{0:x2}", b);
            return hex.ToString();
        }

        string[] tagi = {"<NAZWA>",
    "<KOD_KRESKOWY>",
    "<SYMBOL>",
    "<JM>",
    "<CENA1>",
    "<CENA2>",
    "<CENA3>",
    "<POLE1>",
    "<POLE2>",
    "<POLE3>",
    "<POLE4>",
    "<CECHA1>",
    "<CECHA2>",
    "<CECHA3>",
    "<LICZBA_ETYKIET>"    };
    }
}
