/*
 * Runs one command from a terminal over a socket, with the ERP chosen at startup doing the work,
 * and keeps the terminals table current. The constructor pairs a gateway with an orders object for
 * the configured ERP kind. Rozkaz reads the order name from the gateway's current login and hands
 * a gateway or options method to one of four exchange helpers. Each helper frames its payload with
 * Err status messages. The helpers read the socket field set by Rozkaz, so they can only run
 * inside a Rozkaz call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;
using static SyteTor.sql;
using System.Drawing.Imaging;
using SyteTor.Properties;
using Newtonsoft.Json;
using InsERT;

namespace SyteTor
{
    public class threadServer
    {
        /// <summary>
        /// Status message sent before or after every payload. Only fields 1 to 4 carry ProtoMember
        /// numbers, so extraCode and numerDok are not written by protobuf-net.
        /// </summary>
        [ProtoContract]
        public class Err
        {
            /// <summary>
            /// A default Err has err 0 and an empty message; the helpers send it as the
            /// acknowledgement or success status.
            /// </summary>
            public Err()
            {
                
            }

            public Err(string errMsg, int err)
            {
                this.errMsg = errMsg;
                this.err = err;
            }
            [ProtoMember(1, IsRequired = true)]
            public string errMsg = "";
            [ProtoMember(2, IsRequired = true)]
            public int err = 0;
            /// <summary>
            /// Besides any id meaning, RozkazWeWy2 uses this field to tell the terminal how many
            /// items follow.
            /// </summary>
            [ProtoMember(3, IsRequired = true)]
            public int id = 0;
            [ProtoMember(4)]
            public string info;
            public int extraCode = 0;
            public string numerDok = null;
        }

        /// <summary>
        /// The values combine as flags: DaneWeWy (3) equals TylkoDaneWe (1) | TylkoDaneWy (2).
        /// </summary>
        public enum JakieDane
        {
            BezDanychWeWy = 0, TylkoDaneWe = 1, TylkoDaneWy = 2, DaneWeWy = 3
        }
        
        /// <summary>
        /// Set by the constructor. Its login holds the current request's order name and terminal
        /// identity, read by Rozkaz, AppendToTerminals, Licencja and Zyje.
        /// </summary>
        public GM ErpGateway = null;
        public bool stop = false;        
        public int loginTask = 0;
        public int idTask = 0; 
        /// <summary>
        /// Assigned at the start of each Rozkaz call and used by all four exchange helpers.
        /// </summary>
        socket sc;
        parametryOpcje paramOpcje;
        orders o;
        
        /// <summary>
        /// If LogStart.jakiGM matches none of the three cases, ErpGateway and o stay null and
        /// parametryOpcje is built with a null gateway.
        /// </summary>
        public threadServer()
        {
            switch (LogStart.jakiGM)
            {
                
                case LogStart.JakiGM.Subiekt:
                    ErpGateway = new subiekt();
                    o = new suOrders();
                    break;
                case LogStart.JakiGM.Nexo:
                    ErpGateway = new NexoGM();
                    o = new nxOrders();
                    break;
                case LogStart.JakiGM.Optima:
                    ErpGateway = new optima();
                    o = new opOrders();
                    break;
                
            }
            paramOpcje = new parametryOpcje(ErpGateway);
        }

        /// <summary>
        /// Returns true once the chosen handler finishes, including when a helper returns early
        /// because nothing was received. Returns false when anything throws; the terminal name,
        /// order and message are logged. "LogujTylko" only registers the terminal and sends nothing
        /// back.
        /// </summary>
        public bool Rozkaz(socket sc)
        {
            try
            {
                // These two orders skip terminal registration. Every other order, unknown ones
                // included, registers or refreshes the terminal before dispatch.
                if (ErpGateway.login.order != "WyslijPodmioty" && ErpGateway.login.order != "WyslijUzytkownikow")
                    AppendToTerminals(ErpGateway.login);
                // This must come before the switch, because every handler sends through the stored
                // socket.
                this.sc = sc;
                switch (ErpGateway.login.order)
                {
                    // The Czytaj* orders go the other way: the terminal sends lists of records for
                    // the ERP to create, and each record's outcome comes back as a list of Err.
                    case "CzytajTowary": RozkazWeWy<List<orders.Towar>, List<Err>>(ErpGateway.ZalozTowary<List<Err>>); break;
                    case "CzytajKontrahentow": RozkazWeWy<List<orders.Kontrahent>, List<Err>>(ErpGateway.ZalozKontrahentow<List<Err>>); break;
                    case "CzytajDokumenty": RozkazWeWy<List<orders.Dokument>, List<Err>>(ErpGateway.ZalozDokumenty<List<Err>>); break;

                    case "WyslijTowarZagniezdzony": RozkazWeWy<orders.ParamTowary, List<orders.Towar>>(ErpGateway.WyslijTowaryCalosc<List<orders.Towar>>); break;
                    // The "2" variants call the same gateway method as their plain twin.
                    // RozkazWeWy2 then streams the result one item per message instead of as one
                    // list.
                    case "WyslijTowarZagniezdzony2": RozkazWeWy2<orders.ParamTowary, orders.Towar>(ErpGateway.WyslijTowaryCalosc<List<orders.Towar>>); break;

                    case "WyslijTowary": RozkazWeWy<orders.ParamTowary, List<orders.Towar>>(ErpGateway.WyslijTowary<List<orders.Towar>>); break;
                    case "WyslijTowary2": RozkazWeWy2<orders.ParamTowary, orders.Towar>(ErpGateway.WyslijTowary<List<orders.Towar>>); break;

                    case "WyslijCeny": RozkazWeWy<orders.ParamTowary, List<orders.Cena>>(ErpGateway.WyslijCeny<List<orders.Cena>>); break;
                    case "WyslijCeny2": RozkazWeWy2<orders.ParamTowary, orders.Cena>(ErpGateway.WyslijCeny<List<orders.Cena>>); break;

                    case "WyslijCechy": RozkazWeWy<orders.ParamTowary, List<orders.CechaTowar>>(ErpGateway.WyslijCechy<List<orders.CechaTowar>>); break;
                    case "WyslijCechy2": RozkazWeWy2<orders.ParamTowary, orders.CechaTowar>(ErpGateway.WyslijCechy<List<orders.CechaTowar>>); break;

                    // The gateway method is used here with a Cecha list type and no input, unlike
                    // "WyslijCechy", which receives ParamTowary.
                    case "WyslijSlownikCech": RozkazWy(ErpGateway.WyslijCechy<List<orders.Cecha>>); break;

                    case "WyslijWielokody": RozkazWeWy<orders.ParamTowary, List<orders.Wielokod>>(ErpGateway.WyslijWielokody<List<orders.Wielokod>>); break;
                    case "WyslijWielokody2": RozkazWeWy2<orders.ParamTowary, orders.Wielokod>(ErpGateway.WyslijWielokody<List<orders.Wielokod>>); break;

                    case "WyslijJMDodatkowe": RozkazWeWy<orders.ParamTowary, List<orders.JMDodatkowa>>(ErpGateway.WyslijJMDodatkowe<List<orders.JMDodatkowa>>); break;
                    case "WyslijJMDodatkowe2": RozkazWeWy2<orders.ParamTowary, orders.JMDodatkowa>(ErpGateway.WyslijJMDodatkowe<List<orders.JMDodatkowa>>); break;

                    case "WyslijVATSlownik": RozkazWy(ErpGateway.WyslijVAT<List<orders.VAT>>); break;
                    case "WyslijGrupySlownik": RozkazWy(ErpGateway.WyslijGrupy<List<orders.Grupy>>); break;
                    case "WyslijJMSlownik": RozkazWy(ErpGateway.WyslijJM<List<orders.JM>>); break;

                    case "WyslijSN": RozkazWeWy<orders.ParamSN, List<orders.SN>>(ErpGateway.WyslijSN<List<orders.SN>>); break;
                    case "WyslijSN2": RozkazWeWy2<orders.ParamSN, orders.SN>(ErpGateway.WyslijSN<List<orders.SN>>); break;

                    case "WyslijStany": RozkazWeWy<orders.ParamStany, List<orders.Stan>>(ErpGateway.WyslijStany<List<orders.Stan>>); break;
                    case "WyslijStany2": RozkazWeWy2<orders.ParamStany, orders.Stan>(ErpGateway.WyslijStany<List<orders.Stan>>); break;


                    case "WyslijKontrahentow": RozkazWeWy<orders.ParamKontrahenci, List<orders.Kontrahent>>(ErpGateway.WyslijKontrahentow<List<orders.Kontrahent>>); break;
                    case "WyslijKontrahentow2": RozkazWeWy2<orders.ParamKontrahenci, orders.Kontrahent>(ErpGateway.WyslijKontrahentow<List<orders.Kontrahent>>); break;

                    case "WyslijMagazyny": RozkazWy(ErpGateway.WyslijMagazyny<List<orders.Magazyny>>); break;

                    case "WyslijDokumenty": RozkazWeWy<orders.ParamDokumenty, List<orders.Dokument>>(ErpGateway.WyslijListeDokumenty<List<orders.Dokument>>); break;
                    case "WyslijDokumentyZaznaczone": RozkazWeWy<List<orders.Dokument>, List<orders.Dokument>>(ErpGateway.WyslijDokumenty<List<orders.Dokument>>); break;

                    case "WyslijNazwyCenPol": RozkazWy(ErpGateway.WyslijNazwyCenPol<orders.NazwyCenPol>); break;

                    case "WyslijPodmioty": RozkazWy(ErpGateway.WyslijPodmioty<List<orders.Podmiot>>); break;
                    case "WyslijUzytkownikow": RozkazWeWy<orders.ParamUzytkownik, List<orders.Uzytkownik>>(ErpGateway.WyslijUzytkownikow<List<orders.Uzytkownik>>); break;
                    // Schemas, options, version, installer and log reading are served by
                    // parametryOpcje rather than by the ERP gateway.
                    case "WyslijSchematy": RozkazWy(paramOpcje.DajSchematy<List<orders.Schemat>>); break;
                    case "WyslijOpcje": RozkazWeWy<orders.ParamOpcje, orders.Opcje>(paramOpcje.DajOpcje<orders.Opcje>); break;
                    case "WyslijWersje": RozkazWy(paramOpcje.DajWersje<orders.Wersja>); break;
                    case "WyslijInstalator": RozkazWy(paramOpcje.PobierzInstalator<orders.Instalator>); break;
                    case "CzytajLog": RozkazWe<orders.Log>(paramOpcje.PobierzLog); break;
                    case "WczytajZdjecie": RozkazWe<orders.Zdjecie>(ErpGateway.WczytajZdjecie); break;

                    // Heartbeat: the acknowledgement goes out before the terminal's row gets its
                    // logged-in flag and time.
                    case "Zyje":
                        Err e = new Err();
                        sc.Send(e);
                        Zyje();
                        break;
                    case "orWyslijZdjecia":
                        RozkazWeWy<orders.ParamTowary, List<orders.Zdjecie>>(ErpGateway.WyslijZdjecia<List<orders.Zdjecie>>);
                        break;
                    case "WyslijSkladniki":
                        RozkazWeWy<orders.ParamTowary, List<orders.Component>>(ErpGateway.WyslijSkladniki<List<orders.Component>>);
                        break;
                    case "WyslijSkladniki2":
                        RozkazWeWy2<orders.ParamTowary, orders.Component>(ErpGateway.WyslijSkladniki<List<orders.Component>>);
                        break;
                    case "WyslijKryteriaDokumentow":
                        RozkazWeWy<orders.TypDokumentu, orders.KryteriaDokumentu>(ErpGateway.WyslijStatusyDokumentow<orders.KryteriaDokumentu>);
                        break;
                    case "WyslijKategorie":
                        RozkazWy(ErpGateway.WyslijKategorie<List<orders.Kategoria>>);
                        break;
                    case "WyslijListeStanow":
                        RozkazWeWy2<orders.ParamListaStanow, orders.Stan2>(ErpGateway.WyslijListeStanow<List<orders.Stan2>>);
                        break;
                    case "WyslijSlownikPolDodatkowych":
                        RozkazWy(ErpGateway.WyslijPolaDodatkowe<List<orders.SlownikiPolDodatkowych>>);
                        break;
                    case "WyslijWzorceEtykiet":
                        RozkazWy(ErpGateway.WyslijWzorceWydrukow<List<orders.WzorzecEtykiety>>);
                        break;
                    case "WyslijUprawnienia":
                        RozkazWy(ErpGateway.WyslijUprawnienia<orders.Uprawnienia>);
                        break;
                    case "WyslijUstawieniaDokumentow":
                        RozkazWy(ErpGateway.WyslijUstawieniaDokumentow<List<orders.TypyDokUstawienia>>);
                        break;
                    case "WyslijRozbicieTowaruNaPartie":
                        RozkazWeWy<orders.ParamRozbiciaDostawTowaruNaPartie, List<orders.RozbicieDostawTowaruNaPartie>>(ErpGateway.WyslijRozbicieTowaruNaPartie<List<orders.RozbicieDostawTowaruNaPartie>>);
                        break;
                    case "LogujTylko":
                        break;
                    // Unknown order names get err 11 and no payload.
                    default:
                        Err e1 = new Err();
                        e1.err = 11;
                        e1.errMsg = "Nie ma takiego rozkazu";
                        sc.Send(e1);
                        break;
                }
                return true;
            }
            catch (Exception e)
            {
                LogStart.WriteLogGT(ErpGateway.login.nazwa_terminala, "Błąd rozkazu: " + ErpGateway.login.order, e.Message);
                return false;
            }
        }
        
        /// <summary>
        /// Exchange with input only: acknowledge, receive a T, let the handler record its result in
        /// e, then send e as the final status. The 300 delay is set just before the receive.
        /// </summary>
        void RozkazWe<T>(Action<T, Err> t) where T : class, new()  
        {
            Err e = new Err();
            sc.Send(e);
            sc.delay = 300;
            T t1 = sc.Receive<T>();
            // If nothing arrives, no second status is sent, so the terminal gets only the opening
            // acknowledgement.
            if (t1 == null) return;
            t(t1, e);
            sc.Send(e);
        }
        
        /// <summary>
        /// Exchange with output only: nothing is read from the terminal. A null result produces err
        /// 2 with a message and no payload. Otherwise an err 0 status is followed by the payload,
        /// so the terminal reads one Err and, only on err 0, one more message.
        /// </summary>
        void RozkazWy<T>(Func<T> t) where T : class
        {
            Err e = new Err(); 
            T t1 = t();
            if (t1 == null)
            {
                e.err = 2;
                e.errMsg = "Bląd pobierania z serwera GARRENIX";
                sc.Send(e);
            }
            else
            {
                sc.Send(e);
                sc.Send(t1);
            }
        }

        /// <summary>
        /// Exchange with input and output: acknowledge, receive the parameters, call the producer.
        /// A null result sends err 2 with an empty message. Otherwise a second err 0 status goes
        /// out, then the result as one message.
        /// </summary>
        void RozkazWeWy<T, Y>(Func<T, Y> y) where T : class, new()  where Y : class
        {
            Err e1 = new Err();
            sc.Send(e1);
            T t1 = sc.Receive<T>();

            if (t1 == null) return;
            Y t2 = y(t1);
            if (t2 == null)
            {
                e1.err = 2;
                sc.Send(e1);
            }
            else
            {
                sc.Send(e1);
                sc.Send(t2);
            }
        }

       /// <summary>
       /// Like RozkazWeWy, but the list is streamed item by item after a status whose id holds the
       /// count. For example, 250000 items send id 250000 and then 250000 messages. DoEvents runs
       /// at i = 0, 100000 and 200000, three times. An empty list sends id 0 and no items.
       /// </summary>
       void RozkazWeWy2<T, Y>(Func<T, List<Y>> y) where T : class, new() where Y : class
        {
            Err e1 = new Err();
            sc.Send(e1);
            T t1 = sc.Receive<T>();

            if (t1 == null) return;
            List<Y> t2 = y(t1);
            if (t2 == null)
            {
                e1.err = 2;
                sc.Send(e1);
            }
            else
            {
                e1.id = t2.Count();
                sc.Send(e1);
                // The send buffer is raised to 100000000 bytes only while the items stream, then
                // put back to its earlier size.
                int poprzedniRozmiar = sc.Connection.SendBufferSize;
                sc.Connection.SendBufferSize = 100000000;
                int i = 0;
                foreach (Y t in t2)
                {
                    sc.Send(t);
                    if (i % 100000 == 0)
                    {
                        // Pumps the Windows Forms message queue so a thread with a UI stays
                        // responsive during long streams.
                        System.Windows.Forms.Application.DoEvents();
                    }
                    i++;
                }
                // Reached only when every send succeeds. An exception skips this and goes to
                // Rozkaz's catch.
                sc.Connection.SendBufferSize = poprzedniRozmiar;
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal built with
        /// String.Format, for example it's becomes it''s. Null stays null, and String.Format
        /// renders it as empty text.
        /// </summary>
        static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// The NIP a terminal's row is stored and found with: a NIP sent by the terminal takes
        /// precedence over the one from the ERP.
        /// </summary>
        public string DajNipTerminala(orders.Login login)
        {
            // An empty NIP from the terminal counts as absent, just like null.
            return String.IsNullOrEmpty(login.nip) ? ErpGateway.GetNIP() : login.nip;
        }

        /// <summary>
        /// Finds the terminal's row by device_id and NIP. If the row exists, it updates the
        /// logged-in flag, version and name. If not, it inserts a new row with empty licencja, ak
        /// and token and blokada 'false'. A login without a device_id records nothing.
        /// </summary>
        public void AppendToTerminals(orders.Login login)
        {
            if (String.IsNullOrEmpty(login.device_id))
                return;

            // Without any NIP the terminal is not recorded.
            String nip = DajNipTerminala(login);

            if (String.IsNullOrEmpty(nip))
            {
                LogStart.WriteLogGT(login.nazwa_terminala, "(AppendToTerminal)Pusty NIP", null);
                return;
            }

            sql.Terminale t = new sql.Terminale();
            t.Fill(login.device_id, nip);
            // Normalises in place to uppercase letters and digits, so "ab-12:cd" becomes "AB12CD".
            // This happens after the lookup, which used the raw value, but before the insert.
            // Later Zyje and Licencja calls on this login see the normalised form.
            login.device_id = System.Text.RegularExpressions.Regex.Replace(login.device_id.ToUpper(), @"[^0-9A-Z]", "");
            // Fill leaves pid above zero only when it found a matching row.
            if (t.pid > 0)
            {
                t.Update(String.Format("zalogowany = 1, ver = '{0}', ver_id = {1}, nazwa = '{2}'", SqlText(login.ver), login.ver_id, SqlText(login.nazwa_terminala)), 
                    String.Format("pid = {0}", t.pid), true);
            }
            else
            {
                t.Insert("nazwa, ver, ver_id, zalogowany, device_id, nip, licencja, ak, blokada, token",
                    String.Format("'{0}', '{1}', {2}, 1, '{3}', '{4}','','','false',''", SqlText(login.nazwa_terminala), SqlText(login.ver), login.ver_id, SqlText(login.device_id), SqlText(nip)));
            }
        }

        void Logout()
        {
            ErpGateway.Logout();
        }

        /// <summary>
        /// Takes the NIP from the gateway and, when a login exists, the serial from the login's
        /// device_id.
        /// </summary>
        public Err Licencja()
        {
            return Licencja(null, null);
        }

        /// <summary>
        /// Returns an Err with err 0 in dev mode, when no NIP can be found, or when the license
        /// kind matches no case. Otherwise it returns code 15, 17, 22, 23 or 24 with a message.
        /// When a login exists, the sn argument is always replaced by its device_id.
        /// </summary>
        public Err Licencja(String nip, String sn)
        {
            Err e = new Err();
            if (LogStart.dev)
                return e;

            if (String.IsNullOrEmpty(nip))
                nip = ErpGateway.GetNIP();
            if (String.IsNullOrEmpty(nip))
                return e;
            if (ErpGateway.login != null)
            {
                sn = ErpGateway.login.device_id;
            }
            
            String c;
            // c receives the date text that the KonczySie message shows.
            sql.Terminale.JakaLicencja j = new sql.Terminale().Licencja(sn, nip, out c);
            String token = "token";
            // Only the wording changes: annual licensing asks for an activation key instead of a
            // token.
            if(new license().LicencjaRoczna())
                token = "klucz aktywacyjny";

            switch (j)
            {
                case Terminale.JakaLicencja.Brak:
                    e.err = 15;
                    e.errMsg = String.Format("Brak licencji. Aktywuj wersję testową lub zamów {0}!", token);
                    break;
                case Terminale.JakaLicencja.CzasowaSkonczona:
                    e.err = 17;
                    e.errMsg = String.Format("Wersja testowa skończona, zamów {0}!", token);
                    break;
                case Terminale.JakaLicencja.Przeterminowana:
                    e.err = 22;
                    e.errMsg = "Licencja roczna wygasła!";
                    break;
                case Terminale.JakaLicencja.KonczySie:
                    e.err = 23;
                    e.errMsg = String.Format("UWAGA: w dniu: {0} kończy się licencja roczna! Kup nową licencję na stronie: sklep-licencji.example", c);
                    break;
                case Terminale.JakaLicencja.NowaRoczna:
                    e.err = 24;
                    e.errMsg = "UWAGA: ta wersja programu wymaga nowej licencji rocznej!";
                    break;
            }
                return e;
        }

        /// <summary>
        /// Marks the terminal as logged in and stamps the current time. If the terminal was never
        /// inserted, for example because AppendToTerminals found no NIP, the UPDATE matches no row.
        /// </summary>
        void Zyje()
        {
            // Time is local, formatted as yyyy-MM-dd HH:mm:ss. The row is matched on both
            // device_id and the NIP it was stored with.
            DB.db.SQLCmd(String.Format("UPDATE terminale SET zalogowany = 1, czas = '{1}' WHERE device_id = '{0}' AND nip = '{2}'", SqlText(ErpGateway.login.device_id), System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), SqlText(DajNipTerminala(ErpGateway.login))));
        }
    }
}
