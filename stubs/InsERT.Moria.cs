// Plain stand-in for the ERP's SDK (namespaces InsERT.Moria.*), which these machines lack.
// Only the types and members that the project's files call, written from those calls. Opening a
// session (Sesja.Otworz, which gives the Sfera handle) throws: the ERP is not installed on this
// machine. Other members do the least that compiles and return nothing that stands for a
// logged-in ERP, a company's NIP or a licence. Namespaces that the files only import hold an
// empty marker.
using System;
using System.Collections.Generic;
using InsERT.Mox.ObiektyBiznesowe;
using InsERT.Moria.ModelDanych;

namespace InsERT.Moria.Sfera
{
    using InsERT.Moria.Dokumenty.Logistyka;

    /// <summary>Handle of an open session (the Sfera); it gives the business objects by type.</summary>
    public class Uchwyt : IDisposable
    {
        /// <summary>
        /// This gives null for every interface or class type, so each accessor below returns null;
        /// the SDK returns the session's business object of that type.
        /// </summary>
        public T PodajObiektTypu<T>() { return default(T); }
        public void Dispose() { }
    }

    public static class Sesja
    {
        /// <summary>Opens a session with the company database; here it always throws.</summary>
        public static Uchwyt Otworz(string serwerSQL, string baza, bool autentykacjaWindows, string uzytkownikSQL, string hasloSQL, string uzytkownik, string haslo)
        {
            throw new InvalidOperationException("The ERP's SDK is not installed on this machine.");
        }
    }

    public static class UchwytRozszerzenia
    {
        public static InsERT.Moria.Uzytkownicy.IUzytkownicy Uzytkownicy(Uchwyt sfera) => sfera.PodajObiektTypu<InsERT.Moria.Uzytkownicy.IUzytkownicy>();
        public static InsERT.Moria.Klienci.IPodmioty Podmioty(Uchwyt sfera) => sfera.PodajObiektTypu<InsERT.Moria.Klienci.IPodmioty>();
        public static IKonfiguracje Konfiguracje(Uchwyt sfera) => sfera.PodajObiektTypu<IKonfiguracje>();
        public static IPrzyjeciaZewnetrzne PrzyjeciaZewnetrzne(Uchwyt sfera) => sfera.PodajObiektTypu<IPrzyjeciaZewnetrzne>();
        public static IWydaniaZewnetrzne WydaniaZewnetrzne(Uchwyt sfera) => sfera.PodajObiektTypu<IWydaniaZewnetrzne>();
        public static IPrzyjeciaMiedzymagazynowe PrzyjeciaMiedzymagazynowe(Uchwyt sfera) => sfera.PodajObiektTypu<IPrzyjeciaMiedzymagazynowe>();
        public static IWydaniaMiedzymagazynowe WydaniaMiedzymagazynowe(Uchwyt sfera) => sfera.PodajObiektTypu<IWydaniaMiedzymagazynowe>();
        public static IDokumentySprzedazy DokumentySprzedazy(Uchwyt sfera) => sfera.PodajObiektTypu<IDokumentySprzedazy>();
        public static IDokumentyZakupu DokumentyZakupu(Uchwyt sfera) => sfera.PodajObiektTypu<IDokumentyZakupu>();
        public static IZamowieniaDoDostawcow ZamowieniaDoDostawcow(Uchwyt sfera) => sfera.PodajObiektTypu<IZamowieniaDoDostawcow>();
    }

    public class KontekstBiznesowy
    {
        /// <summary>
        /// The symbol is ignored here; in the SDK this sets the branch of the session's business
        /// context.
        /// </summary>
        public void UstawOddzialWedlugSymbolu(string symbol) { }
    }

    public static class KontekstBiznesowyRozszerzenia
    {
        public static KontekstBiznesowy Kontekst(Uchwyt sfera) => sfera.PodajObiektTypu<KontekstBiznesowy>();
    }
}

namespace InsERT.Moria
{
    public enum TypDokumentu { }
}

namespace InsERT.Moria.API
{
    public interface IDbConnectionFactory
    {
        System.Data.Common.DbConnection CreateConnection(InsERT.Mox.DatabaseAccess.DbConnectionFlags flagi);
    }
}

namespace InsERT.Moria.DaneDomyslne
{
    /// <summary>The default configuration of each kind of new document.</summary>
    public class DaneDomyslneDokumentow
    {
        public KonfiguracjaDokumentu PrzyjecieZewnetrzne { get; set; }
        public KonfiguracjaDokumentu WydanieZewnetrzne { get; set; }
        public KonfiguracjaDokumentu WydanieZewnetrzneZVAT { get; set; }
        public KonfiguracjaDokumentu PrzychodWewnetrzny { get; set; }
        public KonfiguracjaDokumentu RozchodWewnetrzny { get; set; }
        public KonfiguracjaDokumentu PrzyjecieMiedzymagazynowe { get; set; }
        public KonfiguracjaDokumentu WydanieMiedzymagazynowe { get; set; }
        public KonfiguracjaDokumentu FakturaVAT { get; set; }
        public KonfiguracjaDokumentu Paragon { get; set; }
        public KonfiguracjaDokumentu ParagonImienny { get; set; }
        public KonfiguracjaDokumentu FakturaZakupuVAT { get; set; }
        public KonfiguracjaDokumentu ZamowienieDoDostawcy { get; set; }
        public KonfiguracjaDokumentu ZamowienieOdKlienta { get; set; }
        public KonfiguracjaDokumentu Inwentaryzacja { get; set; }
        public KonfiguracjaDokumentu SpisInwentaryzacyjny { get; set; }
    }
}

