/*
 * Creates or updates a product in the nexo database through the Sfera business objects, using an
 * orders.Towar record, and reports the outcome as a string: "ok", a save error or an exception
 * message. DodajArt drives the whole path. It resolves the VAT rate, group, units of measure,
 * barcodes, evidential price and up to four extra fields on one product object, then saves that
 * object once with Zapisz. ZalozLubZnajdzJM supplies units by symbol and creates any that don't
 * exist yet. ZapiszPoleDodatkowe routes a text value to the field picked by a number.
 * ZapiszCeneZeCennika writes price list prices directly through SQL and is called only on the
 * update path.
 */
using InsERT.Mox.ObiektyBiznesowe;
using InsERT.Moria.API;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using ICDNTwrb1;
using InsERT.Moria.Slowniki;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace SyteTor
{
    public partial class Nexo
    {
        /// <summary>
        /// A t.id of 0 creates a product; any other value updates the product with that Id. Each of
        /// n1..n4 is a field code for pole1..pole4, and a negative code skips that field. A c1..c3
        /// value of 1 copies cena1..cena3 into CenaEwidencyjna. On update, a value above 1 is
        /// instead a price list code for ZapiszCeneZeCennika. The out id receives the new Id only
        /// when a create saves; updates and failures leave it 0.
        /// </summary>
        public string DodajArt(orders.Towar t, int n1, int n2, int n3, int n4, int c1, int c2, int c3, out int id)
        {
            // Set before the try so the out parameter holds a value on every return path,
            // including the error returns and the catch.
            id = 0;
            string result;

            try
            {
                // These three object sets are fetched once and shared by both branches; jm is
                // reused for the base unit and for each extra unit.
                IJednostkiMiar jedn = sfera.PodajObiektTypu<IJednostkiMiar>();
                IGrupyAsortymentu grupy = sfera.PodajObiektTypu<IGrupyAsortymentu>();
                IAsortymenty asort = sfera.PodajObiektTypu<IAsortymenty>();
                JednostkaMiary jm;

                if (t.id == 0)
                {
                    using (IAsortyment towar = asort.Utworz())
                    {

                        // With no symbol given, AutoSymbol lets nexo assign one instead of storing
                        // an empty symbol.
                        if (string.IsNullOrEmpty(t.symbol))
                        {
                            towar.AutoSymbol();
                        }
                        else
                        {
                            towar.Dane.Symbol = t.symbol;
                        }

                        towar.Dane.Nazwa = t.nazwa;
                        
                        // The rate is matched by NumerPorzadkowy, not by Id. When no rate matches,
                        // FirstOrDefault yields null, and that null is assigned to both the sale
                        // rate and the purchase rate.
                        StawkaVat stawka = sfera.PodajObiektTypu<IStawkiVat>().Dane.Wszystkie().Where(p => p.NumerPorzadkowy == t.id_vat).FirstOrDefault();
                        towar.Dane.StawkaVatSprzedaz = stawka;
                        towar.Dane.StawkaVatKupno = stawka;

                        // The group is set only when one with id_grupy exists; otherwise the
                        // product keeps its default group.
                        GrupaAsortymentu grupa = grupy.Dane.Wszystkie().Where(p => p.Id == t.id_grupy).FirstOrDefault();
                        if (grupa != null)
                            towar.Dane.Grupa = grupa;

                        // ZalozLubZnajdzJM returns null only when creating a new unit fails to
                        // save, and the base unit is then left as it is.
                        jm = ZalozLubZnajdzJM(t.jm, jedn);
                        if (jm != null)
                            towar.JednostkiMiary.UstawPodstawowaJednostkeMiary(jm);

                        if (t.jm_dodatkowe != null)
                        {
                            foreach (orders.JMDodatkowa jmdod in t.jm_dodatkowe)
                            {
                                jm = ZalozLubZnajdzJM(jmdod.nazwa, jedn);
                                // Each extra unit is tied to the current base unit with the pair 1
                                // and przelicznik; for example, przelicznik 12 gives the pair 1
                                // and 12.
                                towar.JednostkiMiary.DodajJednostkeMiary(jm, towar.Dane.PodstawowaJednostkaMiaryAsortymentu, 1, (decimal)jmdod.przelicznik);
                            }
                        }

                        if (!string.IsNullOrEmpty(t.ean))
                        {
                            // The code is added to the unit's collection first, then filled and
                            // made primary; the update branch uses the same order.
                            KodKreskowy kod = new KodKreskowy();
                            towar.Dane.PodstawowaJednostkaMiaryAsortymentu.KodyKreskowe.Add(kod);
                            kod.Kod = t.ean;
                            towar.Dane.PodstawowaJednostkaMiaryAsortymentu.PodstawowyKodKreskowy = kod;
                        }

                        if(t.kody_dodatkowe != null)
                        {
                            foreach(orders.Wielokod kd in t.kody_dodatkowe)
                            {
                                // Each extra code goes to the unit whose symbol equals kd.jm. A
                                // code naming a unit the product lacks is silently dropped. The
                                // extra units added above already count as matches.
                                JednostkaMiaryAsortymentu t_jmAsortu = towar.Dane.JednostkiMiar.Where(q=>q.JednostkaMiary.Symbol == kd.jm).FirstOrDefault();
                                if(t_jmAsortu!= null)
                                {
                                    t_jmAsortu.KodyKreskowe.Add(new KodKreskowy { Kod = kd.ean_dod });
                                }
                            }
                        }

                        // The three checks run in order, so when several flags are 1 the last one
                        // wins: c1 = 1 and c3 = 1 leaves cena3.
                        if (c1 == 1)
                            towar.Dane.CenaEwidencyjna = (decimal)t.ceny.cena1;

                        if (c2 == 1)
                            towar.Dane.CenaEwidencyjna = (decimal)t.ceny.cena2;

                        if (c3 == 1)
                            towar.Dane.CenaEwidencyjna = (decimal)t.ceny.cena3;


                        // If two codes are equal, the later pole value overwrites the earlier one
                        // in the same field.
                        if (n1 >= 0) ZapiszPoleDodatkowe(towar, n1, t.pole1);
                        if (n2 >= 0) ZapiszPoleDodatkowe(towar, n2, t.pole2);
                        if (n3 >= 0) ZapiszPoleDodatkowe(towar, n3, t.pole3);
                        if (n4 >= 0) ZapiszPoleDodatkowe(towar, n4, t.pole4);

                        // On a failed save, the save error (nexoDoc.ZwrocBlad) is returned as the
                        // message instead of "ok".
                        if (!towar.Zapisz())
                            return new nexoDoc(this).ZwrocBlad(towar);

                        
                        // The Id is read only after Zapisz has succeeded.
                        id = towar.Dane.Id;
                    }
                    
                }
                else
                {
                    // First throws when no product has t.id; the catch below turns that into the
                    // returned error message.
                    Asortyment wiersz = asort.Dane.Wszystkie().Where(q => q.Id == t.id).First();
                    using (IAsortyment towar = asort.Znajdz(wiersz))
                    {

                        // The name is always overwritten, while an empty symbol keeps the existing
                        // one.
                        towar.Dane.Nazwa = t.nazwa;
                        if (!string.IsNullOrEmpty(t.symbol))
                            towar.Dane.Symbol = t.symbol;

                        StawkaVat stawka = sfera.PodajObiektTypu<IStawkiVat>().Dane.Wszystkie().Where(p => p.NumerPorzadkowy == t.id_vat).FirstOrDefault();
                        towar.Dane.StawkaVatSprzedaz = stawka;
                        towar.Dane.StawkaVatKupno = stawka;

                        GrupaAsortymentu grupa = grupy.Dane.Wszystkie().Where(p => p.Id == t.id_grupy).FirstOrDefault();
                        if (grupa != null)
                            towar.Dane.Grupa = grupa;

                        //sprawdzenie czy nie zmieniła się główna jm
                        JednostkaMiary nowa_glowna = ZalozLubZnajdzJM(t.jm, jedn);
                        // Units are compared by Symbol, so the base unit is replaced only when
                        // t.jm names a different one.
                        JednostkaMiary stara_glowna = towar.JednostkiMiary.PobierzPodstawowaJednostkaMiary().JednostkaMiary;
                        // When t.jm yields no unit, the old base unit stands in as nowa_glowna so
                        // that the loops below still know which unit to skip.
                        if(nowa_glowna != null && nowa_glowna.Symbol != stara_glowna.Symbol)
                        {
                            towar.JednostkiMiary.UstawPodstawowaJednostkeMiary(nowa_glowna);
                        }
                        else if (nowa_glowna == null) nowa_glowna = stara_glowna;

                        // A null list becomes empty, which makes the loop below remove every extra
                        // unit. This also changes the caller's t.
                        if (t.jm_dodatkowe == null) t.jm_dodatkowe = new List<orders.JMDodatkowa>();
                        // Units to remove are collected first and removed afterwards, because
                        // removing them inside the foreach would change JednostkiMiar while it is
                        // being enumerated.
                        List<JednostkaMiary> doUsuniecia = new List<JednostkaMiary>();
                        foreach (JednostkaMiaryAsortymentu jma in towar.Dane.JednostkiMiar)
                        {
                            // nowa_glowna is the base unit the product keeps, the old one when
                            // t.jm gives no unit.
                            if (jma.JednostkaMiary.Symbol == nowa_glowna.Symbol)
                                continue;

                            // An existing unit that jm_dodatkowe doesn't name is removed. Example:
                            // a product with base szt plus kg and opak, given a list with only
                            // opak, loses kg.
                            if (!t.jm_dodatkowe.Where(q=>q.nazwa == jma.JednostkaMiary.Symbol).Any())
                            {
                                doUsuniecia.Add(jma.JednostkaMiary);
                            }
                        }

                        foreach (JednostkaMiary usuwana in doUsuniecia)
                            towar.JednostkiMiary.UsunJednostkeMiary(usuwana);

                        // Only missing units are added. A unit that already exists keeps its
                        // current conversion even if przelicznik has changed.
                        foreach(orders.JMDodatkowa jmdod in t.jm_dodatkowe)
                        {
                            if (towar.Dane.JednostkiMiar.Where(q => q.JednostkaMiary.Symbol == jmdod.nazwa).Any())
                                continue;

                            jm = ZalozLubZnajdzJM(jmdod.nazwa, jedn);
                            towar.JednostkiMiary.DodajJednostkeMiary(jm, towar.Dane.PodstawowaJednostkaMiaryAsortymentu, 1, (decimal)jmdod.przelicznik);
                        }

                        

                        if (c1 == 1)
                            towar.Dane.CenaEwidencyjna = (decimal)t.ceny.cena1;

                        if (c2 == 1)
                            towar.Dane.CenaEwidencyjna = (decimal)t.ceny.cena2;

                        if (c3 == 1)
                            towar.Dane.CenaEwidencyjna = (decimal)t.ceny.cena3;

                        // Codes above 1 select price lists: 1000005 sets the net price in list 5,
                        // and 2000007 sets the gross price in list 7. The SQL runs here, before
                        // Zapisz.
                        if (c1 > 1) ZapiszCeneZeCennika(c1, t.id, towar, (decimal)t.ceny.cena1);
                        if (c2 > 1) ZapiszCeneZeCennika(c2, t.id, towar, (decimal)t.ceny.cena2);
                        if (c3 > 1) ZapiszCeneZeCennika(c3, t.id, towar, (decimal)t.ceny.cena3);

                        //kody
                        if (!string.IsNullOrEmpty(t.ean))
                        {
                            

                            // The base unit's primary code is edited in place when it exists;
                            // otherwise it is created as in the create branch.
                            if(towar.Dane.PodstawowaJednostkaMiaryAsortymentu.PodstawowyKodKreskowy == null)
                            {
                                KodKreskowy kod = new KodKreskowy();
                                towar.Dane.PodstawowaJednostkaMiaryAsortymentu.KodyKreskowe.Add(kod);
                                kod.Kod = t.ean;
                                towar.Dane.PodstawowaJednostkaMiaryAsortymentu.PodstawowyKodKreskowy = kod;
                            }
                            else
                            {
                                towar.Dane.PodstawowaJednostkaMiaryAsortymentu.PodstawowyKodKreskowy.Kod = t.ean;
                            }
                        }

                        // A null list becomes empty, so the sweep below removes every code held by
                        // the extra units.
                        if (t.kody_dodatkowe == null) t.kody_dodatkowe = new List<orders.Wielokod>();

                        //usunięcie przestarzałych
                        Dictionary<KodKreskowy, JednostkaMiaryAsortymentu> kody = new Dictionary<KodKreskowy, JednostkaMiaryAsortymentu>();
                        // The base unit is skipped, so its codes, including the primary EAN, are
                        // never removed here. A code survives when its ean appears anywhere in
                        // kody_dodatkowe, even if listed under another unit.
                        foreach (JednostkaMiaryAsortymentu jma in towar.Dane.JednostkiMiar)
                        {
                            if (jma.JednostkaMiary.Symbol == nowa_glowna.Symbol)
                                continue;

                            foreach(KodKreskowy k in jma.KodyKreskowe)
                            {
                                if (!t.kody_dodatkowe.Where(q=>q.ean_dod == k.Kod).Any())
                                    kody.Add(k, jma);
                            }
                        }

                        // Removal happens after collection for the same enumeration reason; the
                        // owning unit is found by reference to its JednostkaMiary.
                        foreach (KeyValuePair<KodKreskowy, JednostkaMiaryAsortymentu> kod in kody)
                            towar.Dane.JednostkiMiar.Where(q=>q.JednostkaMiary == kod.Value.JednostkaMiary).First().KodyKreskowe.Remove(kod.Key);


                        //dodanie nowych
                        foreach (orders.Wielokod kd in t.kody_dodatkowe)
                        {
                            // A code is added only if its unit exists on the product and doesn't
                            // already carry that code, so repeated calls don't duplicate codes.
                            JednostkaMiaryAsortymentu t_jmAsortu = towar.Dane.JednostkiMiar.Where(p => p.JednostkaMiary.Symbol == kd.jm).FirstOrDefault();
                            if(t_jmAsortu!=null)
                            {
                                if (!t_jmAsortu.KodyKreskowe.Where(q=>q.Kod == kd.ean_dod).Any())
                                    t_jmAsortu.KodyKreskowe.Add(new KodKreskowy { Kod = kd.ean_dod });
                            }
                        }
                        

                        //pola słownikowe dodatkowe
                        if (n1 >= 0) ZapiszPoleDodatkowe(towar, n1, t.pole1);
                        if (n2 >= 0) ZapiszPoleDodatkowe(towar, n2, t.pole2);
                        if (n3 >= 0) ZapiszPoleDodatkowe(towar, n3, t.pole3);
                        if (n4 >= 0) ZapiszPoleDodatkowe(towar, n4, t.pole4);


                        // A failed save is reported exactly as in the create branch.
                        if (!towar.Zapisz())
                            return new nexoDoc(this).ZwrocBlad(towar);

                        
                    }
                }

                // Reached only when Zapisz succeeded in either branch.
                result = "ok";
            }
            catch(Exception e)
            {
                // Any exception in either branch ends here; only its Message is kept, together
                // with the product name.
                result = string.Format("Błąd zakładnia/modyfikacji towaru: {0} ({1})", t.nazwa, e.Message);
            }

            return result;
        }

        /// <summary>
        /// c encodes a price list Id plus an offset: 1000000 writes the net price and 2000000
        /// writes the gross price. id is the product's Id.
        /// </summary>
        private void ZapiszCeneZeCennika(int c, int id, IAsortyment a, decimal cena)
        {
            try
            {
                //id-1000000
                if (c<2000000)
                {
                    // After the subtraction c is small, so the gross branch below can't also run:
                    // 1000005 becomes Cennik_Id 5 with CenaNetto.
                    c -= 1000000;
                    // ToString follows the current culture, so a comma separator is swapped for a
                    // dot to form a SQL number literal: 12,50 becomes 12.50.
                    PolecenieSQL(string.Format("UPDATE ModelDanychContainer.PozycjeCennika SET CenaNetto = {0} WHERE Cennik_Id = {1} AND Asortyment_Id = {2}",
                        cena.ToString().Replace(',', '.'), c, id));


                }

                //id-2000000
                if ( c> 2000000)
                {
                    // For example, 2000007 becomes Cennik_Id 7 with CenaBrutto.
                    c -= 2000000;
                    PolecenieSQL(string.Format("UPDATE ModelDanychContainer.PozycjeCennika SET CenaBrutto = {0} WHERE Cennik_Id = {1} AND Asortyment_Id = {2}",
                        cena.ToString().Replace(',', '.'), c, id));
                }
            }
            catch(Exception e)
            {
                // Errors are logged with the product symbol and not rethrown, so DodajArt carries
                // on and can still return "ok".
                LogStart.WriteLog(string.Format("Błąd zmiany w cenniku: {0}, (Symbol towaru: {1})", e.Message, a.Dane.Symbol));
            }
            return;
        }

        private void ZapiszPoleDodatkowe(IAsortyment towar, int n, string value)
        {
            // Unknown codes fall to default and change nothing; value is assigned as given, null
            // included.
            switch (n)
            {
                case (int)nxOrders.PolaDodatkowe.Opis:
                    towar.Dane.Opis = value;
                    break;
                case (int)nxOrders.PolaDodatkowe.PkwiuCode:
                    towar.Dane.PKWiU = value;
                    break;
                case (int)nxOrders.PolaDodatkowe.Remarks:
                    towar.Dane.Uwagi = value;
                    break;
                case (int)nxOrders.PolaDodatkowe.Charakterystyka:
                    towar.Dane.PelnaCharakterystyka = value;
                    break;
                case (int)nxOrders.PolaDodatkowe.Pole1:
                    towar.Dane.PolaWlasne.PoleWlasne1 = value;
                    break;
                case (int)nxOrders.PolaDodatkowe.Pole2:
                    towar.Dane.PolaWlasne.PoleWlasne2 = value;
                    break;
                case (int)nxOrders.PolaDodatkowe.Pole3:
                    towar.Dane.PolaWlasne.PoleWlasne3 = value;
                    break;
                case (int)nxOrders.PolaDodatkowe.Pole4:
                    towar.Dane.PolaWlasne.PoleWlasne4 = value;
                    break;
                case (int)nxOrders.PolaDodatkowe.Pole5:
                    towar.Dane.PolaWlasne.PoleWlasne5 = value;
                    break;
                case (int)nxOrders.PolaDodatkowe.Pole6:
                    towar.Dane.PolaWlasne.PoleWlasne6 = value;
                    break;
                case (int)nxOrders.PolaDodatkowe.Pole7:
                    towar.Dane.PolaWlasne.PoleWlasne7 = value;
                    break;
                case (int)nxOrders.PolaDodatkowe.Pole8:
                    towar.Dane.PolaWlasne.PoleWlasne8 = value;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Looks up the unit by exact Symbol and returns it, or else returns a newly created unit
        /// built from the same text.
        /// </summary>
        private JednostkaMiary ZalozLubZnajdzJM(string jm, IJednostkiMiar jedn)
        {
            JednostkaMiary miara = jedn.Dane.Wszystkie().Where(p => p.Symbol == jm).FirstOrDefault();
            if (miara != null)
                return miara;

            // A new unit takes jm as its symbol, name and fiscal device symbol, with fixed Typ and
            // Precyzja values.
            using (IJednostkaMiary nowaJM = jedn.Utworz())
            {
                nowaJM.Dane.Symbol = jm;
                nowaJM.Dane.Nazwa = jm;
                nowaJM.Dane.SymbolDlaUrzadzeniaFiskalnego = jm;
                nowaJM.Dane.Typ = 5;
                nowaJM.Dane.Precyzja = 0;
                // Returns the saved unit's data, or null when the save fails; the base-unit
                // callers treat null as "leave the unit unchanged".
                if (nowaJM.Zapisz())
                    return nowaJM.Dane;
                else return null;
            }
        }
    }
}
