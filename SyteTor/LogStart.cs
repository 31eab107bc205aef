/*
 * Keeps two static text logs: a server log written by WriteLog and a terminal log written by
 * WriteLogGT, both opened by Start, which must run first. Start sets jakiGM from a registry value,
 * and StartLog then uses jakiGM to choose the terminal log's folder. Every terminal-log write
 * first checks the file size through DeleteLog, which at 16 MiB closes, deletes and reopens the
 * file via StartLog. Both write methods swallow their exceptions, so logging does not throw into
 * callers, and CloseLog closes both writers.
 */
using ADODB;
using System;
using System.Data.OleDb;
using System.IO;
using Microsoft.Win32;
using System.Runtime.CompilerServices;

namespace SyteTor
{
    public class LogStart
    {
        static public bool nexoDev = false;
        static public bool nexoService = false;
        static public bool dev = false;
        static public bool navireo = false;
        static public JakiGM jakiGM = JakiGM.Subiekt;
        /// <summary>
        /// Server-log writer opened by Start; until then, or if opening failed, it is null and
        /// WriteLog's catch drops each line.
        /// </summary>
        static StreamWriter sw = null;
        /// <summary>
        /// Terminal-log writer, replaced by StartLog each time the file is reopened; WriteLogGT,
        /// DeleteLog and CloseLog all use this shared field.
        /// </summary>
        static StreamWriter swGT = null;

        public enum JakiGM
        {
            Subiekt,
            Nexo,
            Optima,
            Market
        }

        /// <summary>
        /// Stamps each line with the local time and trims the text; Flush after every line keeps
        /// the file current if the process stops.
        /// </summary>
        public static void WriteLog(string text)
        {
            try
            {   
                sw.WriteLine(DateTime.Now + ":  " + text.Trim());
                sw.Flush();
            }
            catch { }
        }

        public static void WriteLogGT(string text)
        {
            WriteLogGT("", text, "");
        }

        /// <summary>
        /// Builds one line per call, e.g. terminal "T1", text "abc" and exp "err" give
        /// "&lt;time&gt;:  Terminal: T1, abc, (err)"; when exp is null or empty after
        /// ObsluzHResult, the bracketed part is left out.
        /// </summary>
        public static void WriteLogGT(string terminal, string text, string exp)
        {   
            try
            {
                // The size check runs before every write, so when a rotation happens the new line
                // goes into the fresh file.
                DeleteLog();
                exp = subiekt.ObsluzHResult(exp);
                // Carriage returns and line feeds are removed so each entry stays on one line of
                // the file.
                if (exp != null) exp = exp.Replace("\r", "").Replace("\n", "");
                swGT.WriteLine(string.Format(DateTime.Now + ":  " + "Terminal: {0}, {1}{2}", terminal, text, string.IsNullOrEmpty(exp) ? "" : ", (" + exp + ")"));
                swGT.Flush();
            }
            catch { }
        }

        /// <summary>
        /// Rotates the terminal log once it reaches 16 MiB (16 × 1024 × 1024 = 16,777,216 bytes);
        /// the old contents are deleted, not kept.
        /// </summary>
        private static void DeleteLog()
        {
            //Usuwanie duzego logu
            if (swGT.BaseStream.Length >= (1024 * 1024 * 16))
            {
                // Up to five close attempts, 500 ms apart; after that the code goes on even if
                // none succeeded.
                for (int i = 0; i < 5; i++)
                {
                    try
                    {
                        swGT.Close();
                        break;
                    }
                    catch
                    {
                        System.Threading.Thread.Sleep(500);
                        continue;
                    }
                }
                System.Threading.Thread.Sleep(500);

                // Each pass deletes the file and, if that worked, opens a new one with StartLog; a
                // failed delete waits 500 ms, for at most five tries.
                for (int i = 0; i < 5; i++)
                {
                    if (LogStart.StartLog("garrenix_log.txt", true))
                    {
                        LogStart.StartLog("garrenix_log.txt", false);
                        break;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(500);
                    }
                }
            }
        }

        /// <summary>
        /// With remove false it creates the folder if needed and opens the file for appending into
        /// swGT; with remove true it deletes the file. Any exception returns false and leaves swGT
        /// as it was.
        /// </summary>
        public static bool StartLog(string file, bool remove)
        {
            string sciezka, folder;
            // JakiGM.Nexo puts the log under CommonApplicationData; every other value puts it
            // under the ProgramFilesX86 folder.
            if (jakiGM == JakiGM.Nexo)
            {
                folder = string.Format("{0}\\Telnelix_Soft\\GARRENIX\\LOG", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
                sciezka = string.Format("{0}\\{1}", folder, file);
            }
            else
            {
                folder = string.Format("{0}\\Telnelix_Soft\\GARRENIX\\LOG", Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86));
                sciezka = string.Format("{0}\\Telnelix_Soft\\GARRENIX\\LOG\\{1}", Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), file);
            }

            try
            {
                if (!remove)
                {
                    if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
                    swGT = new StreamWriter(sciezka, true);
                    return true;
                }
                else
                {
                    File.Delete(sciezka);
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        public static void CloseLog()
        {
            if (swGT != null) swGT.Close();
            if (sw != null) sw.Close();
        }              

        /// <summary>
        /// Must run before any logging and before jakiGM is relied on: it sets jakiGM first, then
        /// opens both log files.
        /// </summary>
        public static void Start()
        {
            //Nexo / Optima / Market
            string gm = "";
            RegistryKey rk;

            try
            {
                rk = Registry.CurrentUser.OpenSubKey(@"Software\valnoLia\GARRENIX");
                gm = (string)rk.GetValue("mag");
                // An empty value is treated like a missing key; a missing key gives a null rk
                // whose use throws, so both cases fall through to the machine-wide key.
                if (string.IsNullOrEmpty(gm)) throw new Exception();
            }
            catch
            {
                try
                {
                    rk = Registry.LocalMachine.OpenSubKey(@"Software\valnoLia\GARRENIX");
                    gm = (string)rk.GetValue("mag");
                }
                catch { }
            }
            // Only "nexo" and "optima" change jakiGM; any other value, or none, leaves the current
            // value, Subiekt by default.
            if (gm == "nexo") LogStart.jakiGM = JakiGM.Nexo;
            if (gm == "optima") LogStart.jakiGM = JakiGM.Optima;

            string folderLogu = "";
            // For systems other than Nexo, folderLogu stays empty, so garrenix_serwer.txt is opened
            // relative to the working directory.
            if (jakiGM == JakiGM.Nexo) folderLogu = string.Format(@"{0}\elzab_soft\garrenix\LOG\", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));   

            try
            {
                // Opening with append false empties the server log on each Start.
                sw = new StreamWriter(folderLogu + "garrenix_serwer.txt", false);
            }
            catch {}

            StartLog("garrenix_log.txt", false);
        }
    }
}