namespace InsERT.Moria.Flagi
{
    public interface IFlagiWlasne : IObiektyBiznesowe<FlagaWlasna, IDane<FlagaWlasna>> { }
}

namespace InsERT.Moria.Klienci
{
    public interface IPodmiot : IObiektBiznesowy<Podmiot> { }
    public interface IPodmioty : IObiektyBiznesowe<IPodmiot, Podmiot, IDane<Podmiot>> { }
}

namespace InsERT.Moria.Uzytkownicy
{
    public interface IUzytkownicy : IObiektyBiznesowe<Uzytkownik, IDane<Uzytkownik>> { }
}

namespace InsERT.Moria.ModelOrganizacyjny
{
    public interface IMagazyny : IObiektyBiznesowe<Magazyn, IDane<Magazyn>> { }
    public interface IFirmy : IObiektyBiznesowe<Firma, IDane<Firma>> { }
}

namespace InsERT.Moria.Asortymenty
{
    public interface IJednostkiMiaryAsortymentu
    {
        void UstawPodstawowaJednostkeMiary(JednostkaMiary jednostka);
        void DodajJednostkeMiary(JednostkaMiary jednostka, JednostkaMiaryAsortymentu wzgledem, decimal ilosc, decimal przelicznik);
        void UsunJednostkeMiary(JednostkaMiary jednostka);
        JednostkaMiaryAsortymentu PobierzPodstawowaJednostkaMiary();
    }

    public interface IAsortyment : IObiektBiznesowy<Asortyment>
    {
        IJednostkiMiaryAsortymentu JednostkiMiary { get; }
        void AutoSymbol();
    }

    public interface IAsortymenty : IObiektyBiznesowe<IAsortyment, Asortyment, IDane<Asortyment>> { }
    public interface IGrupyAsortymentu : IObiektyBiznesowe<GrupaAsortymentu, IDane<GrupaAsortymentu>> { }
}

namespace InsERT.Moria.Slowniki
{
    public interface IJednostkaMiary : IObiektBiznesowy<JednostkaMiary> { }
    public interface IJednostkiMiar : IObiektyBiznesowe<IJednostkaMiary, JednostkaMiary, IDane<JednostkaMiary>> { }
    public interface IStawkiVat : IObiektyBiznesowe<StawkaVat, IDane<StawkaVat>> { }
}

namespace InsERT.Moria.PolaWlasne
{
    public class ProstePoleWlasne { public string NazwaPola { get; set; } }

    public interface IPolaWlasnePodstawowe
    {
        IEnumerable<ProstePoleWlasne> PobierzProstePolaWlasne<T>();
    }
}

namespace InsERT.Moria.Inwentaryzacja
{
    using InsERT.Moria.Dokumenty.Logistyka;

    public interface IUproszczonaPozycjaInwentaryzacji
    {
        int IdAsortymentu { get; }
        decimal KorektaDoSpisow { get; set; }
        void RozpocznijEdycje();
        void ZakonczEdycje();
    }

    public interface IPozycjeInwentaryzacji
    {
        IEnumerable<IUproszczonaPozycjaInwentaryzacji> Dodaj(IEnumerable<Asortyment> asortymenty);
    }

    public interface IInwentaryzacja : IObiektBiznesowy<Dokument> { IPozycjeInwentaryzacji Pozycje { get; } }
    public interface IInwentaryzacje { IInwentaryzacja Utworz(KonfiguracjaDokumentu konfiguracja); }
    public interface ISpisInwentaryzacyjny : IObiektBiznesowy<Dokument> { IPozycjeDokumentu Pozycje { get; } }
    public interface ISpisyInwentaryzacyjne { ISpisInwentaryzacyjny Utworz(KonfiguracjaDokumentu konfiguracja); }
}

namespace InsERT.Moria.Narzedzia { internal static class Przestrzen { } }
namespace InsERT.Moria.BMF { internal static class Przestrzen { } }
namespace InsERT.Moria.Cenniki { internal static class Przestrzen { } }
namespace InsERT.Moria.Skladnice { internal static class Przestrzen { } }
namespace InsERT.Moria.Serwisy { internal static class Przestrzen { } }
namespace InsERT.Moria.Serwisy.Usqlp { internal static class Przestrzen { } }
namespace InsERT.Moria.Serwisy.Matryca { internal static class Przestrzen { } }
namespace InsERT.Moria.Serwisy.ProgramPrzedstawicieliHandlowych { internal static class Przestrzen { } }
namespace InsERT.Moria.Asortymenty.Towary { internal static class Przestrzen { } }
namespace InsERT.Moria.GridCalendar.Model { internal static class Przestrzen { } }
