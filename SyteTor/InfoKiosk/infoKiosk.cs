/*
 * Starts the kiosk service and defines the backend base class. Start imports kiosk files, stores
 * the backend matching LogStart.jakiGM in the static Backend, then passes a TcpListener on the
 * configured port to Transmisja.
 */
using InsERT.Mox.ObjectModel;
using System;
using System.Net.Sockets;
using SyteTor.InfoKiosk;
using static SyteTor.orders;
using System.Collections.Generic;

namespace SyteTor.InfoKiosk
{
    public class infoKiosk : KioskBackend
    {
        public TcpListener listener;
        public mssql Database;

        /// <summary>
        /// Static, so Kiosk and every other instance reach the backend chosen in Start. It stays
        /// null before Start runs, or when jakiGM matches neither case.
        /// </summary>
        public static KioskBackend Backend;

        public infoKiosk()
        {
            Database = new mssql();
            Database.SetServerPath();
        }

        public void Start()
        {
            new Kiosk().InitKiosk();
            switch (LogStart.jakiGM)
            {
                case LogStart.JakiGM.Subiekt: Backend = new SubiektBackend(); break;
                case LogStart.JakiGM.Optima: Backend = new optima(); break;
            }
            listener = new TcpListener(Options.Settings.infokioskPort);
            new Transmisja().Start(listener);
        }
    }

    public class KioskBackend : GM
    {
        public virtual string[] DajTowarySQL(string wzorzec, towary.PoCzymSzukac poCzym) { return null; }
        public virtual string DajNIP(string podmiot) { return null; }
        public virtual string DajPoleDoOrderBy() { return null; }
        public virtual void ZapiszCenyDoDB(string podmiot) { }
        /// <summary>
        /// Convert.ChangeType succeeds only when T is exactly List&lt;Podmiot&gt;, because a list
        /// is not IConvertible and is returned unchanged only for its own type.
        /// </summary>
        public virtual T CzytajPodmioty<T>()
        {
            List<Podmiot> podmioty = WyslijPodmioty<List<Podmiot>>();
            return (T)Convert.ChangeType(podmioty, typeof(T));
        }
    }
}
