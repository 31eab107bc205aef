// Plain stand-in for the ERP's SDK (namespaces InsERT.Moria.Dokumenty.*: the document business
// objects), which these machines lack. Only the interfaces and members that the project's files
// call, written from those calls; there is nothing behind them.
using System.Collections.Generic;
using InsERT.Mox.ObiektyBiznesowe;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Dokumenty.Logistyka;

namespace InsERT.Moria.Dokumenty
{
    /// <summary>A document being edited: its data, its lines and their split into deliveries.</summary>
    public interface IDokumentLogistyczny<TDane> : IObiektBiznesowy<TDane>, IPozycjeDokumentu, IDokumentZRozbiciem
    {
        Dokument Dokument { get; }
        IPozycjeDokumentu Pozycje { get; }
    }

    /// <summary>A family of documents: finds stored ones and creates new ones from a configuration.</summary>
    public interface IDokumentyLogistyczne<TObiekt, TDane, TZbior> : IObiektyBiznesowe<TObiekt, TDane, TZbior>
        where TObiekt : IObiektBiznesowy<TDane> where TZbior : IDane<TDane>
    {
        TObiekt Utworz(KonfiguracjaDokumentu konfiguracja);
    }
}

namespace InsERT.Moria.Dokumenty.Logistyka
{
    using InsERT.Moria.Dokumenty;

    public interface IPozycjeDokumentu
    {
        PozycjaDokumentu Dodaj(Asortyment asortyment, decimal ilosc, JednostkaMiaryAsortymentu jednostka);
        PozycjaDokumentu Dodaj(int idAsortymentu);
    }

    public interface IDokumentZRozbiciem
    {
        object RozpocznijRozbicie(PozycjaDokumentu pozycja);
    }

    public class PozycjaRozbicia
    {
        public decimal Ilosc { get; set; }
        public string KodDostawy { get; set; }
        public System.DateTime DataPrzychodu { get; set; }
        public decimal IloscDostepna { get; set; }
        public PozycjaDokumentu PozycjaPrzychodujaca { get; set; }
    }

    public interface IRozbiciePozycjiRozchodowe
    {
        IEnumerable<PozycjaRozbicia> Pozycje { get; }
        void ZakonczRozbicie();
        void AnulujRozbicie();
    }

    public interface IRozbiciePozycjiPrzyjeciowe
    {
        IEnumerable<PozycjaRozbicia> Pozycje { get; }
        PozycjaRozbicia DodajPozycje();
        void ZakonczRozbicie();
    }

    public interface IPlatnosciDokumentu
    {
        void DodajPlatnoscOdroczona(FormaPlatnosci forma, decimal kwota);
        void DodajDomyslnaPlatnoscNatychmiastowaNaKwoteDokumentu();
    }

    public interface IPodmiotyDokumentu
    {
        void UstawDostawceWedlugSymbolu(string symbol);
    }

    public enum MetodaGrupowaniaPozycji { }
    public class ParametryGrupowaniaPodstawowe { public MetodaGrupowaniaPozycji MetodaGrupowaniaPozycji { get; set; } }
    public class ParametryGrupowaniaDZ : ParametryGrupowaniaPodstawowe { }
    public class ParametryGrupowaniaDS : ParametryGrupowaniaPodstawowe { }

    public interface IKonfiguracje
    {
        InsERT.Moria.DaneDomyslne.DaneDomyslneDokumentow DaneDomyslne { get; }
    }

    public interface IDokumentyDane : IDane<Dokument> { }
    public interface IDokumenty : IObiektyBiznesowe<Dokument, IDokumentyDane> { }
    public interface IKategorieDokumentowDane : IDane<KategoriaDokumentu> { }
    public interface IKategorieDokumentow : IObiektyBiznesowe<KategoriaDokumentu, IKategorieDokumentowDane> { }

    public interface IPrzyjeciaZewnetrzneDane : IDane<DokumentPZ> { }
    public interface IPrzyjecieZewnetrzne : IDokumentLogistyczny<DokumentPZ>
    {
        IEnumerable<PozycjaDokumentu> WypelnijNaPodstawieZD(IEnumerable<PozycjaDokumentu> pozycje, DokumentZD zamowienie);
        void WypelnijNaPodstawieZD(List<DokumentZD> zamowienia, DokumentZD glowne, ParametryGrupowaniaPodstawowe parametry);
    }
    public interface IPrzyjeciaZewnetrzne : IDokumentyLogistyczne<IPrzyjecieZewnetrzne, DokumentPZ, IPrzyjeciaZewnetrzneDane> { }

