using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.Inwentaryzacja;
using InsERT.Moria.Klienci;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.ModelOrganizacyjny;

namespace SyteTor
{
    public partial class Nexo
    {
        /// <summary>
        /// The SDK session that NexoGM.Login opens; every Nexo and nexoDoc works through it.
        /// </summary>
        public static InsERT.Moria.Sfera.Uchwyt sfera;
        public orders.Login login;
        List<sql.FlagiPolaWlasne> defPolaWlasneGARRENIX;

        /// <summary>
        /// Document symbols by the type ids the terminals send (uprawnienia.DajDokumentyGM);
        /// -43 (PZv) and -31 (ZW) have no Nexo logic and are left out.
        /// </summary>
        public static Dictionary<int, string> DajTypy()
        {
            return new Dictionary<int, string>
            {
                { -3, "PZ" }, { -4, "WZ" }, { -45, "WV" }, { -5, "PW" }, { -6, "RW" }, { -27, "MW" }, { -2, "FS" },
                { -1, "FZ" }, { -9, "PA" }, { -16, "PI" }, { -7, "ZD" }, { -8, "ZK" }, { -25, "IW" }, { 1, "IS" }
            };
        }

        /// <summary>
        /// The symbol of a type id, or "" for an id without one.
        /// </summary>
        public static string DajTypPoId(int id)
        {
            string typ;
            return DajTypy().TryGetValue(id, out typ) ? typ : "";
        }

        /// <summary>
        /// The document symbol of an own field's entity id (parametryOpcje stores it as the
        /// field's komentarz, CzyPoleWlasneOk compares it with DajTypPoId); read as a type id.
        /// </summary>
        public static string DajTypPolaWlasnegoDoNaglowkaDok(int idEncji)
        {
            return DajTypPoId(idEncji);
        }

        /// <summary>
        /// Creates a new ERP document from the terminal's one through nexoDoc.Doc, the business
        /// object chosen by its type. Returns "ok" or an error text; it never throws.
        /// </summary>
        public string ZrobDokument(orders.Dokument dokument, Dokument dokPowiazany, bool zZamowienia)
        {
            try
            {
                IQueryable<Magazyn> magazyny = sfera.PodajObiektTypu<IMagazyny>().Dane.Wszystkie();
                Magazyn m = magazyny.Where(q => q.Id == dokument.id_magazynu).FirstOrDefault();
                Magazyn m2 = magazyny.Where(q => q.Id == dokument.id_magazynu_do).FirstOrDefault();
                Podmiot p = sfera.PodajObiektTypu<IPodmioty>().Dane.Wszystkie().Where(q => q.Id == dokument.id_kontrahenta).FirstOrDefault();
                IAsortymenty asortymenty = sfera.PodajObiektTypu<IAsortymenty>();
                List<nexoDoc.PozycjaDoc> l = new List<nexoDoc.PozycjaDoc>();
                foreach (orders.DocumentLine pozycja in dokument.pozycje)
                {
                    l.Add(new nexoDoc.PozycjaDoc
                    {
                        asortyment = asortymenty.Dane.Wszystkie().Where(q => q.Id == pozycja.id_towaru).FirstOrDefault(),
                        ilosc = (decimal)pozycja.ilosc,
                        cenaZkolektora = (decimal)pozycja.cena,
                        opis = pozycja.opis,
                        jm = pozycja.jm,
                        kodyDostawSN = pozycja.kodyDostawSN
                    });
                }

                nexoDoc doc = new nexoDoc(this);
                switch (DajTypPoId(dokument.id_typ))
                {
                    case "PZ": return doc.Doc<IPrzyjeciaZewnetrzne>(m, p, l, m2, dokPowiazany, dokument, zZamowienia);
                    case "WZ":
                    case "WV": return doc.Doc<IWydaniaZewnetrzne>(m, p, l, m2, dokPowiazany, dokument, zZamowienia);
                    case "PW": return doc.Doc<IPrzychodyWewnetrzne>(m, p, l, m2, dokPowiazany, dokument, zZamowienia);
                    case "RW": return doc.Doc<IRozchodyWewnetrzne>(m, p, l, m2, dokPowiazany, dokument, zZamowienia);
                    case "MW": return doc.Doc<IWydaniaMiedzymagazynowe>(m, p, l, m2, dokPowiazany, dokument, zZamowienia);
                    case "FS":
                    case "PA":
                    case "PI": return doc.Doc<IDokumentySprzedazy>(m, p, l, m2, dokPowiazany, dokument, zZamowienia);
                    case "FZ": return doc.Doc<IDokumentyZakupu>(m, p, l, m2, dokPowiazany, dokument, zZamowienia);
                    case "ZD": return doc.Doc<IZamowieniaDoDostawcow>(m, p, l, m2, dokPowiazany, dokument, zZamowienia);
                    case "ZK": return doc.Doc<IZamowieniaOdKlientow>(m, p, l, m2, dokPowiazany, dokument, zZamowienia);
                    case "IS": return doc.Doc<IInwentaryzacje>(m, p, l, m2, dokPowiazany, dokument, zZamowienia);
                    case "IW": return doc.Doc<ISpisyInwentaryzacyjne>(m, p, l, m2, dokPowiazany, dokument, zZamowienia);
                }
                return string.Format("Nieobsługiwany typ dokumentu: {0}", dokument.id_typ);
            }
            catch (Exception ex)
            {
                return string.Format("Błąd zakładania dokumentu: {0}, ({1})", dokument.nr, ex.Message);
            }
        }

