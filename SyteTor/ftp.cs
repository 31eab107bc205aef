/*
 * Looks up a newer installer in a web directory listing and downloads it into a shared application
 * data folder. CheckVersion reads the listing through GetFilesHttp and picks the first name
 * starting with file. It extracts that name's version with GetVersionFromFile and returns it only
 * when it is strictly newer than the running version. Dowload then fetches that version to a
 * temporary .$$$ file and renames it to file_v<ver>.<ext>. Versions are dotted triples, compared
 * after each part is zero padded to five digits.
 */
using InsERT.Moria.API;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SyteTor
{
    public class ftp
    {
        /// <summary>
        /// Installer base name, used both as the prefix when matching listing entries and in the
        /// local file names.
        /// </summary>
        string file;
        /// <summary>
        /// Subdirectory appended to httpUrl for both the listing and the downloads.
        /// </summary>
        string dirFtp;
        private const string httpUrl = "http://valnolia.com.pl/ftp/";
        /// <summary>
        /// Installer extension without the dot.
        /// </summary>
        string ext;

        public ftp(string file, string ext, string dirFtp)
        {
            this.file = file;
            this.dirFtp = dirFtp;
            this.ext = ext;
        }

        /// <summary>
        /// Zwraca pełną ścieżkę do pliku instalacyjnego
        /// </summary>
        public string GetPathToFile(string ver)
        {
            // For example, file "setup", ver "1.2.3" and ext "exe" give
            // ...\download\setup_v1.2.3.exe.
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Telnelix_Soft\GARRENIX\download\" + file + "_v" + ver + "." + ext;
        }

        /// <summary>
        /// Zwraca ścieżkę do katalogu z paczką instalacyjną
        /// </summary>
        public string GetDir()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Telnelix_Soft\GARRENIX\download";
        }

        public string CheckVersion(string verProgram)
        {
            try
            {
                var ftpFiles = GetFilesFtp();
                string fileInstall = "";
                for (int i = 0; i < ftpFiles.Length; i++)
                {
                    // Listing entries have the form dirFtp/name, so split[1] is the bare file
                    // name.
                    string[] split = ftpFiles[i].Split('/');
                    if (split[1].StartsWith(file))
                    {
                        fileInstall = split[1];
                        break;
                    }
                }
                // No installer with this prefix in the listing means there is no update.
                if (fileInstall == "")
                {
                    return null;
                }
                if (Porownanie(verProgram, fileInstall))
                {
                    return GetVersionFromFile(fileInstall);
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                // Any parse failure, such as a name with too few version parts, also counts as no
                // update.
                return null;
            }
        }

        public bool Dowload(string ver)
        {
            string url = $@"{httpUrl}{dirFtp}/{GetInstallFileName(ver)}";
            // The download lands under a temporary name, so the final installer name only appears
            // after the move succeeds.
            string temp = GetDir() + @"\" + file + ".$$$";
            try
            {
                System.Threading.Thread.Sleep(100);
                try
                {
                    using (WebClient wc = new WebClient())
                    {
                        wc.DownloadFile(url, temp);
                    }
                }
                catch
                {
                    // Without the temp file the move below fails, so a leftover is not installed.
                    System.IO.File.Delete(temp);
                }
                System.Threading.Thread.Sleep(300);
                // Move throws if the target already exists or temp is missing; the outer catch
                // then logs the URL and returns false.
                System.IO.File.Move(temp, GetPathToFile(ver));
                return true;
            }
            catch
            {
                LogStart.WriteLogGT("Błąd pobierania pliku: " + url);
                return false;
            }
        }

        private string GetInstallFileName(string ver)
        {
            return file + "_v" + ver + "." + ext;
        }

        public bool CompareStr(string p1, string p2)
        {
            string[] czesci1 = p1.Split('.');
            string[] czesci2 = p2.Split('.');
            // Padding makes string order match numeric order: 1.10.0 becomes 00001.00010.00000 and
            // sorts after 1.9.0 (00001.00009.00000). Each version must have at least three parts,
            // otherwise the indexing throws.
            string wersja1 = czesci1[0].PadLeft(5, '0') + "." + czesci1[1].PadLeft(5, '0') + "." + czesci1[2].PadLeft(5, '0');
            string wersja2 = czesci2[0].PadLeft(5, '0') + "." + czesci2[1].PadLeft(5, '0') + "." + czesci2[2].PadLeft(5, '0');
            var wart = new string[]
            {
                wersja1,wersja2
            };
            // After sorting, the second element is the larger, so this returns true when p1 <= p2,
            // equal versions included.
            if (wart.OrderBy(p => p).ElementAt(1) == wersja2)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private bool Porownanie(string verProgram, string fileInstall)
        {
            string verFTP = GetVersionFromFile(fileInstall);
            // The result is true only when the listing version is strictly newer. Equal versions
            // return false, and CompareStr(verFTP, verProgram) is true whenever verFTP <=
            // verProgram.
            if (verFTP == verProgram) return false;
            if (CompareStr(verFTP, verProgram))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public string GetVersionFromFile(string file)
        {
            // The name is split on every '_', 'v' and '.', so the position of the version parts
            // depends on the base name. For example, "abc_v1.2.3.exe" gives [abc, "", 1, 2, 3,
            // exe], which is parts 2 to 4. Any other product type returns an empty string.
            string[] split = file.Split(new char[] { '_', 'v', '.' });
            switch (LogStart.jakiGM)
            {
                case LogStart.JakiGM.Subiekt: return split[2] + "." + split[3] + "." + split[4];
                case LogStart.JakiGM.Optima: return split[3] + "." + split[4] + "." + split[5];
                case LogStart.JakiGM.Nexo: return split[3] + "." + split[4] + "." + split[5];
                default:
                    return "";
            }
        }

        private String[] GetFilesFtp()
        {
            // Delegates to the HTTP directory listing.
            return GetFilesHttp();
        }

        private String[] GetFilesHttp()
        {
            var files = new System.Collections.Generic.List<string>();
            try
            {
                string url = $@"{httpUrl}{dirFtp}/";
                // request to server
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                // response from server
                using (HttpWebResponse response = (HttpWebResponse)req.GetResponse())
                {
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream()))
                    {
                        string result = sr.ReadToEnd();
                        // Captures quoted names ending in .exe or .apk from the listing HTML; for
                        // example, "x_v1.2.3.exe" in quotes yields x_v1.2.3.exe.
                        Regex regex = new Regex("\\\"([^\"]*\\.(exe|apk))\\\"");
                        var matches = regex.Matches(result);
                        if (matches.Count > 0)
                        {
                            foreach (Match match in matches)
                            {
                                if (match.Success)
                                {
                                    files.Add($@"{dirFtp}/{match.Groups[1].Value}");
                                }
                            }
                        }
                    }
                }
            }
            catch
            {

            }
            return files.ToArray();
        }
    }
}
