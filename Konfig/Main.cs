/*
 * Runs a tray-only form that watches a Windows service named GARRENIX and opens the settings
 * windows from the tray menu. On load it opens the database, loads options, starts the log, makes
 * sure one settings-scheme row exists and runs the trial-day check. Each 3-second timer tick then
 * looks up the service, reloads options, shows the newest alert as a balloon, reruns the trial
 * check every 200 ticks and rebuilds the tray tooltip with IP addresses. Settings windows are kept
 * in fields and reopened through ShowForm. Closing only hides the window unless the close flag is
 * set, either by the exit item or by a tick that sees stopProgram.
 */
using Konfig.Opcje;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Windows.Forms;
using SyteTor;

using System.Data;
using Konfig.Properties;
using static SyteTor.LogStart;
using System.Drawing.Text;
using System.IO;

namespace Konfig
{
    public partial class Main : form
    {
        /// <summary>
        /// Static so other code can ask the program to stop; it is read only on the next timer
        /// tick, which then closes the form and exits the application.
        /// </summary>
        public static bool stopProgram;
        private ServiceController service;
        /// <summary>
        /// Chooses the branch in main_FormClosing: true means a real shutdown, false means the
        /// close button only hides the window.
        /// </summary>
        private bool close;
        /// <summary>
        /// One field per settings window, passed by ref to ShowForm so that an open window is
        /// reused instead of a second copy being created.
        /// </summary>
        private Terminale terminale;
        private Schematy schematy;
        private Dokumenty dokumenty;
        private Serwer serwer;
        private Towary towary;
        private KodyWazone kodyWazone;
        private Skanowanie skanowanie;
        private Drukarki drukarki;
        private Czytnik czytnik;
        private Wyswietlanie wyswietlanie;
        private Oprogramie oprogramie;
        private Info info;

        /// <summary>
        /// Counts timer ticks between trial-licence checks; see timer1_Tick for the reset at 200.
        /// </summary>
        private int ileRazy1 = 0;
        /// <summary>
        /// A pending alert shows the red-dot icon; the left-click handler clears it.
        /// </summary>
        public void SetIcon(bool allert)
        {
            if (allert)
            {
                notifyIcon1.Icon = Resources._16_server_reddot;
            }
            else
            {
                notifyIcon1.Icon = Resources._16_server;
            }
        }

        public Main()
        {
            InitializeComponent();
            SetColor(this);
            // Starts minimized because the tray icon is the working interface, and the designer
            // keeps the form out of the taskbar.
            WindowState = FormWindowState.Minimized;
        }

        private void main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A real shutdown disposes the tray icon so it does not stay in the notification area,
            // then closes the log; a failure while closing the log is ignored so the exit still
            // goes ahead.
            if (close)
            {
                notifyIcon1.Dispose();
                try
                {
                    LogStart.CloseLog();
                }
                catch { }
               
            }
            else
            {
                // Outside the Normal state (for example while minimized) the close is allowed but
                // the tray icon is hidden; in the Normal state the close is cancelled and the
                // window is only minimized and hidden.
                if (WindowState != FormWindowState.Normal)
                {
                    notifyIcon1.Visible = false;
                }
                else
                {
                    e.Cancel = true;
                    WindowState = FormWindowState.Minimized;
                    this.Hide();
                }
            }
        }

        /// <summary>
        /// P/Invoke wrapper for the user32 call used when the tray menu opens.
        /// </summary>
        public static class UnsafeNativeMethods
        {
                [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
            public static extern bool SetForegroundWindow(HandleRef hWnd);

        }

        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                notifyIcon1.ContextMenuStrip = cmMenu;
                // The menu's window is brought to the foreground first, so the menu closes when
                // the user clicks elsewhere (user32 exists on Windows only).
                if (Environment.OSVersion.Platform != PlatformID.Unix)
                UnsafeNativeMethods.SetForegroundWindow(new HandleRef(notifyIcon1.ContextMenuStrip,
               notifyIcon1.ContextMenuStrip.Handle));
               