        /// <summary>
        /// Price names (pid, string): 1 the registry price, 1000000 + id and 2000000 + id the net
        /// and gross price of each price list, as nexoDoc.Pozycje and DodajArt read them.
        /// </summary>
        public DataTable DajCeny()
        {
            DataTable t = new DataTable();
            t.Columns.Add("pid", typeof(int));
            t.Columns.Add("string", typeof(string));
            t.Rows.Add(1, "Cena ewidencyjna");
            foreach (DataRow dr in SelectSQL("SELECT Id, Nazwa FROM ModelDanychContainer.Cenniki ORDER BY Id").Rows)
            {
                t.Rows.Add(1000000 + (int)dr["Id"], dr["Nazwa"] + " (netto)");
                t.Rows.Add(2000000 + (int)dr["Id"], dr["Nazwa"] + " (brutto)");
            }
            return t;
        }
    }

    /// <summary>
    /// The gateway of mag = nexo: opens the SDK session and serves the orders through Nexo.
    /// </summary>
    public class NexoGM : GM
    {
        InsERT.Moria.Sfera.Uchwyt uchwyt;

        /// <summary>
        /// Nexo's helpers for the login of the current order.
        /// </summary>
        Nexo nexo
        {
            get { return new Nexo { login = login }; }
        }

        public override threadServer.Err Login(orders.Login login)
        {
            this.login = login;
            if (string.IsNullOrEmpty(Options.Settings.serwerSQL))
                return new threadServer.Err("Nie wpisany serwer SQL w ustawieniach sieci", 13);
            try
            {
                uchwyt = InsERT.Moria.Sfera.Sesja.Otworz(Options.Settings.serwerSQL, login.podmiot, Options.Settings.autentykacja,
                    Options.Settings.userSQL, Options.Settings.hasloSQL, login.uzytkownik, login.uzytkownikHaslo);
                Nexo.sfera = uchwyt;
                return new threadServer.Err();
            }
            catch (Exception ex)
            {
                return new threadServer.Err(ex.Message, 1);
            }
        }

        /// <summary>
        /// Closes the session this gateway opened; a newer one of another terminal stays.
        /// </summary>
        public override void Logout()
        {
            if (uchwyt == null) return;
            if (Nexo.sfera == uchwyt) Nexo.sfera = null;
            uchwyt.Dispose();
            uchwyt = null;
        }