    public interface IWydaniaZewnetrzneDane : IDane<DokumentWZ> { }
    public interface IWydanieZewnetrzne : IDokumentLogistyczny<DokumentWZ>
    {
        IEnumerable<PozycjaDokumentu> WypelnijNaPodstawieDokumentuZaliczkowego(IEnumerable<PozycjaDokumentu> pozycje, bool wszystkie);
        IEnumerable<PozycjaDokumentu> WypelnijNaPodstawieZK(IEnumerable<PozycjaDokumentu> pozycje, Dokument zamowienie);
        void WypelnijNaPodstawieZK(List<Dokument> zamowienia, DokumentZK glowne, ParametryGrupowaniaPodstawowe parametry);
    }
    public interface IWydaniaZewnetrzne : IDokumentyLogistyczne<IWydanieZewnetrzne, DokumentWZ, IWydaniaZewnetrzneDane> { }

    public interface IPrzychodyWewnetrzneDane : IDane<DokumentPW> { }
    public interface IPrzychodWewnetrzny : IDokumentLogistyczny<DokumentPW> { }
    public interface IPrzychodyWewnetrzne : IDokumentyLogistyczne<IPrzychodWewnetrzny, DokumentPW, IPrzychodyWewnetrzneDane> { }

    public interface IRozchodyWewnetrzneDane : IDane<DokumentRW> { }
    public interface IRozchodWewnetrzny : IDokumentLogistyczny<DokumentRW> { }
    public interface IRozchodyWewnetrzne : IDokumentyLogistyczne<IRozchodWewnetrzny, DokumentRW, IRozchodyWewnetrzneDane> { }

    public interface IDokumentySprzedazyDane : IDane<DokumentDS> { }
    public interface IDokumentSprzedazy : IDokumentLogistyczny<DokumentDS>
    {
        IPlatnosciDokumentu Platnosci { get; }
        void Przelicz();
        void WypelnijNaPodstawieWZ(List<DokumentWZ> wydania, DokumentWZ glowne, ParametryGrupowaniaDS parametry);
    }
    public interface IDokumentySprzedazy : IDokumentyLogistyczne<IDokumentSprzedazy, DokumentDS, IDokumentySprzedazyDane>
    {
        IDokumentSprzedazy UtworzFaktureSprzedazy();
    }

    public interface IDokumentyZakupuDane : IDane<DokumentDZ> { }
    public interface IDokumentZakupu : IDokumentLogistyczny<DokumentDZ>
    {
        IPlatnosciDokumentu Platnosci { get; }
        void WypelnijNaPodstawiePZ(List<DokumentPZ> przyjecia, DokumentPZ glowne, ParametryGrupowaniaDZ parametry);
    }
    public interface IDokumentyZakupu : IDokumentyLogistyczne<IDokumentZakupu, DokumentDZ, IDokumentyZakupuDane>
    {
        IDokumentZakupu UtworzFaktureZakupu();
    }

    public interface IZamowieniaDoDostawcowDane : IDane<DokumentZD> { }
    public interface IZamowienieDoDostawcy : IDokumentLogistyczny<DokumentZD>
    {
        IPodmiotyDokumentu PodmiotyDokumentu { get; }
        void WypelnijNaPodstawieZK(List<DokumentZK> zamowienia, MetodaGrupowaniaPozycji metoda);
    }
    public interface IZamowieniaDoDostawcow : IDokumentyLogistyczne<IZamowienieDoDostawcy, DokumentZD, IZamowieniaDoDostawcowDane> { }

    public interface IZamowieniaOdKlientowDane : IDane<DokumentZK> { }
    public interface IZamowienieOdKlienta : IDokumentLogistyczny<DokumentZK> { }
    public interface IZamowieniaOdKlientow : IDokumentyLogistyczne<IZamowienieOdKlienta, DokumentZK, IZamowieniaOdKlientowDane> { }

    public interface IPrzyjeciaMiedzymagazynoweDane : IDane<DokumentMMP> { }
    public interface IPrzyjecieMiedzymagazynowe : IDokumentLogistyczny<DokumentMMP>
    {
        void WypelnijNaPodstawieMMW(DokumentMMW wydanie);
    }
    public interface IPrzyjeciaMiedzymagazynowe : IDokumentyLogistyczne<IPrzyjecieMiedzymagazynowe, DokumentMMP, IPrzyjeciaMiedzymagazynoweDane> { }

    public interface IWydaniaMiedzymagazynoweDane : IDane<DokumentMMW> { }
    public interface IWydanieMiedzymagazynowe : IDokumentLogistyczny<DokumentMMW> { }
    public interface IWydaniaMiedzymagazynowe : IDokumentyLogistyczne<IWydanieMiedzymagazynowe, DokumentMMW, IWydaniaMiedzymagazynoweDane> { }
}
