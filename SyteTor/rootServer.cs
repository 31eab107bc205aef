/*
 * Runs the terminal server: a TCP listener hands each accepted connection to its own thread, and a
 * timer does periodic housekeeping. Start calls StartTCP and then loops on AcceptTcpClient. Each
 * client thread runs Orders, which feeds one message at a time through OneOrder: first to log the
 * terminal in, then to serve requests until the link drops. Tm_Tick marks idle terminals as logged
 * out and, at separate tick counts, pulls notices, updates trial days, syncs block flags and
 * checks for installers. The static stop flag is read by the accept loop, the client loops and the
 * timer, so setting it winds all three down.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace SyteTor
{
	public partial class rootServer
	{
		/// <summary>
		/// Opens the listener on the configured port and starts the housekeeping timer. On failure
		/// it only logs, so listener stays null and the first AcceptTcpClient in Start throws,
		/// which ends Start through its catch.
		/// </summary>
		private void StartTCP()
		{
			try
			{
				this.listener = new TcpListener(Options.Settings.port);
				this.listener.Start();
				Thread.Sleep(10);
				// Every ileRazy counter counts ticks of this 10000 ms interval.
				this.tm.Interval = 10000;
				this.tm.Elapsed += this.Tm_Tick;
				this.tm.Enabled = true;
			}
			catch (Exception ex)
			{
				LogStart.WriteLogGT("", string.Format("Listener error: {0}", ex.Message), string.Format("konflikt portu: {0} lub brak karty sieciowej", Options.Settings.port));
			}
		}

		/// <summary>
		/// Runs on a pool thread. Each job is gated by its own counter: it runs on the first tick,
		/// while the counter is still 0, and after that whenever the counter reaches its limit.
		/// </summary>
		private void Tm_Tick(object sender, EventArgs e)
		{
			// Disabled while working so that a long run, full of network calls, does not overlap
			// the next Elapsed on another thread; it is re-enabled at the end unless stop is set.
			this.tm.Enabled = false;
			// Any terminal whose czas is more than 30 seconds older than local time counts as
			// logged out.
			DB.db.SQLCmd("UPDATE terminale SET zalogowany=0 WHERE (czas < datetime('now', 'LocalTime', '-30 second'))");
			this.RemoveThreads();
			// After a run the counter is reset to 0 and then incremented to 1, so the next run
			// comes when it reaches 4334, that is every 4334 ticks.
			if (this.ileRazy1 >= 4334 || this.ileRazy1 == 0)
			{
				this.ileRazy1 = 0;
				http http = new http();
				// The general request comes first, then one request per distinct tax number found
				// among the terminals.
				http.Get<http.Info>("GetInfo", true);
				this.GetInfo(http);
				DataTable dataTable = new sql.Terminale().Fill();
				if (dataTable != null)
				{
					// Grouping on the nip column yields each distinct value once; empty values are
					// skipped below.
					IEnumerable<string> nipy = from q in (from p in dataTable.Rows.Cast<DataRow>()
					group p by p["nip"].ToString())
					select q.Key.ToString();
					foreach (string nip in nipy)
					{
						if (!string.IsNullOrEmpty(nip))
						{
							http = new http();
							http.Get<http.Info>("GetInfo/" + nip, true);
							this.GetInfo(http);
						}
					}
				}
			}
			this.ileRazy1++;
			if (this.ileRazy2 >= 4329 || this.ileRazy2 == 0)
			{
				this.ileRazy2 = 0;
				DataTable dataTable2 = new sql.Terminale().Fill();
				if (dataTable2 != null)
				{
					IEnumerable<string> enumerable2 = from q in (from p in dataTable2.Rows.Cast<DataRow>()
					group p by p["nip"].ToString())
					select q.Key.ToString();
					sql.Startery startery = new sql.Startery();
					foreach (string text2 in enumerable2)
					{
						if (!string.IsNullOrEmpty(text2))
						{
							if (startery.Fill(text2))
							{
								// If either date is unset, the stored day count is set to 0 and no
								// server date is fetched.
								if (startery.ostatnia_data == DateTime.MinValue || startery.data_instalacji == DateTime.MinValue)
								{
									startery.ilosc_dni = 0;
									startery.InsertOrUpdate(text2);
									LogStart.WriteLogGT("", "reset num of days", null);
								}
								else
								{
									http http2 = new http();
									http.GetResult getResult = http2.Get<http.GetDate>("GetDate", true);
									int num2 = 0;
									if (getResult == http.GetResult.Ok)
									{
										// Whole days since installation, counted from the server's
										// date. Example: installed 12 days ago gives num 12 and
										// num2 18; on the day of installation num is 0 and num2
										// stays 30.
										int num = (int)(http2.getDate.response.@return - startery.data_instalacji).TotalDays;
										num2 = 30;
										if (num > 0)
										{
											num2 = 30 - num;
										}
									}
									else
									{
										// When the server date can't be fetched, this tax number
										// is skipped until the next run.
										continue;
									}
									// The stored count only ever decreases. Example: stored 20,
									// computed 18 saves 18. A negative result is clamped to 0, and
									// since it still compares below a stored 0, the notice below
									// is inserted again on each such run.
									if (num2 < startery.ilosc_dni)
									{
										if (num2 < 0)
										{
											num2 = 0;
										}
										startery.ilosc_dni = num2;
										startery.ostatnia_data = http2.getDate.response.@return;
										startery.InsertOrUpdate(text2);
										Options.ZapiszAllert(true);
										if (num2 == 0)
										{
											new sql.Info
											{
												t1 = "Okres testowania zakończony",
												t3 = "x",
												nip = text2,
												info2 = "Okres testowania zakończony. Prosimy zamówić licencję.",
												lp = -102,
												id_web = -1
											}.Insert();
										}
									}
								}
							}
						}
					}
				}
			}
			this.ileRazy2++;
			if (this.ileRazy3 >= 4320 || this.ileRazy3 == 0)
			{
				this.ileRazy3 = 0;
				sql.Terminale terminale = new sql.Terminale();
				DataTable dataTable3 = terminale.Fill();
				if (dataTable3 != null)
				{
					foreach (DataRow dataRow in dataTable3.Rows)
					{
						if (!string.IsNullOrEmpty(dataRow["nip"].ToString()))
						{
							http http3 = new http();
							// On the first failed request the loop stops, so the remaining
							// terminals are not checked until the next run.
							if (http3.Get<http.GetBlok>(string.Concat(new object[] { "GetBlok/", dataRow["nip"], "/", dataRow["device_id"] }), true) != http.GetResult.Ok)
							{
								break;
							}
							// Reloads the stored row so that the old blokada value can be compared
							// with the one returned by the server.
							terminale.Fill(Convert.ToInt32(dataRow["pid"]));
							int blokada = terminale.blokada;
							terminale.blokada = http3.getBlok.response.@return;
							terminale.Update(string.Format("blokada = {0}", terminale.blokada), string.Format("pid = {0}", Convert.ToInt32(dataRow["pid"])), false);
							// A rise in the value adds a "blocked" notice and a fall adds an
							// "unblocked" notice; an unchanged value adds nothing.
							if (terminale.blokada > blokada)
							{
								new sql.Info
								{
									t1 = "Licencja zablokowana",
									t3 = "x",
									info2 = string.Format("Licencja na terminal: {0} została zablokowana. Skontaktuj się z dostawcą oprogramowania", dataRow["device_id"]),
									lp = -102
								}.Insert();
								Options.ZapiszAllert(true);
							}
							if (terminale.blokada < blokada)
							{
								new sql.Info
								{
									t1 = "Licencja odblokowana",
									t3 = "x",
									lp = -102,
									info2 = string.Format("Licencja odblokowana na terminal: {0}", dataRow["device_id"])
								}.Insert();
								Options.ZapiszAllert(true);
							}
						}
					}
				}
			}
			this.ileRazy3++;
			// The installer check runs on the first tick and then every 2000 ticks.
			if (this.ileRazy4 >= 2000 || this.ileRazy4 == 0)
			{
				this.Ftp();
				this.ileRazy4 = 0;
			}
			this.ileRazy4++;
			// If stop is set, the timer stays off for good.
			this.tm.Enabled = !rootServer.stop;
		}

		/// <summary>
		/// Blocks the calling thread. stop is checked only after AcceptTcpClient returns, so the
		/// loop ends on the next incoming connection, which is then closed, or on an accept error.
		/// </summary>
		public void Start()
		{
			this.StartTCP();
			while (true)
			{
				Application.DoEvents();
				TcpClient tcpClient;
				try
				{
					tcpClient = this.listener.AcceptTcpClient();
					Console.WriteLine("Socket connected");
				}
				catch (Exception ex)
				{
					LogStart.WriteLogGT(null, "###Zakończenie usługi - Listener", ex.Message);
					break;
				}
				if (rootServer.stop)
				{
					try
					{
						tcpClient.Close();
					}
					catch
					{
					}
					LogStart.WriteLogGT(null, "###Zakończenie usługi - stop", "");
					break;
				}
				if (tcpClient.Connected)
				{
					// Each client gets its own STA thread running Orders, so this loop can go back
					// to accepting at once.
					Thread.Sleep(100);
					try
					{
						Thread thread = new Thread(new ParameterizedThreadStart(this.Orders));
						thread.SetApartmentState(ApartmentState.STA);
						thread.Start(tcpClient);
						Console.WriteLine("Thread run");
					}
					catch
					{
						tcpClient.Close();
					}
				}
				else
				{
					try
					{
						tcpClient.Close();
					}
					catch
					{
					}
				}
			}
			this.tm.Enabled = false;
			LogStart.WriteLogGT(null, "###Koniec funkcji - Start", "");
		}

		/// <summary>
		/// The first message must log the terminal in (loguj true). Only if OneOrder returns true
		/// and sets loginTask to 1 does the thread keep the link and serve further messages.
		/// numberOfProcess is raised on entry and lowered on each exit path that follows.
		/// </summary>
		private void Orders(object socket)
		{
			try
			{
				Options.Load();
				mssql.UstawParamSQL();
				TcpClient tcpClient = (TcpClient)socket;
				SyteTor.socket sc = new SyteTor.socket(tcpClient);
				threadServer ts = new threadServer();
				Interlocked.Increment(ref this.numberOfProcess);
				Application.DoEvents();
				// Orders served without a login, such as the installer or list requests, leave
				// loginTask unset, so their connection is closed here as well.
				if (!this.OneOrder(sc, ts, true) || ts.loginTask != 1)
				{
					try
					{
						sc.Close();
						// Sets the terminal's zalogowany flag to 0 right away, instead of waiting
						// for the timer's 30-second sweep.
						DB.db.SQLCmd(string.Format("UPDATE terminale SET zalogowany = 0 WHERE device_id = '{0}'", ts.ErpGateway.login.device_id));
					}
					catch
					{
					}
					Interlocked.Decrement(ref this.numberOfProcess);
				}
				else
				{
					this.DodajWatek(ts);
					while (true)
					{
						try
						{
							if (rootServer.stop)
							{
								LogStart.WriteLogGT(null, "GARRENIX exit", "");
								break;
							}
							Thread.Sleep(10);
							Application.DoEvents();
							// Readable with no bytes waiting (0) means the terminal has closed the connection.
							int available = sc.Connection.Client.Poll(1000000, SelectMode.SelectRead) ? sc.Connection.Available : -1;
							// A value of -1 means Poll timed out with nothing to read, so the loop
							// just polls again.
							if (available > 0)
							{
								if (!this.OneOrder(sc, ts, false))
								{
									break;
								}
							}
							// ts.stop can also be set from outside this loop, and the log text
							// records which cause ended it.
							if (available == 0 || !sc.Connection.Connected || ts.stop)
							{
								LogStart.WriteLogGT(ts.ErpGateway.login.nazwa_terminala, string.Format("Wątek zatrzymany przez: {0}", ts.stop ? "Nowe logowanie po rozłączeniu WiFi" : "Przerwanie aplikacji"), null);
								break;
							}
						}
						catch (Exception ex)
						{
							LogStart.WriteLogGT(null, "Main error2", ex.Message);
						}
					}
					// Cleanup order: log out of the back end, close the socket, lower the live
					// count, set the flag, then clear the terminal's logged-in state.
					try
					{
						ts.ErpGateway.Logout();
						sc.Close();
					}
					catch
					{
					}
					Interlocked.Decrement(ref this.numberOfProcess);
					ts.stop = true;
					try
					{
						DB.db.SQLCmd(string.Format("UPDATE terminale SET zalogowany = 0 WHERE device_id = '{0}'", ts.ErpGateway.login.device_id));
					}
					catch
					{
					}
					try
					{
						Console.WriteLine(string.Format("END: id:{0},ile:{1},{2},{3},{4}", new object[]
						{
							ts.idTask,
							this.lastID,
							ts.loginTask,
							ts.ErpGateway.login.order,
							this.numberOfProcess
						}));
					}
					catch
					{
					}
				}
			}
			catch (Exception ex)
			{
				LogStart.WriteLogGT(null, "Main error1. GARRENIX exit", ex.Message);
			}
		}

		/// <summary>
		/// Reads one request and handles it. The result tells the caller whether to keep the
		/// connection: true keeps it, false ends it. A missing, unreadable or empty order returns
		/// true without replying. Each path that replies and closes returns false.
		/// </summary>
		private bool OneOrder(SyteTor.socket sc, threadServer ts, bool loguj)
		{
			threadServer.Err err = new threadServer.Err();
			orders.Login login = sc.Receive<orders.Login>();
			bool dalej;
			if (login == null)
			{
				dalej = true;
			}
			else if (login.order == null)
			{
				dalej = true;
			}
			else
			{
				if (login.order == "ServerAlive")
				{
					// The liveness probe gets an empty Err reply and the connection is closed.
					sc.SendAndClose<threadServer.Err>(err);
					dalej = false;
				}
				else
				{
					if (string.IsNullOrEmpty(login.order))
					{
						LogStart.WriteLogGT(login.nazwa_terminala, "Brak rozkazu", null);
						dalej = true;
					}
					else
					{
						// Keeps only uppercase letters and digits, for example "ab-12:c" becomes
						// "AB12C".
						login.device_id = Regex.Replace(login.device_id.ToUpper(), "[^0-9A-Z]", "");
						ts.ErpGateway.login = login;
						// The installer request skips the version check. Any other mismatch sends
						// error 18 when the client is newer and 19 when it is older, then ends the
						// connection.
						if (!(login.order == "WyslijInstalator") && !(login.ver_protocol == orders.DajWersjeProtokolu()))
						{
							if (login.ver_protocol > orders.DajWersjeProtokolu())
							{
								err.err = 18;
								sc.Send<threadServer.Err>(err);
							}
							if (login.ver_protocol < orders.DajWersjeProtokolu())
							{
								err.err = 19;
								sc.Send<threadServer.Err>(err);
							}
							dalej = false;
						}
						else
						{
							LogStart.WriteLogGT(ts.ErpGateway.login.nazwa_terminala, ts.ErpGateway.login.order, "");
							if (login.order != "WyslijPodmioty" && login.order != "WyslijUzytkownikow" && login.order != "WyslijInstalator")
							{
								try
								{
									// Without loguj, normal orders skip this block and go straight
									// to Rozkaz below.
									if (loguj)
									{
										szablony.Load(login.podmiot);
										this.UstawDomyslne(login.podmiot);
										err = ts.ErpGateway.Login(login);
										if (err.err != 0)
										{
											sc.SendAndClose<threadServer.Err>(err);
											LogStart.WriteLogGT(login.nazwa_terminala, string.Format("Błąd logowania podmiot: {0}, użytkownik: {1}", login.podmiot, login.uzytkownik), err.errMsg);
											return false;
										}
										parametryOpcje parametryOpcje = new parametryOpcje(ts.ErpGateway);
										parametryOpcje.PobierzCeny();
										ts.AppendToTerminals(login);
										err = ts.Licencja();
										// Any licence error other than 23 logs out and closes the
										// connection. With 0 or 23, the Err is still sent and the
										// login completes.
										if (err.err != 0 && err.err != 23)
										{
											ts.ErpGateway.Logout();
											sc.SendAndClose<threadServer.Err>(err);
											return false;
										}
										sc.Send<threadServer.Err>(err);
										new sql.Terminale().SetLoginStatus(1, login.device_id, ts.DajNipTerminala(login));
										LogStart.WriteLogGT(login.nazwa_terminala, "Zalogowany", null);
										ts.loginTask = 1;
										// Ids are zero-based and in order: the first login gets 0
										// and leaves lastID at 1.
										ts.idTask = Interlocked.Increment(ref this.lastID) - 1;
										Console.WriteLine(string.Format("NEW: id:{0},ile:{1},{2},{3},{4}", new object[]
										{
											ts.idTask,
											this.lastID,
											ts.loginTask,
											ts.ErpGateway.login.order,
											this.numberOfProcess
										}));
										if (Options.Settings.FlagiWlasne)
										{
											parametryOpcje.PobierzFlagiPolaWlasne(login);
										}
										parametryOpcje.PobierzPolaDodatkowe();
										return true;
									}
								}
								catch (Exception ex)
								{
									sc.SendAndClose<threadServer.Err>(new threadServer.Err(ex.Message, 1));
									LogStart.WriteLogGT(login.nazwa_terminala, "Błąd logowania", ex.Message);
									return false;
								}
							}
							if (login.order == "Wyloguj")
							{
								new sql.Terminale().SetLoginStatus(0, login.device_id, ts.DajNipTerminala(login));
								LogStart.WriteLogGT(login.nazwa_terminala, "Wylogowany", null);
								dalej = false;
							}
							else
							{
								// A failed Rozkaz keeps the connection open.
								if (!ts.Rozkaz(sc))
								{
									dalej = true;
								}
								else
								{
									// Lists are served once and the connection closed. So is the
									// installer when it is the first message of the connection.
									if (login.order == "WyslijPodmioty" || login.order == "WyslijUzytkownikow")
									{
										dalej = false;
									}
									else if (login.order == "WyslijInstalator" && loguj)
									{
										dalej = false;
									}
									else
									{
										// Leaving loginTask at 0 means a first message that
										// reaches this point, with loguj true, still makes Orders
										// close the connection.
										ts.loginTask = 0;
										Console.WriteLine(string.Format("DO : id:{0},ile:{1},{2},{3},{4}", new object[]
										{
											ts.idTask,
											this.lastID,
											ts.loginTask,
											ts.ErpGateway.login.order,
											this.numberOfProcess
										}));
										dalej = true;
									}
								}
							}
						}
					}
				}
			}
			return dalej;
		}

		/// <summary>
		/// Turns a downloaded info list into stored notices. A null list, or any exception while
		/// reaching it, makes this return without doing anything.
		/// </summary>
		private void GetInfo(http h)
		{
			try
			{
				if (h.info.response.@return == null)
				{
					return;
				}
			}
			catch
			{
				return;
			}
			bool dodano = false;
			for (int i = 0; i < h.info.response.@return.Count; i++)
			{
				sql.Info info = new sql.Info();
				info.t1 = h.info.response.@return[i].nazwa;
				info.data = h.info.response.@return[i].data;
				// Entries dated before today are dropped. Only entries with info2 text get the "x"
				// marker, info2 and a link.
				if (!(info.data < DateTime.Today))
				{
					if (!string.IsNullOrEmpty(h.info.response.@return[i].info2))
					{
						info.t3 = "x";
						info.info2 = h.info.response.@return[i].info2;
						if (h.info.response.@return[i].link != null)
						{
							info.link = h.info.response.@return[i].link;
						}
					}
					info.id_web = h.info.response.@return[i].pid;
					info.lp = -102;
					if (info.Insert() == 1)
					{
						dodano = true;
					}
				}
			}
			// The alert is saved only when at least one Insert reported 1.
			if (dodano && h.info.response.@return.Count > 0)
			{
				Options.ZapiszAllert(true);
			}
		}

		/// <summary>
		/// Checks for newer server and terminal installers. The local version comes from the
		/// installed config program's file version, replaced by the version in the newest-named
		/// local installer's file name when CompareStr returns true. A non-empty result from
		/// CheckVersion deletes the local installers, downloads the new one and adds a notice.
		/// </summary>
		private void Ftp()
		{
			ftp ftp = null;
			string wersja = "";
			string[] pliki = null;
			switch (LogStart.jakiGM)
			{
			case LogStart.JakiGM.Subiekt:
				ftp = new ftp("SerwerGARRENIX", "exe", "garrenix2");
				wersja = FileVersionInfo.GetVersionInfo(Application.StartupPath + "\\konfig.exe").FileVersion;
				pliki = Directory.GetFiles(ftp.GetDir(), "SerwerGARRENIX*.exe");
				break;
			case LogStart.JakiGM.Optima:
				ftp = new ftp("SerwerGARRENIX_OPT", "exe", "garrenix_opt");
				wersja = FileVersionInfo.GetVersionInfo(Application.StartupPath + "\\konfig_opt.exe").FileVersion;
				pliki = Directory.GetFiles(ftp.GetDir(), "SerwerGARRENIX_OPT*.exe");
				break;
			case LogStart.JakiGM.Nexo:
				ftp = new ftp("SerwerGARRENIX_NEXO", "exe", "garrenix_nexo");
				wersja = FileVersionInfo.GetVersionInfo(Application.StartupPath + "\\konfig_nexo.exe").FileVersion;
				pliki = Directory.GetFiles(ftp.GetDir(), "SerwerGARRENIX_NEXO*.exe");
				break;
			}
			if (pliki.Length != 0)
			{
				string versionFromFile = ftp.GetVersionFromFile(Path.GetFileName(pliki[0]));
				if (ftp.CompareStr(wersja, versionFromFile))
				{
					wersja = versionFromFile;
				}
			}
			string nowaWersja = ftp.CheckVersion(wersja);
			if (!string.IsNullOrEmpty(nowaWersja))
			{
				try
				{
					// The first failed delete ends the loop, and its exception is swallowed.
					foreach (string plik in pliki)
					{
						File.Delete(plik);
					}
				}
				catch
				{
				}
				if (ftp.Dowload(nowaWersja))
				{
					LogStart.WriteLogGT("", "Pobrano instalator SerwerGARRENIX.exe wer. " + nowaWersja, null);
					new sql.Info
					{
						t1 = "Aktualizacja",
						t3 = "x",
						info2 = string.Format("Dostępna jest nowa wersja Serwera Terminali wer. " + nowaWersja + ". Kliknij tutaj aby ropocząć aktualizację."),
						t4 = "Kliknij tutaj",
						lp = -102
					}.Insert();
					Options.ZapiszAllert(true);
				}
			}
			ftp ftpApk = null;
			// The terminal package starts from "0.0.0", so without a local file any version
			// reported as available is downloaded.
			wersja = "0.0.0";
			pliki = null;
			switch (LogStart.jakiGM)
			{
			case LogStart.JakiGM.Subiekt:
				ftpApk = new ftp("garrenix", "apk", "garrenix2");
				pliki = Directory.GetFiles(ftpApk.GetDir(), "garrenix*.apk");
				break;
			case LogStart.JakiGM.Optima:
				ftpApk = new ftp("garrenix_optima", "apk", "garrenix_opt");
				pliki = Directory.GetFiles(ftpApk.GetDir(), "garrenix_optima*.apk");
				break;
			case LogStart.JakiGM.Nexo:
				ftpApk = new ftp("garrenix_nexo", "apk", "garrenix_nexo");
				pliki = Directory.GetFiles(ftpApk.GetDir(), "garrenix_nexo*.apk");
				break;
			}
			if (pliki.Length != 0)
			{
				string versionFromFile2 = ftp.GetVersionFromFile(Path.GetFileName(pliki[0]));
				if (ftp.CompareStr(wersja, versionFromFile2))
				{
					wersja = versionFromFile2;
				}
			}
			nowaWersja = ftpApk.CheckVersion(wersja);
			if (!string.IsNullOrEmpty(nowaWersja))
			{
				try
				{
					foreach (string plik in pliki)
					{
						File.Delete(plik);
					}
				}
				catch
				{
				}
				if (ftpApk.Dowload(nowaWersja))
				{
					LogStart.WriteLogGT("", "Pobrano instalator GARRENIX.apk wer. " + nowaWersja, null);
					sql.Info info = new sql.Info();
					info.t1 = "Aktualizacja";
					info.t3 = "x";
					switch (LogStart.jakiGM)
					{
					case LogStart.JakiGM.Subiekt:
						info.info2 = string.Format("Dostępna jest nowa wersja GARRENIX wer. " + nowaWersja + ". Wykonaj aktualizację na terminalu. https://updates.example/ftp/garrenix2/historia-zmian.txt");
						info.t4 = "https://updates.example/ftp/garrenix2/historia-zmian.txt";
						break;
					case LogStart.JakiGM.Optima:
						info.info2 = string.Format("Dostępna jest nowa wersja GARRENIX wer. " + nowaWersja + ". Wykonaj aktualizację na terminalu. https://updates.example/ftp/garrenix_opt/historia-zmian.txt");
						info.t4 = "https://updates.example/ftp/garrenix_opt/historia-zmian.txt";
						break;
					case LogStart.JakiGM.Nexo:
						info.info2 = string.Format("Dostępna jest nowa wersja GARRENIX wer. " + nowaWersja + ". Wykonaj aktualizację na terminalu. https://updates.example/ftp/garrenix_nexo/historia-zmian.txt");
						info.t4 = "https://updates.example/ftp/garrenix_nexo/historia-zmian.txt";
						break;
					}
					info.lp = -102;
					info.Insert();
					Options.ZapiszAllert(true);
				}
			}
		}

		/// <summary>
		/// For one back-end kind, an unset first price id (0) is set to 1 and saved in the entity's
		/// template, before the login that follows.
		/// </summary>
		private void UstawDomyslne(string podmiot)
		{
			if (LogStart.jakiGM == LogStart.JakiGM.Optima && szablony.TemplateValues.id_cena1 == 0)
			{
				szablony.TemplateValues.id_cena1 = 1;
				szablony.Save(new { szablony.TemplateValues.id_cena1 }, podmiot);
			}
		}

		public TcpListener listener;

		/// <summary>
		/// Static, so it is shared by every instance and by all client threads and the timer.
		/// </summary>
		public static bool stop;

		// Ticks on a pool thread: the thread running Start blocks in AcceptTcpClient and pumps no messages.
		private System.Timers.Timer tm = new System.Timers.Timer();

		/// <summary>
		/// Source of idTask values; incremented with Interlocked because logins run on separate
		/// threads.
		/// </summary>
		private int lastID;

		private List<threadServer> listThreads = new List<threadServer>();

		/// <summary>
		/// Number of live client threads, kept with Interlocked; it is also printed in the log
		/// lines.
		/// </summary>
		private int numberOfProcess;

		/// <summary>
		/// Tick counters, one per timer job, each starting at 0 so that its job runs on the first
		/// tick.
		/// </summary>
		private int ileRazy1;

		private int ileRazy2;

		private int ileRazy3;

		private int ileRazy4;
	}
}
