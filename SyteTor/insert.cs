/*
 * Gives the rest of the program one surface over two InsERT COM entry points: a Navireo object it
 * creates itself and a Subiekt object handed in through InitSubiekt. Every property and most
 * methods pick between them by the static LogStart.navireo flag. In Navireo mode, Login must
 * succeed before the properties are read, since they go through subNV; otherwise InitSubiekt must
 * come first. Login looks up the operator id with a direct SQL query and then opens the Navireo
 * session, and Logout ends whichever session is active.
 */
using InsERT;
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Data.SqlClient;

namespace SyteTor
{
	public class insert
	{
		/// <summary>
		/// Set only by Login and cleared by Logout or a failed Login; null until then.
		/// </summary>
		Navireo subNV;
		public Subiekt subGT;

		/// <summary>
		/// ADO connection of the active object's Baza, reached through the _Baza interface in both
		/// modes.
		/// </summary>
		public ADODB.Connection Polaczenie
		{
			get{
				if (LogStart.navireo)
					return ((_Baza)subNV.Baza).Polaczenie;
				else return ((_Baza)subGT.Baza).Polaczenie;
			}
		}

		public object MagazynId
		{
			set
			{ 
				if (LogStart.navireo)
					((_Navireo)subNV).MagazynId = value;
				else subGT.MagazynId = value;
			}
			get
			{
				if (LogStart.navireo)
					return ((_Navireo)subNV).MagazynId;
				else return subGT.MagazynId;
			}
		}

		public TowaryManager TowaryManager
		{
			get
			{
				if (LogStart.navireo)
					return ((_Navireo)subNV).TowaryManager;
				else return subGT.TowaryManager;
			}
		}

		/// <summary>
		/// Releases the COM object only in Navireo mode; in Subiekt mode the call does nothing.
		/// </summary>
		public void Zwolnij(object o)
		{
			if (LogStart.navireo && o != null)
			{
				Marshal.ReleaseComObject(o);
				o = null;
			}

		}

		/// <summary>
		/// Returns an empty Err on success, code 13 when no SQL server is configured, and code 1
		/// with the exception message when any later step fails; it throws when not in Navireo
		/// mode.
		/// </summary>
		public threadServer.Err Login(orders.Login login)
		{
			if (LogStart.navireo == false)
				throw new Exception();

			// The settings flag picks Windows authentication when true and mixed authentication
			// otherwise; the same value is passed twice to Zaloguj.
			AutentykacjaEnum autentykacja = Options.Settings.autentykacja ? AutentykacjaEnum.gtaAutentykacjaWindows : AutentykacjaEnum.gtaAutentykacjaMieszana;
			string serverSQL = Options.Settings.serwerSQL;
			string userSQL = Options.Settings.userSQL;

			if (string.IsNullOrEmpty(serverSQL))
				return new threadServer.Err("Nie wpisany serwer SQL w ustawieniach sieci", 13);

			if (string.IsNullOrEmpty(userSQL))
				userSQL = "sa";
			
			try
			{
				// A session from an earlier login is ended before a new one is made.
				if (subNV != null)
					Logout();
				SqlConnectionStringBuilder connectionString = new SqlConnectionStringBuilder();
				connectionString.DataSource = serverSQL;
				if (autentykacja == AutentykacjaEnum.gtaAutentykacjaWindows)
					connectionString.IntegratedSecurity = true;
				else
				{
					connectionString.UserID = userSQL;
					// A null stored password is sent as an empty string on this connection.
					connectionString.Password = Options.Settings.hasloSQL == null ? "" : Options.Settings.hasloSQL;
				}
				// The database named by login.podmiot is both the catalog queried here and the one
				// passed to Zaloguj.
				connectionString.InitialCatalog = login.podmiot;

				int? idOperatora = null;
				using (SqlConnection conn = new SqlConnection(connectionString.ConnectionString))
				{
					conn.Open();

					StringBuilder sql = new StringBuilder();
					// Finds the user id whose address record has the login's full name and address
					// type 15. If no row matches, idOperatora stays null and Zaloguj gets null;
					// with several matches only the first row read is used.
					sql.Append("SELECT uz_Id FROM pd_Uzytkownik LEFT JOIN adr__Ewid ");
					sql.Append("ON uz_Id = adr_IdObiektu WHERE adr_NazwaPelna = @adr_NazwaPelna AND adr_TypAdresu = @adr_TypAdresu;");

					using (SqlCommand cmd = new SqlCommand(sql.ToString(), conn))
					{
						cmd.Parameters.AddWithValue("@adr_NazwaPelna", login.uzytkownik);
						cmd.Parameters.AddWithValue("@adr_TypAdresu", 15);

						using (SqlDataReader reader = cmd.ExecuteReader())
						{
							if (reader.Read())
							{
								idOperatora = Convert.ToInt32(reader["uz_Id"]);
							}
						}
					}
					conn.Close();
				}


				subNV = new Navireo();
				subNV.Zaloguj(serverSQL,
										  autentykacja,
										  userSQL,
										  Options.Settings.hasloSQL,
										  login.podmiot,
										  null,
										  null,
										  autentykacja,
										  idOperatora,
										  login.uzytkownikHaslo);

				string version = subNV.Wersja;
			}
			catch (Exception ex)
			{
				// The instance of a failed login is released, so no logged-out session is kept.
				Zwolnij(subNV);
				subNV = null;
				return new threadServer.Err(ex.Message, 1);
			}

			return new threadServer.Err();
		}

