/*
 * Applies picked quantities from an incoming document to an existing stored document and saves it.
 * The stored document and its positions are fetched, and each matched position's quantity is
 * overwritten with the picked amount, except in differential-order mode for ZK and ZD. Incoming
 * lines the stored document lacks are added through nexoDoc.Pozycje before saving. Lines where the
 * expected quantity ilosc_su exceeds the picked ilosc are gathered into a linked shortfall
 * document. After a successful save, custom flags are set and follow-up documents may be created;
 * errors come back as text.
 */
using System;
using ADODB;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Web;
using Newtonsoft.Json;

namespace SyteTor
{
    public partial class Nexo
    {
        /// <summary>
        /// Completes a picked document: returns "ok" when the save succeeds, otherwise the save
        /// error (nexoDoc.ZwrocBlad) or an error text; it never throws.
        /// </summary>
        public string ZrobKompletacje(orders.Dokument dokument)
        {
            // DajPozycjeZmienNaglowek fills dok and oryginalny through ref and returns the
            // positions; oryginalny is later the source for ZrobDokument and ZmienFlage3na4.
            InsERT.Mox.ObiektyBiznesowe.IObiektBiznesowy dok = null;
            ICollection<InsERT.Moria.ModelDanych.PozycjaDokumentu> poz = null;
            InsERT.Moria.ModelDanych.Dokument oryginalny = null;
            try
            {
              string nazwaDokumentu = DajTypPoId(dokument.id_typ);

              // In differential mode for ZK or ZD, a document whose every line has ilosc equal to
              // ilosc_su gets a marker appended to uwagi before the header is updated below; an
              // empty pozycje list counts as complete.
              if (Options.Settings.zamowieniaRoznicowe && (nazwaDokumentu == "ZK" || nazwaDokumentu == "ZD"))
              {
                  bool skompletowane = true;
                  foreach (orders.DocumentLine pozycja in dokument.pozycje)
                      if (pozycja.ilosc != pozycja.ilosc_su)
                          skompletowane = false;

                  if (skompletowane)
                      dokument.uwagi += "#Dokument skompletowany";
              }

              poz = DajPozycjeZmienNaglowek(nazwaDokumentu, ref dok, ref oryginalny, dokument);

              if (dok == null || poz == null)
              {
                  return string.Format("Kompletacja: dokument nie znaleziony: {0}", dokument.nr);
              }
              int licznikPozycji = 0;
              bool z3na4 = false;
              // doc_braki copies the header, points back to the incoming document through
              // id_powiazanego, carries flaga1 and starts with no lines; only shortfall lines are
              // added to it.
              orders.Dokument doc_braki = new orders.Dokument
              {
                  blokuj = dokument.blokuj,
                  data = dokument.data,
                  data_oryginalnego = dokument.data_oryginalnego,
                  id_kontrahenta = dokument.id_kontrahenta,
                  id_magazynu = dokument.id_magazynu,
                  id_magazynu_do = dokument.id_magazynu_do,
                  id_powiazanego = dokument.id,
                  id_typ = dokument.id_typ,
                  pola_wlasne = dokument.pola_wlasne,
                  skutekMagazynowy = dokument.skutekMagazynowy,
                  flaga = szablony.TemplateValues.flaga1,
                  pozycje = new List<orders.DocumentLine>(),
              };
              

              foreach (InsERT.Moria.ModelDanych.PozycjaDokumentu pozycja in poz)
              {
                  string n = "";
                  try
                  {
                      // First throws when no incoming line has this position's Id; the catch logs
                      // it with n still empty, and the stored position keeps its quantity.
                      orders.DocumentLine pz = dokument.pozycje.Where(p => p.id == pozycja.Id).First();
                      n = pz.nazwa;
                      
                      // Shortfall example: ilosc_su 10 and ilosc 7 add a line of 3 to doc_braki
                      // and set z3na4.
                      if (pz.ilosc_su > pz.ilosc)
                      {
                          z3na4 = true;
                          doc_braki.pozycje.Add(new orders.DocumentLine
                          {
                              cena = pz.cena,
                              id_towaru = pz.id_towaru,
                              id_vat = pz.id_vat,
                              ilosc = pz.ilosc_su - pz.ilosc,
                              jm = pz.jm,
                              nazwa = pz.nazwa,
                              opis = pz.opis,
                              pole1 = pz.pole1,
                              sn = pz.sn
                          });
                      }
                      
                      // Differential ZK or ZD mode leaves stored quantities untouched; the picked
                      // amounts go into the new document created after saving.
                      if (!(Options.Settings.zamowieniaRoznicowe && (nazwaDokumentu == "ZK" || nazwaDokumentu == "ZD")))
                      {
                        pozycja.Ilosc = (decimal)pz.ilosc;
                      }
                  }
                  catch (Exception ex)
                  {
                      LogStart.WriteLogGT("", string.Format("Błąd kompletacji pozycji: {0}", n), ex.Message);
                  }

                  licznikPozycji++;
              }
              
              try
              {
                  List<nexoDoc.PozycjaDoc> l = new List<nexoDoc.PozycjaDoc>();
                  
                  InsERT.Moria.Asortymenty.IAsortymenty asortymenty = sfera.PodajObiektTypu<InsERT.Moria.Asortymenty.IAsortymenty>();
                  foreach (orders.DocumentLine pozycja in dokument.pozycje)
                  {
                      // Only incoming lines with no matching stored position are added; the
                      // asortyment lookup by id_towaru can yield null.
                      if (poz.Any(q => q.Id == pozycja.id))
                          continue;
                      InsERT.Moria.ModelDanych.Asortyment a = asortymenty.Dane.Wszystkie().Where(p => p.Id == pozycja.id_towaru).FirstOrDefault();
                      l.Add(new nexoDoc.PozycjaDoc
                      {
                          asortyment = a,
                          ilosc = (decimal)pozycja.ilosc,
                          cenaZkolektora = (decimal)pozycja.cena,
                          opis = pozycja.opis,
                          jm = pozycja.jm,
                          kodyDostawSN = pozycja.kodyDostawSN
                      });
                  }

                  

                  nexoDoc zdn = new nexoDoc(this);
                  string wypelnij = zdn.Pozycje(nazwaDokumentu, dok, l, null);
                  // Any result from Pozycje other than "ok" stops the method before saving.
                  if (wypelnij != "ok")
                      return wypelnij;
              }
              catch (Exception ex)
              {
                  return string.Format(" Błąd nadpisania kompletacji: {0}, ({1})", dokument.nr, ex.Message);
              }
              bool zapisano = dok.Zapisz();

              string message = "";
              // Failures in ZwrocBlad are swallowed and leave message empty.
              try
              {
                  message = new nexoDoc(this).ZwrocBlad(dok);
              }
              catch { 
              }
              // Flags and follow-up documents only for a saved completion.
              if (!zapisano)
                  return message;

              if (Options.Settings.FlagiWlasne)
              {
                  // With shortfalls, flaga3 is set and doc_braki is created unless nieRobFlagi3 is
                  // set. Without shortfalls, flaga4 is set and ZmienFlage3na4 runs on the original
                  // document with the type name from DajTypy. The First call there throws into the
                  // outer catch if id_typ is absent.
                  if (z3na4)
                  {
                      if (szablony.TemplateValues.flaga3 != null)
                      {
                          ZmienFlage(dokument.id, dokument.id_typ, szablony.TemplateValues.flaga3);
                          if(!szablony.TemplateValues.nieRobFlagi3)
                            ZrobDokument(doc_braki, oryginalny, false);
                      }
                  }
                  else
                  {
                      if (szablony.TemplateValues.flaga4 != null)
                      {
                          ZmienFlage(dokument.id, dokument.id_typ, szablony.TemplateValues.flaga4);
                          ZmienFlage3na4(oryginalny.Id, DajTypy().Where(p => p.Key == dokument.id_typ).First().Value);
                      }
                  }
              }
              if (Options.Settings.zamowieniaRoznicowe && (nazwaDokumentu == "ZK" || nazwaDokumentu == "ZD"))
              {

                  // The incoming document is reused with today's date, id 0, and type -4 for ZK or
                  // -3 for ZD, then passed to ZrobDokument with true.
                  dokument.data = DateTime.Today.ToString("yyyy-MM-dd");
                  switch (nazwaDokumentu)
                  {
                      case "ZK":
                          dokument.id_typ = -4;
                          dokument.id = 0;
                          break;
                      case "ZD":
                          dokument.id_typ = -3;
                          dokument.id = 0;
                          break;
                  }

                  ZrobDokument(dokument, oryginalny, true);
              }
                    

              // Only saved documents reach this point, so the result here is "ok".
              return zapisano ? "ok" : message;
            }
            catch (Exception ex)
            {
                return string.Format(" Błąd nadpisania kompletacji: {0}, ({1})", dokument.nr, ex.Message);
            }
            
        }
    }
}
