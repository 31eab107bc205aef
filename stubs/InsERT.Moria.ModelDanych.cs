// Plain stand-in for the ERP's SDK (namespace InsERT.Moria.ModelDanych: the data classes), which
// these machines lack. Only the classes and members that the project's files use, as plain
// auto-properties holding nothing.
using System;
using System.Collections.Generic;

namespace InsERT.Moria.ModelDanych
{
    public class Dokument
    {
        public int Id { get; set; }
        public int? KategoriaDokumentuId { get; set; }
        public KategoriaDokumentu KategoriaDokumentu { get; set; }
        public ICollection<PozycjaDokumentu> Pozycje { get; } = new List<PozycjaDokumentu>();
        public string Uwagi { get; set; }
        public string NumerZewnetrzny { get; set; }
        public NumerDokumentu NumerWewnetrzny { get; set; }
        public Dokument DokumentZrodlowy { get; set; }
        public Dokument DokumentPowiazany { get; set; }
        public FlagaWlasna FlagaWlasna { get; set; }
        public Magazyn Magazyn { get; set; }
        public Podmiot Podmiot { get; set; }
        public Osoba WystawilaOsoba { get; set; }
        public Osoba OdebralaOsoba { get; set; }
        public DateTime DataWydaniaWystawienia { get; set; }
        public DateTime DataWprowadzenia { get; set; }
        public decimal KwotaDoZaplaty { get; set; }
        public PolaWlasneObiektu PolaWlasneAdv2 { get; } = new PolaWlasneObiektu();
    }

    public class DokumentHandlowy : Dokument { }
    public class DokumentPZ : DokumentHandlowy { }
    public class DokumentWZ : DokumentHandlowy { }
    public class DokumentZD : DokumentHandlowy { }
    public class DokumentZK : DokumentHandlowy { }
    public class DokumentDS : DokumentHandlowy { }
    public class DokumentDZ : DokumentHandlowy { }
    public class DokumentPW : Dokument { }
    public class DokumentRW : Dokument { }
    public class DokumentMMP : Dokument { }
    public class DokumentMMW : Dokument { public Magazyn MagazynDocelowy { get; set; } }

    public class NumerDokumentu { public string PelnaSygnatura { get; set; } }

    /// <summary>
    /// Set ignores both arguments here, so nothing is stored; the SDK writes the value into the
    /// named custom field.
    /// </summary>
    public class PolaWlasneObiektu { public void Set<T>(string nazwa, T wartosc) { } }

    public class PozycjaDokumentu
    {
        public int Id { get; set; }
        public int LP { get; set; }
        public decimal Ilosc { get; set; }
        public string Opis { get; set; }
        public CenaPozycji Cena { get; } = new CenaPozycji();
        public decimal CenaEwidencyjna { get; set; }
        public ICollection<RealizacjaPozycji> PozycjeRealizowane { get; } = new List<RealizacjaPozycji>();
        public Asortyment AsortymentAktualny { get; set; }
        public Dokument Dokument { get; set; }
        /// <summary>
        /// This always gives an empty array, for any type; the SDK returns the lines of that
        /// document type that realize this one.
        /// </summary>
        public IEnumerable<PozycjaDokumentu> ZnajdzPozycjeRealizujace(InsERT.Moria.TypDokumentu typ) => new PozycjaDokumentu[0];
    }

    public class CenaPozycji
    {
        public decimal NettoPrzedRabatem { get; set; }
        public decimal BruttoPrzedRabatem { get; set; }
        public decimal NettoPoRabacie { get; set; }
        public decimal RabatProcent { get; set; }
    }

    public class RealizacjaPozycji
    {
        public int PozycjaRealizowanaId { get; set; }
        public int? RealizacjaZrodlowaId { get; set; }
    }

    public class KategoriaDokumentu { public int Id { get; set; } }
    public class FlagaWlasna { public string Nazwa { get; set; } }
    public class Magazyn { public int Id { get; set; } public string Nazwa { get; set; } }
    public class KonfiguracjaDokumentu { }
    public class FormaPlatnosci { }
    public class DomyslnaFormaPlatnosci { public FormaPlatnosci FormaPlatnosci { get; set; } }

    public class Podmiot
    {
        public int Id { get; set; }
        public Cennik CennikDodatkowy { get; set; }
        public ICollection<DomyslnaFormaPlatnosci> DomyslneFormyPlatnosci { get; } = new List<DomyslnaFormaPlatnosci>();
    }

    public class Firma { public string NIP { get; set; } }
    public class Osoba { public Uzytkownik Uzytkownik { get; set; } }
    public class Oddzial { public string Symbol { get; set; } }

    public class Uzytkownik
    {
        public string Login { get; set; }
        public Osoba Osoba { get; set; }
        public Oddzial DomyslnyOddzial { get; set; }
    }

    public class Asortyment
    {
        public int Id { get; set; }
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public StawkaVat StawkaVatSprzedaz { get; set; }
        public StawkaVat StawkaVatKupno { get; set; }
        public GrupaAsortymentu Grupa { get; set; }
        public JednostkaMiaryAsortymentu PodstawowaJednostkaMiaryAsortymentu { get; set; }
        public JednostkaMiaryAsortymentu JednostkaSprzedazy { get; set; }
        public ICollection<JednostkaMiaryAsortymentu> JednostkiMiar { get; } = new List<JednostkaMiaryAsortymentu>();
        public decimal CenaEwidencyjna { get; set; }
        public string Opis { get; set; }
        public string PKWiU { get; set; }
        public string Uwagi { get; set; }
        public string PelnaCharakterystyka { get; set; }
        public PolaWlasneAsortymentu PolaWlasne { get; } = new PolaWlasneAsortymentu();
        public ICollection<PozycjaCennika> PozycjeCennika { get; } = new List<PozycjaCennika>();
    }

    public class PolaWlasneAsortymentu
    {
        public string PoleWlasne1 { get; set; }
        public string PoleWlasne2 { get; set; }
        public string PoleWlasne3 { get; set; }
        public string PoleWlasne4 { get; set; }
        public string PoleWlasne5 { get; set; }
        public string PoleWlasne6 { get; set; }
        public string PoleWlasne7 { get; set; }
        public string PoleWlasne8 { get; set; }
    }

    public class JednostkaMiaryAsortymentu
    {
        public JednostkaMiary JednostkaMiary { get; set; }
        public ICollection<KodKreskowy> KodyKreskowe { get; } = new List<KodKreskowy>();
        public KodKreskowy PodstawowyKodKreskowy { get; set; }
        public ICollection<PrzelicznikJednostekMiary> PrzelicznikJednostkiPodrzednej { get; } = new List<PrzelicznikJednostekMiary>();
    }

    public class PrzelicznikJednostekMiary { public decimal LiczbaJednostkiNadrzednej { get; set; } }
    public class KodKreskowy { public string Kod { get; set; } }

    public class JednostkaMiary
    {
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public string SymbolDlaUrzadzeniaFiskalnego { get; set; }
        public int Typ { get; set; }
        public int Precyzja { get; set; }
    }

    public class StawkaVat { public int NumerPorzadkowy { get; set; } }
    public class GrupaAsortymentu { public int Id { get; set; } }
    public class Cennik { public int Id { get; set; } public ICollection<PozycjaCennika> PozycjeCennika { get; } = new List<PozycjaCennika>(); }

    public class PozycjaCennika
    {
        public Cennik Cennik { get; set; }
        public Asortyment Asortyment { get; set; }
        public decimal CenaNetto { get; set; }
        public decimal CenaBrutto { get; set; }
    }
}