        public override string GetNIP()
        {
            if (Nexo.sfera == null)
                return "";
            string nip = Nexo.sfera.PodajObiektTypu<IFirmy>().Dane.Wszystkie().Select(f => f.NIP).FirstOrDefault();
            return Regex.Replace(nip ?? "", "[^0-9]", "");
        }

        /// <summary>
        /// A document with an id is completed (ZrobKompletacje), one without is created.
        /// </summary>
        public override List<threadServer.Err> ZalozDokumenty<T>(List<orders.Dokument> dokumenty)
        {
            List<threadServer.Err> errs = new List<threadServer.Err>();
            Nexo n = nexo;
            n.InitDefPolaWlasne();
            foreach (orders.Dokument d in dokumenty)
            {
                string wynik = d.id > 0 ? n.ZrobKompletacje(d) : n.ZrobDokument(d, null, false);
                errs.Add(wynik == "ok" ? new threadServer.Err() : new threadServer.Err(wynik, 21));
            }
            return errs;
        }

        /// <summary>
        /// The template's fields and prices say where pole1-4 and cena1-3 of each product go.
        /// </summary>
        public override T ZalozTowary<T>(List<orders.Towar> towary)
        {
            List<threadServer.Err> errs = new List<threadServer.Err>();
            foreach (orders.Towar t in towary)
            {
                int id;
                string wynik = nexo.DodajArt(t, szablony.TemplateValues.id_pole1, szablony.TemplateValues.id_pole2, szablony.TemplateValues.id_pole3,
                    szablony.TemplateValues.id_pole4, szablony.TemplateValues.id_cena1, szablony.TemplateValues.id_cena2, szablony.TemplateValues.id_cena3, out id);
                errs.Add(wynik == "ok" ? new threadServer.Err { id = t.id == 0 ? id : t.id } : new threadServer.Err(wynik, 21));
            }
            return (T)Convert.ChangeType(errs, typeof(T));
        }

        public override T WyslijKategorie<T>()
        {
            List<orders.Kategoria> lista = new List<orders.Kategoria>();
            foreach (DataRow dr in nexo.DajKategorie().Select())
                lista.Add(new orders.Kategoria((int)dr["Id"], dr["Nazwa"].ToString(), (int)dr["id_typ_dok"]));
            return (T)Convert.ChangeType(lista, typeof(T));
        }

        public override T WyslijRozbicieTowaruNaPartie<T>(orders.ParamRozbiciaDostawTowaruNaPartie param)
        {
            return (T)Convert.ChangeType(nexo.WyslijRozbicieTowaruNaPartie<IWydaniaZewnetrzne>(param), typeof(T));
        }

        /// <summary>
        /// The warehouses by uprawnienia.DajMagazynyGM's query, on the SDK session.
        /// </summary>
        public override T WyslijMagazyny<T>()
        {
            try
            {
                return (T)Convert.ChangeType(uprawnienia.DajMagazynyGM(LogStart.JakiGM.Nexo, nexo.SelectSQL), typeof(T));
            }
            catch
            {
                return default(T);
            }
        }

        public override T WyslijNazwyCenPol<T>()
        {
            return (T)Convert.ChangeType(NazwyCenPol(new nxCeny().CenyGM(null, true)), typeof(T));
        }

        /// <summary>
        /// The product fields of nxOrders.polaDodatkowe, each under its key plus one.
        /// </summary>
        public override T WyslijPolaDodatkowe<T>()
        {
            return (T)Convert.ChangeType(PolaBazyTowarowej(nxOrders.polaDodatkowe), typeof(T));
        }

        /// <summary>
        /// Stores the ERP's own product fields as the product attributes and names Pole1-8 after them.
        /// </summary>
        public override void PobierzPolaDodatkowe()
        {
            Nexo n = nexo;
            ZapiszAtrybutyTowaru(n.DajPolaOd1Do8());
            n.UstawNazwyPolOd1Do8();
        }

        /// <summary>
        /// Text of column i of the reader's current row (Nexo.SelectSQL's text columns).
        /// </summary>
        public static string DajStringZeReadera(IDataReader reader, int i)
        {
            return reader.GetString(i);
        }
    }
}
