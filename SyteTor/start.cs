/*
 * Start opens the log and records which mode flag was given. It then opens the local database,
 * loads options, converts the database, and starts the root server and the info kiosk for
 * whichever of their ports is above zero. Stop shuts both listeners, raises the static stop flag
 * and closes the log. ExportDoTXT writes the scanned positions of one stored document as an InsERT
 * inventory XML file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SyteTor.InfoKiosk;
using System.IO;

namespace SyteTor
{
	public class start : GM
	{
		rootServer garrenix;
		infoKiosk infoKiosk;

		public void Start()
		{
			LogStart.Start();
			if (LogStart.nexoService)
				LogStart.WriteLog("Start GARRENIX, parametry usługi: -nexo");
			else
			if (LogStart.navireo)
				LogStart.WriteLog("Start GARRENIX, parametry usługi: -navireo");
			else
				LogStart.WriteLog("Start GARRENIX, parametry usługi: BRAK");

			new DB().OpenDB();
			Options.Load();
			DB.db.Convert();

			// With both ports set, the kiosk starts on a new thread before the root server starts
			// on this one; with only the kiosk port set, its Start runs on the calling thread.
			if (Options.Settings.port > 0 && Options.Settings.infokioskPort > 0)
			{
				infoKiosk = new InfoKiosk.infoKiosk();
				new System.Threading.Thread(new System.Threading.ThreadStart(infoKiosk.Start)).Start();
				garrenix = new rootServer();
				garrenix.Start();
			}
			else
			{
				if (Options.Settings.port > 0)
				{
					garrenix = new rootServer();
					garrenix.Start();
				}
				if (Options.Settings.infokioskPort > 0)
				{
					infoKiosk = new InfoKiosk.infoKiosk();
					infoKiosk.Start();
				}
			}

			LogStart.WriteLog("Koniec - START");
		}

		public void Stop()
		{
			// Each listener is stopped in its own try, so a server whose field is still null does
			// not keep the other from stopping.
			try
			{
				garrenix.listener.Stop();
			}
			catch { }
			try
			{
				infoKiosk.listener.Stop();
			}
			catch { }

			rootServer.stop = true;
			// Waits 700 ms after setting the stop flag before writing the last entry and closing
			// the log.
			System.Threading.Thread.Sleep(700);
			LogStart.WriteLog("Stop GARRENIX");
			LogStart.CloseLog();
		}


		void ExportDoTXT()
		{
			new DB().OpenDBNieUzywac("e_Nexo_BRILAVIA.db");
			var pozycje = DB.db.GetDTFromDB(@"SELECT * FROM pozycje INNER JOIN towary ON tow_id=dokpoz_towar_id WHERE dokpoz_dokument_id=-7 AND dokpoz_dokument_typ=-5");

			List<string> ls = new List<string>();
			ls.Add("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
			ls.Add("<SpisInwentaryzacyjny xmlns=\"http://schemas.insert.com.pl/2017/SpisInwentaryzacyjny.xsd\">");
			ls.Add("  <Naglowek>");
			ls.Add("    <Wykonujacy>Jaś fasola</Wykonujacy>");
			ls.Add("    <DataWykonania>2017-12-11</DataWykonania>");
			ls.Add("    <SymbolMagazynu>MAG</SymbolMagazynu>");
			ls.Add("  </Naglowek>");
			ls.Add("  <Pozycje>");

			foreach (System.Data.DataRow r in pozycje.Rows)
			{
				ls.Add("    <Pozycja>");
				// Text values are XML-escaped; the quantity is written in its default string form.
				ls.Add($"      <KodKreskowy>{System.Security.SecurityElement.Escape(r["tow_ean"].ToString())}</KodKreskowy>");
				ls.Add($"      <Ilosc>{r["dokpoz_ilosc_skan"]}</Ilosc>");
				ls.Add($"      <SymbolAsortymentu>{System.Security.SecurityElement.Escape(r["tow_symbol"].ToString())}</SymbolAsortymentu>");
				ls.Add($"      <SymbolJednostkiMiary>{System.Security.SecurityElement.Escape(r["dokpoz_jm_skan"].ToString())}</SymbolJednostkiMiary>");
				ls.Add("    </Pozycja>");
			}


			ls.Add("  </Pozycje>");
			ls.Add("</SpisInwentaryzacyjny>");

			DB.db.CloseConnectionDB();

			// The file goes to the current directory, after the database connection has been
			// closed.
			File.WriteAllLines("pw1.xml", ls.ToArray());
		}

	}
}