		/// <summary>
		/// In Navireo mode, spins until the instance no longer reports itself busy, then ends the
		/// session and releases the COM object. In Subiekt mode, errors from ending the session are
		/// ignored and the subGT reference is kept.
		/// </summary>
		public void Logout()
		{
			if (LogStart.navireo)
			{
				while (subNV.Zajeta) { }
				subNV.Zakoncz();
				Marshal.ReleaseComObject(subNV);
				subNV = null;
			}
			else
			{
				try
				{
					subGT.Zakoncz();
				}
				catch { }
			}
		}

		public DanePodmiotu DanePodmiotu
		{
			get
			{
				if (LogStart.navireo)
					return ((_Navireo)subNV).DanePodmiotu;
				else return subGT.DanePodmiotu;
			}
		}

		/// <summary>
		/// True once Login or InitSubiekt has handed over the ERP's object.
		/// </summary>
		public bool Otwarta => (LogStart.navireo ? (object)subNV : subGT) != null;

		public void InitSubiekt(Subiekt subGT)
		{
			this.subGT = subGT;
		}

		public InwentaryzacjaManager InwentaryzacjaManager
		{
			get
			{
				if (LogStart.navireo)
					return ((_Navireo)subNV).InwentaryzacjaManager;
				else return subGT.InwentaryzacjaManager;
			}
		}

		public SuDokumentyManager SuDokumentyManager
		{
			get
			{
				if (LogStart.navireo)
					return ((_Navireo)subNV).SuDokumentyManager;
				else return subGT.SuDokumentyManager;
			}
		}

		/// <summary>
		/// Each listed document type has its own Dodaj method on the Navireo manager, and any other
		/// value goes to the user-defined document path; Subiekt takes the type directly.
		/// </summary>
		public object DokDodaj(SubiektDokumentEnum typ)
		{
			if (LogStart.navireo)
				switch (typ)
				{
					case SubiektDokumentEnum.gtaSubiektDokumentPA: return subNV.SuDokumentyManager.DodajPA();
					case SubiektDokumentEnum.gtaSubiektDokumentPW: return subNV.SuDokumentyManager.DodajPW();
					case SubiektDokumentEnum.gtaSubiektDokumentPZ: return subNV.SuDokumentyManager.DodajPZ();
					case SubiektDokumentEnum.gtaSubiektDokumentPZv: return subNV.SuDokumentyManager.DodajPZv();
					case SubiektDokumentEnum.gtaSubiektDokumentRW: return subNV.SuDokumentyManager.DodajRW();
					case SubiektDokumentEnum.gtaSubiektDokumentWZ: return subNV.SuDokumentyManager.DodajWZ();
					case SubiektDokumentEnum.gtaSubiektDokumentWZv: return subNV.SuDokumentyManager.DodajWZv();
					case SubiektDokumentEnum.gtaSubiektDokumentZD: return subNV.SuDokumentyManager.DodajZD();
					case SubiektDokumentEnum.gtaSubiektDokumentZK: return subNV.SuDokumentyManager.DodajZK();
					case SubiektDokumentEnum.gtaSubiektDokumentFS: return subNV.SuDokumentyManager.DodajFS();
					case SubiektDokumentEnum.gtaSubiektDokumentFZ: return subNV.SuDokumentyManager.DodajFZ();
					case SubiektDokumentEnum.gtaSubiektDokumentRR: return subNV.SuDokumentyManager.DodajRR();
					case SubiektDokumentEnum.gtaSubiektDokumentZW: return subNV.SuDokumentyManager.DodajZW();
					case SubiektDokumentEnum.gtaSubiektDokumentRZ: return subNV.SuDokumentyManager.DodajRZ();
					case SubiektDokumentEnum.gtaSubiektDokumentRS: return subNV.SuDokumentyManager.DodajRS();
					case SubiektDokumentEnum.gtaSubiektDokumentMM: return subNV.SuDokumentyManager.DodajMM();
					default:
						return subNV.SuDokumentyManager.DodajDokumentDefiniowalny(typ);
				}
			else return subGT.Dokumenty.Dodaj(typ);
		}

		public object Kontrahenci
		{
			get
			{
				if (LogStart.navireo)
					return ((_Navireo)subNV).KontrahenciManager;
				else return subGT.KontrahenciManager;
			}
		}

		/// <summary>
		/// Always uses the Subiekt object, whatever the mode.
		/// </summary>
		public void UstawFlage(int idGrupy, int idDokumentu, string flaga, string komentarz)
		{
			subGT.UstawFlageWlasna(idGrupy, idDokumentu, flaga, komentarz);
		}
	}
}
