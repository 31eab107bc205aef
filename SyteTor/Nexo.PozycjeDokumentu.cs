using System;
using System.Collections.Generic;
using System.Linq;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.ModelDanych;
using InsERT.Mox.ObiektyBiznesowe;

namespace SyteTor
{
	public partial class Nexo
	{
		/// <summary>
		/// Finds the stored document whose Id equals dokument.id, points o and dok at it, and
		/// returns its line items for editing. Unknown types fall through and return null. Any
		/// failure is logged and also yields null, so callers must check for null before using o or
		/// dok.
		/// </summary>
		private ICollection<PozycjaDokumentu> DajPozycjeZmienNaglowek(string typ, ref IObiektBiznesowy o, ref Dokument dok, orders.Dokument dokument)
		{
			try
			{
				// The generic document is fetched first so its current category can be compared.
				// First throws when no document has this Id, which lands in the catch below.
				dok = Queryable.First(((IDane<Dokument>)((IObiektyBiznesowe<Dokument, IDokumentyDane>)sfera.PodajObiektTypu<IDokumenty>()).Dane).Wszystkie(Array.Empty<string>()), (Dokument q) => q.Id == dokument.id);
				KategoriaDokumentu kat = null;
				// A category is looked up only when one is given (id above zero) and it differs
				// from the current one. With zero or the same id, kat stays null and the category
				// is left untouched.
				if (dokument.id_kategorii > 0 && dokument.id_kategorii != dok.KategoriaDokumentuId)
				{
					kat = Queryable.First(((IDane<KategoriaDokumentu>)((IObiektyBiznesowe<KategoriaDokumentu, IKategorieDokumentowDane>)sfera.PodajObiektTypu<IKategorieDokumentow>()).Dane).Wszystkie(Array.Empty<string>()), (KategoriaDokumentu q) => q.Id == dokument.id_kategorii);
				}
				// Each type maps to its own business-object family. The typed row is fetched again
				// and wrapped with Znajdz so changes go through that family's object, which is the
				// one handed back in o.
				switch (typ)
				{
				case "PZ":
				{
					DokumentPZ dok2 = Queryable.First(((IDane<DokumentPZ>)((IObiektyBiznesowe<DokumentPZ, IPrzyjeciaZewnetrzneDane>)sfera.PodajObiektTypu<IPrzyjeciaZewnetrzne>()).Dane).Wszystkie(Array.Empty<string>()), (DokumentPZ p) => p.Id == dokument.id);
					IObiektBiznesowy<DokumentPZ> pz = ((IObiektyBiznesowe<IPrzyjecieZewnetrzne, DokumentPZ, IPrzyjeciaZewnetrzneDane>)sfera.PodajObiektTypu<IPrzyjeciaZewnetrzne>()).Znajdz(dok2);
					// o is set before the category or custom fields change, so the caller receives
					// the same object that holds those edits.
					o = pz;
					if (kat != null)
					{
						((Dokument)pz.Dane).KategoriaDokumentu = kat;
					}
					ZapiszPolaWlasne<DokumentPZ>(o, dokument);
					return ((Dokument)pz.Dane).Pozycje;
				}
				case "WV":
				// WV shares the WZ family and is handled exactly like WZ.
				case "WZ":
				{
					DokumentWZ dok4 = Queryable.First(((IDane<DokumentWZ>)((IObiektyBiznesowe<DokumentWZ, IWydaniaZewnetrzneDane>)sfera.PodajObiektTypu<IWydaniaZewnetrzne>()).Dane).Wszystkie(Array.Empty<string>()), (DokumentWZ p) => p.Id == dokument.id);
					IObiektBiznesowy<DokumentWZ> wz = ((IObiektyBiznesowe<IWydanieZewnetrzne, DokumentWZ, IWydaniaZewnetrzneDane>)sfera.PodajObiektTypu<IWydaniaZewnetrzne>()).Znajdz(dok4);
					o = wz;
					if (kat != null)
					{
						((Dokument)wz.Dane).KategoriaDokumentu = kat;
					}
					ZapiszPolaWlasne<DokumentWZ>(o, dokument);
					return ((Dokument)wz.Dane).Pozycje;
				}
				case "PW":
				{
					DokumentPW dok3 = Queryable.First(((IDane<DokumentPW>)((IObiektyBiznesowe<DokumentPW, IPrzychodyWewnetrzneDane>)sfera.PodajObiektTypu<IPrzychodyWewnetrzne>()).Dane).Wszystkie(Array.Empty<string>()), (DokumentPW p) => p.Id == dokument.id);
					IObiektBiznesowy<DokumentPW> pw = ((IObiektyBiznesowe<IPrzychodWewnetrzny, DokumentPW, IPrzychodyWewnetrzneDane>)sfera.PodajObiektTypu<IPrzychodyWewnetrzne>()).Znajdz(dok3);
					o = pw;
					if (kat != null)
					{
						((Dokument)pw.Dane).KategoriaDokumentu = kat;
					}
					ZapiszPolaWlasne<DokumentPW>(o, dokument);
					return ((Dokument)pw.Dane).Pozycje;
				}
				case "RW":
				{
					DokumentRW dok5 = Queryable.First(((IDane<DokumentRW>)((IObiektyBiznesowe<DokumentRW, IRozchodyWewnetrzneDane>)sfera.PodajObiektTypu<IRozchodyWewnetrzne>()).Dane).Wszystkie(Array.Empty<string>()), (DokumentRW p) => p.Id == dokument.id);
					IObiektBiznesowy<DokumentRW> rw = ((IObiektyBiznesowe<IRozchodWewnetrzny, DokumentRW, IRozchodyWewnetrzneDane>)sfera.PodajObiektTypu<IRozchodyWewnetrzne>()).Znajdz(dok5);
					o = rw;
					if (kat != null)
					{
						((Dokument)rw.Dane).KategoriaDokumentu = kat;
					}
					ZapiszPolaWlasne<DokumentRW>(o, dokument);
					return ((Dokument)rw.Dane).Pozycje;
				}
				case "FS":
				// FS, PA and PI all resolve through the sales-document family. Sales and purchase
				// documents (FS/PA/PI, FZ) and the MP/MW transfers skip ZapiszPolaWlasne, so their
				// custom fields are not saved here.
				case "PA":
				case "PI":
				{
					DokumentDS dok7 = Queryable.First(((IDane<DokumentDS>)((IObiektyBiznesowe<DokumentDS, IDokumentySprzedazyDane>)sfera.PodajObiektTypu<IDokumentySprzedazy>()).Dane).Wszystkie(Array.Empty<string>()), (DokumentDS p) => p.Id == dokument.id);
					IObiektBiznesowy<DokumentDS> fs = ((IObiektyBiznesowe<IDokumentSprzedazy, DokumentDS, IDokumentySprzedazyDane>)sfera.PodajObiektTypu<IDokumentySprzedazy>()).Znajdz(dok7);
					o = fs;
					if (kat != null)
					{
						((Dokument)fs.Dane).KategoriaDokumentu = kat;
					}
					return ((Dokument)fs.Dane).Pozycje;
				}
				case "FZ":
				{
					DokumentDZ dok6 = Queryable.First(((IDane<DokumentDZ>)((IObiektyBiznesowe<DokumentDZ, IDokumentyZakupuDane>)sfera.PodajObiektTypu<IDokumentyZakupu>()).Dane).Wszystkie(Array.Empty<string>()), (DokumentDZ p) => p.Id == dokument.id);
					IObiektBiznesowy<DokumentDZ> fz = ((IObiektyBiznesowe<IDokumentZakupu, DokumentDZ, IDokumentyZakupuDane>)sfera.PodajObiektTypu<IDokumentyZakupu>()).Znajdz(dok6);
					o = fz;
					if (kat != null)
					{
						((Dokument)fz.Dane).KategoriaDokumentu = kat;
					}
					return ((Dokument)fz.Dane).Pozycje;
				}
				case "ZD":
				{
					DokumentZD dok8 = Queryable.First(((IDane<DokumentZD>)((IObiektyBiznesowe<DokumentZD, IZamowieniaDoDostawcowDane>)sfera.PodajObiektTypu<IZamowieniaDoDostawcow>()).Dane).Wszystkie(Array.Empty<string>()), (DokumentZD p) => p.Id == dokument.id);
					IObiektBiznesowy<DokumentZD> zd = ((IObiektyBiznesowe<IZamowienieDoDostawcy, DokumentZD, IZamowieniaDoDostawcowDane>)sfera.PodajObiektTypu<IZamowieniaDoDostawcow>()).Znajdz(dok8);
					o = zd;
					if (kat != null)
					{
						((Dokument)zd.Dane).KategoriaDokumentu = kat;
					}
					ZapiszPolaWlasne<DokumentZD>(o, dokument);
					// Notes are appended only for ZD and ZK, and only when the order carries a
					// non-empty note.
					if (!string.IsNullOrEmpty(dokument.uwagi))
					{
						// An empty existing note is replaced outright. Otherwise the new text is
						// concatenated with no separator, e.g. "abc" + "def" gives "abcdef".
						// Calling this twice with the same order adds the note twice.
						if (string.IsNullOrEmpty(((Dokument)zd.Dane).Uwagi))
						{
							((Dokument)zd.Dane).Uwagi = dokument.uwagi;
						}
						else
						{
							((Dokument)zd.Dane).Uwagi = ((Dokument)zd.Dane).Uwagi + dokument.uwagi;
						}
					}
					return ((Dokument)zd.Dane).Pozycje;
				}
				case "ZK":
				{
					// This lookup calls Wszystkie() without the empty-array argument and without
					// the IDane cast used in the other branches.
					DokumentZK dok9 = Queryable.First(((IObiektyBiznesowe<DokumentZK, IZamowieniaOdKlientowDane>)sfera.PodajObiektTypu<IZamowieniaOdKlientow>()).Dane.Wszystkie(), (DokumentZK p) => p.Id == dokument.id);
					IObiektBiznesowy<DokumentZK> zk = ((IObiektyBiznesowe<IZamowienieOdKlienta, DokumentZK, IZamowieniaOdKlientowDane>)sfera.PodajObiektTypu<IZamowieniaOdKlientow>()).Znajdz(dok9);
					o = zk;
					if (kat != null)
					{
						((Dokument)zk.Dane).KategoriaDokumentu = kat;
					}
					ZapiszPolaWlasne<DokumentZK>(o, dokument);
					if (!string.IsNullOrEmpty(dokument.uwagi))
					{
						if (string.IsNullOrEmpty(((Dokument)zk.Dane).Uwagi))
						{
							((Dokument)zk.Dane).Uwagi = dokument.uwagi;
						}
						else
						{
							((Dokument)zk.Dane).Uwagi = ((Dokument)zk.Dane).Uwagi + dokument.uwagi;
						}
					}
					return ((Dokument)zk.Dane).Pozycje;
				}
				case "MP":
				{
					DokumentMMP dok10 = Queryable.First(((IDane<DokumentMMP>)((IObiektyBiznesowe<DokumentMMP, IPrzyjeciaMiedzymagazynoweDane>)sfera.PodajObiektTypu<IPrzyjeciaMiedzymagazynowe>()).Dane).Wszystkie(Array.Empty<string>()), (DokumentMMP p) => p.Id == dokument.id);
					IObiektBiznesowy<DokumentMMP> mmp = ((IObiektyBiznesowe<IPrzyjecieMiedzymagazynowe, DokumentMMP, IPrzyjeciaMiedzymagazynoweDane>)sfera.PodajObiektTypu<IPrzyjeciaMiedzymagazynowe>()).Znajdz(dok10);
					o = mmp;
					if (kat != null)
					{
						((Dokument)mmp.Dane).KategoriaDokumentu = kat;
					}
					return ((Dokument)mmp.Dane).Pozycje;
				}
				case "MW":
				{
					DokumentMMW dok11 = Queryable.First(((IDane<DokumentMMW>)((IObiektyBiznesowe<DokumentMMW, IWydaniaMiedzymagazynoweDane>)sfera.PodajObiektTypu<IWydaniaMiedzymagazynowe>()).Dane).Wszystkie(Array.Empty<string>()), (DokumentMMW p) => p.Id == dokument.id);
					IObiektBiznesowy<DokumentMMW> mmw = ((IObiektyBiznesowe<IWydanieMiedzymagazynowe, DokumentMMW, IWydaniaMiedzymagazynoweDane>)sfera.PodajObiektTypu<IWydaniaMiedzymagazynowe>()).Znajdz(dok11);
					o = mmw;
					if (kat != null)
					{
						((Dokument)mmw.Dane).KategoriaDokumentu = kat;
					}
					return ((Dokument)mmw.Dane).Pozycje;
				}
				}
			}
			catch (Exception ex2)
			{
				// Only the message is logged, with the type and order number for tracing. A null
				// dokument would make this line itself throw.
				LogStart.WriteLogGT(null, $"Błąd wyszukania dokumentu: {typ}/{dokument.nr}", ex2.Message);
			}
			// Reached on a handled exception or an unlisted type. Both leave o and dok as they
			// were at the moment of exit, so dok may already point at a found document.
			return null;
		}
	}
}
