namespace SyteTor
{
    /// <summary>
    /// Klucze aktywacyjne terminali i starterów. Format klucza jest ukryty, więc ta klasa żadnego
    /// klucza nie tworzy ani nie odczytuje: każda licencja i wersja testowa pozostaje odrzucona.
    /// </summary>
    public class license
    {
        /// <summary>
        /// Ta wersja programu działa na licencjach rocznych (DecodeActiveKey2, DajLicencje).
        /// </summary>
        public bool LicencjaRoczna()
        {
            return true;
        }

        public bool CheckActiveKey(string klucz)
        {
            return false;
        }

        public void DecodeActiveKey(string klucz, out string a, out string b, out string c)
        {
            a = b = c = "";
        }

        public void DecodeActiveKey2(string klucz, out string data, out string nip, out string device_id)
        {
            data = nip = device_id = "";
        }

        public string NewActiveKey(string a, string b, string dane)
        {
            return "";
        }
    }
}
