using NetFwTypeLib;
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Port
{
    /// <summary>
    /// Setup helper with three modes chosen by the arguments: none opens the firewall port, "/d"
    /// deletes the server files, anything else replaces file args[1] with file args[0].
    /// </summary>
    static class Program
    {
        private const string CLSID_FIREWALL_MANAGER = "{304CE942-6E39-40D8-943A-B913C40C9CD4}";
        private const string PROGID_AUTHORIZED_APPLICATION = "HNetCfg.FwAuthorizedApplication";
        private const string PROGID_OPEN_PORT = "HNetCfg.FWOpenPort";
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                var fw = GetFirewallManager();
                bool enabled = fw.LocalPolicy.CurrentProfile.FirewallEnabled;
                // Only the current profile is checked, and nothing is added while its firewall is
                // off, so the port stays closed if the firewall is switched on later.
                if (enabled)
                {
                    // The rule admits TCP 8080 from any address and IP version for every process;
                    // the title only names the rule and does not restrict it to that executable.
                    GloballyOpenPort("srvGARRENIX.exe", 8080, NET_FW_SCOPE_.NET_FW_SCOPE_ALL, NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP, NET_FW_IP_VERSION_.NET_FW_IP_VERSION_ANY);
                }
            }
            else
            {
                if (args[0] == "/d")
                {
                    // Relative names resolve against the current working directory, so this mode
                    // only finds the files when started from the install folder.
                    Del("Newtonsoft.Json.dll");
                    Del("protobuf-net.dll");
                    Del("srvGARRENIX.exe");
                    Del("System.Data.SQLite.dll");
                    Del(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Telnelix_Soft\\GARRENIX\\konfig.db");
                }
                else
                    Ren(args[0], args[1]);
            }

        }
        /// <summary>
        /// The as cast yields null if the created object does not implement INetFwMgr.
        /// </summary>
        private static INetFwMgr GetFirewallManager()
        {
            Type objectType = Type.GetTypeFromCLSID(new Guid(CLSID_FIREWALL_MANAGER));
            return Activator.CreateInstance(objectType) as INetFwMgr;
        }

        /// <summary>
        /// Authorizes the program at applicationPath on every port; on failure the error is shown
        /// in a message box and false is returned.
        /// </summary>
        private static bool AuthorizeApplication(string title, string applicationPath, NET_FW_SCOPE_ scope, NET_FW_IP_VERSION_ ipVersion)
        {
            Type type = Type.GetTypeFromProgID(PROGID_AUTHORIZED_APPLICATION);
            var authorizedApplication = Activator.CreateInstance(type) as INetFwAuthorizedApplication;
            authorizedApplication.Name = title;
            authorizedApplication.ProcessImageFileName = applicationPath;
            authorizedApplication.Scope = scope;
            authorizedApplication.IpVersion = ipVersion;
            authorizedApplication.Enabled = true;
            var firewallManager = GetFirewallManager();

            try
            {
                firewallManager.LocalPolicy.CurrentProfile.AuthorizedApplications.Add(authorizedApplication);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Błąd autoryzacji aplikacji: " + ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// On failure the error is shown with the port number and false is returned.
        /// </summary>
        private static bool GloballyOpenPort(string title, int portNo, NET_FW_SCOPE_ scope, NET_FW_IP_PROTOCOL_ protocol, NET_FW_IP_VERSION_ ipVersion)
        {
            Type type = Type.GetTypeFromProgID(PROGID_OPEN_PORT);
            var openPort = Activator.CreateInstance(type) as INetFwOpenPort;
            openPort.Name = title;
            openPort.Port = portNo;
            openPort.Scope = scope;
            openPort.Protocol = protocol;
            openPort.IpVersion = ipVersion;
            var firewallManager = GetFirewallManager();

            try
            {
                firewallManager.LocalPolicy.CurrentProfile.GloballyOpenPorts.Add(openPort);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Błąd otwarcia portu: {0} - ({1})", portNo, ex.Message));
                return false;
            }

            return true;
        }


        /// <summary>
        /// Up to 20 tries, each preceded by a 1 s wait; target is overwritten only by a successful copy,
        /// and after the last failed try (roughly 20 s) the error is shown in a message box.
        /// </summary>
        static void Ren(string source, string target)
        {
            for (int i = 0; i < 20; i++)
            {
                Thread.Sleep(1000);
                try
                { 
                    File.Copy(source, target, true);
                    File.Delete(source);
                    return;
                }
                catch (Exception ex)
                {
                    if (i == 19)
                        MessageBox.Show(string.Format("Błąd zamiany pliku: {0} - ({1})", target, ex.Message));
                    continue;
                }
            }
        }
        /// <summary>
        /// Same retry pattern as Ren; a file that is already gone counts as deleted on the first
        /// try.
        /// </summary>
        static void Del(string path)
        {
            for (int i = 0; i < 20; i++)
            {
                Thread.Sleep(1000);
                try
                {
                    File.Delete(path);
                    return;
                }
                catch
                {
                    continue;
                }
            }
        }
    }
}
