// Plain stand-in for the ERP's (Optima) COM library CALREBEXHeal (customers, documents) and the
// interop namespace ICDNHeal, which these machines lack. Only the members that SyteTor
// calls. They come from an Optima session, whose start (optimaStatic.Login) fails here saying
// that the ERP is not installed on this machine, so nothing below is ever reached.
using System.Collections;

namespace CALREBEXHeal
{
    public interface Kontrahenci
    {
        object AddNew(object vWhere);
    }

    public interface IKontrahent
    {
        int ID { get; }
        string Akronim { get; set; }
        string Nazwa1 { get; set; }
        string NipE { get; set; }
        IAdres Adres { get; }
        int Rodzaj_Dostawca { get; set; }
        int Rodzaj_Odbiorca { get; set; }
    }

    public interface IAdres
    {
        string Miasto { get; set; }
        string KodPocztowy { get; set; }
        string Ulica { get; set; }
    }

    public interface Dokumenty
    {
        object this[object vWhere] { get; }
        object AddNew(object vWhere);
    }

    public interface IDokument
    {
        int ID { get; }
        string Numer { get; }
        int Typ { get; set; }
        int MagazynID { get; set; }
        int MagazynDocID { get; set; }
        int KontrahentID { get; set; }
        string Opis { get; set; }
        string NumerObcy { get; set; }
        Elementy Elementy { get; }
    }

    public interface Elementy : IEnumerable
    {
        object AddNew(object vWhere);
    }

    public interface IElement
    {
        int ID { get; }
        int TowarID { get; set; }
        double Ilosc { get; set; }
        double Cena { get; set; }
    }
}

namespace ICDNHeal
{
    internal static class Znacznik { }
}
