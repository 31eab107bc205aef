using Microsoft.Win32;
using SyteTor;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Konfig
{
    static class Program
    {
        /// <summary>
        /// The gateway and the Navireo mode of srvGARRENIX; the SyteTor classes read them from LogStart.
        /// </summary>
        public static LogStart.JakiGM jakiGM { get { return LogStart.jakiGM; } set { LogStart.jakiGM = value; } }
        public static bool navireo { get { return LogStart.navireo; } set { LogStart.navireo = value; } }

        [STAThread]
        static void Main(string[] args)
        {
            navireo = args.Contains("-navireo");
            // As LogStart.Start: the current user's "mag" first, then the local machine's.
            string gm = null;
            foreach (RegistryKey root in new[] { Registry.CurrentUser, Registry.LocalMachine })
            {
                try
                {
                    gm = (string)root.OpenSubKey(@"Software\valnoLia\GARRENIX").GetValue("mag");
                }
                catch { }
                if (!string.IsNullOrEmpty(gm)) break;
            }
            if (gm == "nexo") jakiGM = LogStart.JakiGM.Nexo;
            if (gm == "optima") jakiGM = LogStart.JakiGM.Optima;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main());
        }
    }
}
