/*
 * Loads an existing document by its id, opens it as the typed business object chosen by a short
 * type code, optionally switches its category, and returns its position collection. The opened
 * object and the base document row go back to the caller through the ref parameters. Custom fields
 * are copied for the warehouse and order types, and incoming notes are merged only for ZD and ZK.
 * Any exception is logged with the type and number, and null is returned; an unrecognised code
 * also yields null.
 */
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
		/// dok is replaced with the base row for dokument.id before the switch runs, so it is
		/// updated even when typ matches no case.
		/// </summary>
		private ICollection<PozycjaDokumentu> DajPozycjeZmienNaglowek(string typ, ref IObiektBiznesowy o, ref Dokument dok, orders.Dokument dokument)
		{
			try
			{
				// First throws when no document has this id; the catch below then logs it and the
				// method returns null with o untouched.
				dok = sfera.PodajObiektTypu<IDokumenty>().Dane.Wszystkie().First(q => q.Id == dokument.id);
				KategoriaDokumentu kat = null;
				// The category is only looked up for a positive id that differs from the current
				// one: id 5 on a document already in category 5, or id 0, leaves kat null and the
				// category unchanged.
				if (dokument.id_kategorii > 0 && dokument.id_kategorii != dok.KategoriaDokumentuId)
				{
					kat = sfera.PodajObiektTypu<IKategorieDokumentow>().Dane.Wszystkie().First(q => q.Id == dokument.id_kategorii);
				}
				switch (typ)
				{
				case "PZ":
				{
					// Each case fetches the row from its typed collection, then passes it to
					// Znajdz to get the editable business object; the same pattern repeats below.
					DokumentPZ wiersz = sfera.PodajObiektTypu<IPrzyjeciaZewnetrzne>().Dane.Wszystkie().First(p => p.Id == dokument.id);
					IObiektBiznesowy<DokumentPZ> pz = sfera.PodajObiektTypu<IPrzyjeciaZewnetrzne>().Znajdz(wiersz);
					// o is assigned before any edits, so if ZapiszPolaWlasne throws, the caller's
					// o still holds the opened object.
					o = pz;
					if (kat != null)
					{
						((Dokument)pz.Dane).KategoriaDokumentu = kat;
					}
					ZapiszPolaWlasne<DokumentPZ>(o, dokument);
					return ((Dokument)pz.Dane).Pozycje;
				}
				// WV and WZ are both opened from the external-issue collection.
				case "WV":
				case "WZ":
				{
					DokumentWZ wiersz = sfera.PodajObiektTypu<IWydaniaZewnetrzne>().Dane.Wszystkie().First(p => p.Id == dokument.id);
					IObiektBiznesowy<DokumentWZ> wz = sfera.PodajObiektTypu<IWydaniaZewnetrzne>().Znajdz(wiersz);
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
					DokumentPW wiersz = sfera.PodajObiektTypu<IPrzychodyWewnetrzne>().Dane.Wszystkie().First(p => p.Id == dokument.id);
					IObiektBiznesowy<DokumentPW> pw = sfera.PodajObiektTypu<IPrzychodyWewnetrzne>().Znajdz(wiersz);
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
					DokumentRW wiersz = sfera.PodajObiektTypu<IRozchodyWewnetrzne>().Dane.Wszystkie().First(p => p.Id == dokument.id);
					IObiektBiznesowy<DokumentRW> rw = sfera.PodajObiektTypu<IRozchodyWewnetrzne>().Znajdz(wiersz);
					o = rw;
					if (kat != null)
					{
						((Dokument)rw.Dane).KategoriaDokumentu = kat;
					}
					ZapiszPolaWlasne<DokumentRW>(o, dokument);
					return ((Dokument)rw.Dane).Pozycje;
				}
				// FS, PA and PI share the sales-document collection; this case, FZ, MP and MW
				// change only the category and do not call ZapiszPolaWlasne.
				case "FS":
				case "PA":
				case "PI":
				{
					DokumentDS wiersz = sfera.PodajObiektTypu<IDokumentySprzedazy>().Dane.Wszystkie().First(p => p.Id == dokument.id);
					IObiektBiznesowy<DokumentDS> fs = sfera.PodajObiektTypu<IDokumentySprzedazy>().Znajdz(wiersz);
					o = fs;
					if (kat != null)
					{
						((Dokument)fs.Dane).KategoriaDokumentu = kat;
					}
					return ((Dokument)fs.Dane).Pozycje;
				}
				case "FZ":
				{
					DokumentDZ wiersz = sfera.PodajObiektTypu<IDokumentyZakupu>().Dane.Wszystkie().First(p => p.Id == dokument.id);
					IObiektBiznesowy<DokumentDZ> fz = sfera.PodajObiektTypu<IDokumentyZakupu>().Znajdz(wiersz);
					o = fz;
					if (kat != null)
					{
						((Dokument)fz.Dane).KategoriaDokumentu = kat;
					}
					return ((Dokument)fz.Dane).Pozycje;
				}
				case "ZD":
				{
					DokumentZD wiersz = sfera.PodajObiektTypu<IZamowieniaDoDostawcow>().Dane.Wszystkie().First(p => p.Id == dokument.id);
					IObiektBiznesowy<DokumentZD> zd = sfera.PodajObiektTypu<IZamowieniaDoDostawcow>().Znajdz(wiersz);
					o = zd;
					if (kat != null)
					{
						((Dokument)zd.Dane).KategoriaDokumentu = kat;
					}
					ZapiszPolaWlasne<DokumentZD>(o, dokument);
					// Incoming notes are appended without a separator, so existing "A" plus
					// incoming "B" gives "AB"; empty incoming notes leave the current notes as
					// they are.
					if (!string.IsNullOrEmpty(dokument.uwagi))
					{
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
					DokumentZK wiersz = sfera.PodajObiektTypu<IZamowieniaOdKlientow>().Dane.Wszystkie().First(p => p.Id == dokument.id);
					IObiektBiznesowy<DokumentZK> zk = sfera.PodajObiektTypu<IZamowieniaOdKlientow>().Znajdz(wiersz);
					o = zk;
					if (kat != null)
					{
						((Dokument)zk.Dane).KategoriaDokumentu = kat;
					}
					ZapiszPolaWlasne<DokumentZK>(o, dokument);
					// Same note merge as for ZD.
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
					DokumentMMP wiersz = sfera.PodajObiektTypu<IPrzyjeciaMiedzymagazynowe>().Dane.Wszystkie().First(p => p.Id == dokument.id);
					IObiektBiznesowy<DokumentMMP> mmp = sfera.PodajObiektTypu<IPrzyjeciaMiedzymagazynowe>().Znajdz(wiersz);
					o = mmp;
					if (kat != null)
					{
						((Dokument)mmp.Dane).KategoriaDokumentu = kat;
					}
					return ((Dokument)mmp.Dane).Pozycje;
				}
				case "MW":
				{
					DokumentMMW wiersz = sfera.PodajObiektTypu<IWydaniaMiedzymagazynowe>().Dane.Wszystkie().First(p => p.Id == dokument.id);
					IObiektBiznesowy<DokumentMMW> mmw = sfera.PodajObiektTypu<IWydaniaMiedzymagazynowe>().Znajdz(wiersz);
					o = mmw;
					if (kat != null)
					{
						((Dokument)mmw.Dane).KategoriaDokumentu = kat;
					}
					return ((Dokument)mmw.Dane).Pozycje;
				}
				}
			}
			catch (Exception ex)
			{
				// Only the exception message is logged, together with the type code and document
				// number.
				LogStart.WriteLogGT(null, $"Błąd wyszukania dokumentu: {typ}/{dokument.nr}", ex.Message);
			}
			// Reached after a caught exception or an unknown type code; o and dok keep whatever
			// values they held when control left the try block.
			return null;
		}
	}
}
