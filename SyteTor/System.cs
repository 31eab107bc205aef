/*
 * Formats a number as text with a fixed count of fractional digits by working on its string form
 * rather than by numeric rounding. The double and decimal overloads call ToString and pass the
 * result to the string overload. The string overload fixes the separator to a comma and keeps
 * trailing zeros. The four-argument version does the actual work.
 */
using System;
using System.Linq;

namespace SyteTor
{
    class system
    {
        public static string NadajFormatLiczby(double liczba, int ilePoPrzecinku)
        {
            // double.ToString follows the current culture, so the decimal mark may be a dot or a
            // comma; the core method accepts either.
            return NadajFormatLiczby(liczba.ToString(), ilePoPrzecinku);
        }

        public static string NadajFormatLiczby(decimal liczba, int ilePoPrzecinku)
        {
            return NadajFormatLiczby(liczba.ToString(), ilePoPrzecinku);
        }

        public static string NadajFormatLiczby(string liczba, int ilePoPrzecinku)
        {
            return NadajFormatLiczby(liczba, ilePoPrzecinku, ',', true);
        }

        public static string NadajFormatLiczby(string liczba, int ilePoPrzecinku, char separator, bool dodajZeraNaKoncu)
        {
            // Null or empty input is formatted as zero, e.g. "" with two digits gives "0,00".
            if(string.IsNullOrEmpty(liczba)) liczba = "0";
            liczba = liczba.Replace('.', ',');
            // A whole number gets a zero fraction so that the split below always yields a second
            // part.
            if (!liczba.Contains(',')) liczba += ",0";
            string[] t = liczba.Split(',');
            string p = t[0];
            // With a zero or negative digit count, only the integer part is returned, with no
            // separator.
            if(ilePoPrzecinku > 0)
            {
                p += separator;
                // Padding with nine zeros lets the loop take digits past the end of a short
                // fraction. Digits are cut, not rounded: "2.678" with 2 gives "2,67", and "3.5"
                // with 2 gives "3,50".
                t[1] += "000000000";
                for(int i=0;i<ilePoPrzecinku;i++)
                {
                    p += t[1][i];
                }
            }

            if (!dodajZeraNaKoncu && ilePoPrzecinku > 0)
            {
                int l = p.Length - 1;
                // Strips trailing zeros one at a time, then a bare separator: "3,50" becomes "3,5"
                // and "4,00" becomes "4".
                for (int i = l; p[i] == '0'; i--) p = p.Substring(0, i);
                if (p[p.Length - 1] == separator) p = p.Substring(0, p.Length - 1);
            }

            return p;
        }
    }
}