                notifyIcon1.ContextMenuStrip.Show(Cursor.Position);
            }
            // A left click acknowledges the alert both on screen and in the stored options before
            // opening the info window.
            if(e.Button == MouseButtons.Left)
            {
                SetIcon(false);
                SyteTor.Options.ZapiszAllert(false);
                ShowForm(ref info);
            }
        }
        
        private void Main_Load(object sender, EventArgs e)
        {
            System.Threading.Thread.Sleep(1000);
            // The tick handler runs on the UI thread, so even though the timer is enabled here,
            // the first tick cannot run until this handler returns, which is after the database
            // and options are ready.
            timer1.Enabled = true;
            DB database = new();

            database.OpenDB();

            SyteTor.Options.Load();
            SyteTor.Options.SetDefault(Program.jakiGM);

            LogStart.StartLog("garrenix_gt_konfig.txt", false);
            
            SyteTor.sql.Schematy sql_schematy = new();
            try
            {
                // Rows[0] throws when the table is empty, and Fill throwing also lands in the
                // catch, so either case inserts a default scheme named "Domyślny".
                var pierwszy = sql_schematy.Fill().Rows[0];
            }
            catch
            {
                sql_schematy.nazwa = "Domyślny";
                sql_schematy.Insert();
            }

            LicencjaStartowa();
            Icon = Resources.server;

            // The HResult import runs only for Subiekt and uses the connection opened above.
            if (Program.jakiGM == JakiGM.Subiekt) SyteTor.subiekt.ImportHResult(DB.db);
        }

        private void Restart()
        {

            try
            {
                // A failed Stop is ignored. Stop does not wait for the service to stop, so the wait
                // does; if it is still stopping after it, Start throws.
                service.Stop();
                service.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
            }
            catch 
            {
                
            }
            
            try
            {
                service.Start();
            }
            catch 
            {
                // Any Start failure, including a service never found by GARRENIX(), ends here.
                MessageBox.Show("Aby wyłączyć usługę - GARRENIX uruchom program z prawami administratora");
                return;
            }
            MessageBox.Show("Usługa została zatrzymana i ponownie uruchomiona");
        }

        private void terminaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(ref terminale);
        }

        private void restartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Restart();
        }

        private void pokażLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
            // The log lies under Program Files (x86), except for Nexo, where it lies under the
            // common application-data folder.
            string appFolder = string.Format(@"{0}\Telnelix_Soft\GARRENIX\LOG\", Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86));
            if(Program.jakiGM == JakiGM.Nexo) appFolder = string.Format(@"{0}\Telnelix_Soft\GARRENIX\LOG\", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
            try
            {
                var proc = new Process();
                var info = new ProcessStartInfo(string.Format("{0}garrenix_log.txt", appFolder));
                // Shell execute opens the text file in its associated program; a missing file or a
                // missing association shows the exception message instead.
                info.UseShellExecute = true;
                proc.StartInfo = info;

                proc.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void zakończToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The flag must be set before Close, or main_FormClosing would cancel the close and
            // only hide the window.
            close = true;
            Close();
        }

        private void schematyUstawieńToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(ref schematy);
        }

        private void dokumentyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(ref dokumenty);
        }

        private void serwerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(ref serwer);
        }

        private void towaryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(ref towary);
        }

        private void kodyWażoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(ref kodyWazone);
        }

        private void skanowanieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(ref skanowanie);
        }

        private void wydrukEtykietToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(ref drukarki);
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            ShowForm(ref czytnik);
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("Instrukcja.pdf");
            }
            catch
            {
                // The message names the current directory because the bare file name is looked up
                // there.
                MessageBox.Show(string.Format("Nie mogę otworzyć pliku: {0}\\Instrukcja.pdf", Directory.GetCurrentDirectory()));
            }
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            ShowForm(ref oprogramie);
        }

        private void wyświetlanieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(ref wyswietlanie);
        }

        /// <summary>
        /// Reuses the window kept in the field while its handle still exists. Once the window has
        /// been closed and its handle destroyed, or if the field is null, a new instance is
        /// created. Calling Show on a visible window has no effect, so if Show throws, the catch
        /// tries to bring the kept window back to Normal.
        /// </summary>
        private void ShowForm<T>(ref T t) where T:new()
        {
            try
            {
                if (t == null || !(t as Form).IsHandleCreated) t = new();
                (t as Form).Show();
            }
            catch
            {
                (t as Form).WindowState = FormWindowState.Normal;
            }
        }
        

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer stays off while this work runs and is turned back on only at the end, so a
            // slow tick delays the next tick instead of overlapping it; the stop branch never
            // turns it back on.
            timer1.Enabled = false;
            if (stopProgram)
            {
                System.Threading.Thread.Sleep(1000);
                close = true;
                this.Close();
                Application.Exit();
            }
            else
            {
                GARRENIX();
                // Options are reloaded on every tick so that an alert flag stored elsewhere shows
                // up within one interval.
                SyteTor.Options.Load();
                SetIcon(SyteTor.Options.allert);

                if (SyteTor.Options.allert)
                {
                    SyteTor.sql.Info info = new();
                    DataRow row = info.GetLastInfo();
                    if (row != null)
                    {
                        try
                        {
                            // Only the newest info row is shown, as a 5-second balloon; the row's
                            // pid then goes to Update. Any failure in these steps is ignored.
                            notifyIcon1.BalloonTipText = row["t1"].ToString();
                            notifyIcon1.ShowBalloonTip(5000);
                            info.Update(Convert.ToInt32(row["pid"]));

                        }
                        catch
                        { 
                        }
                    }
                }

                // The check runs before the increment, so the first licence check after load
                // happens on tick 201 and then every 200 ticks (about 10 minutes at 3 s).
                if (ileRazy1 == 200)
                {
                    ileRazy1 = 0;
                    LicencjaStartowa();
                }
                ileRazy1++;
                IP();

                timer1.Enabled = true;
            }
        }

        private bool GARRENIX()
        {
            // Once a service has been cached, the result is true whatever its current status; only
            // the first successful search checks that it is running.
            if (service != null && service.ServiceName == "GARRENIX")
                return true;
            else
            {
                bool ret = false;
                try
                {
                    ServiceController[] services = ServiceController.GetServices();

                    foreach (ServiceController srv in services)
                    {
                        // The match is exact and case-sensitive. The controller is cached even
                        // when the service is stopped, so Restart can still start it. If the
                        // enumeration fails, the result is false and the field stays unset.
                        if ("GARRENIX" == srv.ServiceName)
                        {
                            service = srv;
                            if (srv.Status == ServiceControllerStatus.Running)
                                ret = true;
                            break;
                        }
                    }
                }
                catch { }
                return ret;
            }
        }

        private void LicencjaStartowa()
        {
            SyteTor.sql.Terminale ter = new();
            DataTable tN = ter.Fill();
            SyteTor.sql.Startery stN = new();
            if (tN != null)
            {
                // Grouping on the "nip" text gives one entry per distinct NIP, so each trial
                // record is updated once even when several terminals share a NIP.
                IEnumerable<string> lista_nipow = tN.Rows.Cast<DataRow>()
                        .GroupBy(p => p["nip"].ToString())
                        .Select(q => q.Key.ToString());

                foreach (var nip in lista_nipow)
                {
                    if (stN.Fill(nip))
                    {
                        // A record without either date has its remaining days set to 0.
                        if (stN.ostatnia_data == DateTime.MinValue || stN.data_instalacji == DateTime.MinValue)
                        {
                            stN.ilosc_dni = 0;
                            stN.InsertOrUpdate(nip);
                            WriteLogGT("", "reset num of days", null);

                        }
                        else
                        {
                            // The difference is counted in whole days between today and the last
                            // stored date. Example: 14 days left and a last date 3 days ago gives
                            // 11, and the last date moves to today. With 2 days left and 5 days
                            // passed, the result is clamped to 0 and the end-of-trial info row is
                            // added.
                            int różna_data = (int)(DateTime.Today - stN.ostatnia_data).TotalDays;

                            if (różna_data > 0)
                            {
                                stN.ilosc_dni = stN.ilosc_dni - różna_data;
                                if (stN.ilosc_dni < 0) stN.ilosc_dni = 0;
                                stN.ostatnia_data = DateTime.Today;
                                stN.InsertOrUpdate(nip);
                                SyteTor.Options.ZapiszAllert(true);

                                if (stN.ilosc_dni == 0)
                                {
                                    SyteTor.sql.Info info = new();
                                    info.t1 = "Okres testowania zakończony";
                                    info.t2 = "";
                                    info.t3 = "x";
                                    info.nip = nip;
                                    info.info2 = "Okres testowania zakończony. Prosimy zamówić licencję.";
                                    info.lp = -102;
                                    info.id_web = -1;
                                    info.Insert();
                                }
                            }
                            // A negative difference means the clock went back: the event is logged
                            // and only the date is reset, so no days are added back. A difference
                            // of zero changes nothing.
                            if (różna_data < 0)
                            {
                                WriteLogGT("", String.Format("clock back: {0} , {1}", DateTime.Today, stN.ostatnia_data), null);
                                stN.ostatnia_data = DateTime.Today;
                                stN.InsertOrUpdate(nip);
                            }
                        }
                    }
                }
            }

        }

        private void IP()
        {
            List<string> ips = system.GetIP();
            string nazwaGM = "";
            switch (Program.jakiGM)
            {
                case JakiGM.Subiekt:
                    nazwaGM = "Subiekt";
                    break;
                case JakiGM.Optima:
                    nazwaGM = "Optima";
                    break;
                case JakiGM.Nexo:
                    nazwaGM = "Nexo";
                    break;
            }
            // The tooltip is rebuilt from its prefix on every tick, so addresses do not pile up;
            // Navireo overrides the system name.
            notifyIcon1.Text = "Serwer GARRENIX-" + (Program.navireo ? "Navireo" : nazwaGM);
            foreach (var ip in ips)
            {
                string s = ip;
                if (s.Length > 64) s = s.Substring(0, 64);
                // An address is added only if the text stays under 64 characters. Example: "Serwer
                // GARRENIX-Subiekt" is 23 characters and a 12-character IP gives 23+1+12=36, so it
                // is added; any later address that does not fit is skipped, but a shorter one
                // after it can still be added.
                if (notifyIcon1.Text.Length + s.Length + 1 < 64)
                {
                    notifyIcon1.Text += "\n" + s;
                }
            }
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            // Unlike the windows opened through ShowForm, this dialog is created fresh on each
            // click and is modal.
            Uzytkownicy dialog = new();
            dialog.ShowDialog();
            
        }
    }

}
