// Plain stand-in for the ERP's COM library (namespace InsERT, and Interop.InsERT that two files
// import), which these machines lack. Written from the project's calls only. GT.Uruchom and
// Navireo.Zaloguj throw: the ERP is not installed on this machine. Other members do the least
// that compiles; nothing here stands for a logged-in ERP, a company's NIP or a licence.
using System;

namespace InsERT
{
    public enum AutentykacjaEnum { gtaAutentykacjaMieszana, gtaAutentykacjaWindows }

    public enum ProduktEnum { gtaProduktSubiekt }

    public enum UruchomDopasujEnum { gtaUruchomDopasujBazyISklepy }

    [Flags]
    public enum UruchomEnum { gtaUruchomOknoLogowania = 1, gtaUruchomAutoLogowanieModyfikacja = 2 }

    public enum SubiektDokumentEnum
    {
        gtaSubiektDokumentPA, gtaSubiektDokumentPW, gtaSubiektDokumentPZ, gtaSubiektDokumentPZv, gtaSubiektDokumentRW,
        gtaSubiektDokumentWZ, gtaSubiektDokumentWZv, gtaSubiektDokumentZD, gtaSubiektDokumentZK, gtaSubiektDokumentFS,
        gtaSubiektDokumentFZ, gtaSubiektDokumentRR, gtaSubiektDokumentZW, gtaSubiektDokumentRZ, gtaSubiektDokumentRS,
        gtaSubiektDokumentMM
    }

    internal static class Brak
    {
        internal static Exception ERP() => new InvalidOperationException("The ERP (Subiekt/Navireo) is not installed on this machine.");
    }

    public class GT
    {
        public AutentykacjaEnum Autentykacja { get; set; }
        public string Serwer { get; set; }
        public string Baza { get; set; }
        public ProduktEnum Produkt { get; set; }
        public string Operator { get; set; }
        public string OperatorHaslo { get; set; }
        public string Uzytkownik { get; set; }
        public string UzytkownikHaslo { get; set; }
        public object Uruchom(int dopasuj, int uruchom) => throw Brak.ERP();
    }

    public class Dodatki
    {
        public string Szyfruj(string tekst) => null;
    }

    public interface _Baza
    {
        ADODB.Connection Polaczenie { get; }
    }

    public interface _Navireo
    {
        object MagazynId { get; set; }
        TowaryManager TowaryManager { get; }
        DanePodmiotu DanePodmiotu { get; }
        InwentaryzacjaManager InwentaryzacjaManager { get; }
        SuDokumentyManager SuDokumentyManager { get; }
        KontrahenciManager KontrahenciManager { get; }
    }

    public class Navireo : _Navireo
    {
        public object Baza { get; }
        public object MagazynId { get; set; }
        public TowaryManager TowaryManager { get; }
        public DanePodmiotu DanePodmiotu { get; }
        public InwentaryzacjaManager InwentaryzacjaManager { get; }
        public SuDokumentyManager SuDokumentyManager { get; }
        public KontrahenciManager KontrahenciManager { get; }
        public string Wersja { get; }
        public bool Zajeta { get; }
        public void Zaloguj(string serwer, AutentykacjaEnum autentykacja, string uzytkownik, string haslo, string baza,
            object a, object b, AutentykacjaEnum autentykacjaOperatora, object idOperatora, string hasloOperatora) => throw Brak.ERP();
        public void Zakoncz() { }
    }

    public class Subiekt
    {
        public object Baza { get; }
        public object MagazynId { get; set; }
        public TowaryManager TowaryManager { get; }
        public DanePodmiotu DanePodmiotu { get; }
        public InwentaryzacjaManager InwentaryzacjaManager { get; }
        public SuDokumentyManager SuDokumentyManager { get; }
        public KontrahenciManager KontrahenciManager { get; }
        public Dokumenty Dokumenty { get; }
        public void Zakoncz() { }
        public void UstawFlageWlasna(int idGrupy, int idDokumentu, string flaga, string komentarz) { }
    }

    public class DanePodmiotu
    {
        public string NIP { get; }
    }

    public class Dokumenty
    {
        public object Dodaj(SubiektDokumentEnum typ) => null;
    }

    public class SuDokumentyManager
    {
        public object DodajPA() => null;
        public object DodajPW() => null;
        public object DodajPZ() => null;
        public object DodajPZv() => null;
        public object DodajRW() => null;
        public object DodajWZ() => null;
        public object DodajWZv() => null;
        public object DodajZD() => null;
        public object DodajZK() => null;
        public object DodajFS() => null;
        public object DodajFZ() => null;
        public object DodajRR() => null;
        public object DodajZW() => null;
        public object DodajRZ() => null;
        public object DodajRS() => null;
        public object DodajMM() => null;
        public object DodajDokumentDefiniowalny(SubiektDokumentEnum typ) => null;
    }

    public class TowaryManager
    {
        public Towar DodajTowar() => null;
    }

    public class InwentaryzacjaManager
    {
    }

    public class KontrahenciManager
    {
    }

    public class Towar
    {
        public int Identyfikator { get; }
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public string KodKreskowy { get; set; }
        public void Zapisz() { }
        public void Zamknij() { }
        public double CenaKartotekowa { get; set; }
        public TwCeny Ceny { get; }
        public string Pole1 { get; set; }
        public string Pole2 { get; set; }
        public string Pole3 { get; set; }
        public string Pole4 { get; set; }
        public string Pole5 { get; set; }
        public string Pole6 { get; set; }
        public string Pole7 { get; set; }
        public string Pole8 { get; set; }
        public string PKWiU { get; set; }
        public string Opis { get; set; }
        public string SymbolUDostawcy { get; set; }
        public string Uwagi { get; set; }
        public double Masa { get; set; }
    }

    public class TwCeny
    {
        public object Wczytaj(int poziom) => null;
    }

    public class TwCena
    {
        public double Brutto { get; set; }
        public double Netto { get; set; }
    }
}

namespace Interop.InsERT
{
    // Only imported by opOrders.cs and nxOrders.cs; no type of it is used.
    internal static class Przestrzen { }
}
