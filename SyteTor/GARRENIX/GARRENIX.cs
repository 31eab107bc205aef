/*
 * Hosts the SyteTor worker either as a Windows service named GARRENIX or from the console. Main
 * records the -nexo and -navireo switches in LogStart before anything else runs. In console or
 * Unix mode, TestStartupAndStop starts the worker, waits for Enter and then stops it; otherwise
 * the service control manager drives OnStart and OnStop. OnStart creates the start instance that
 * OnStop later stops.
 */
using SyteTor;
using System;
using System.ComponentModel;
using System.Linq;
using System.ServiceProcess;

namespace GARRENIX
{
    public class GARRENIX : ServiceBase
    {
        SyteTor.start start;
        private IContainer components = null;

        public GARRENIX()
        {
            InitializeComponent();
        }

        static void Main(string[] args)
        {
            LogStart.nexoService = args.Contains("-nexo");
            LogStart.navireo = args.Contains("-navireo");
            // Mono podaje UserInteractive = false i nie ma menedżera usług Windows.
            if (Environment.UserInteractive || Environment.OSVersion.Platform == PlatformID.Unix)
                new GARRENIX().TestStartupAndStop(args);
            else
                ServiceBase.Run(new GARRENIX());
        }

        protected override void OnStart(string[] args)
        {
            start = new SyteTor.start();
            // Running start.Start on its own thread lets OnStart return promptly, because the
            // service control manager waits for OnStart to finish.
            var t = new System.Threading.Thread(start.Start);
            t.Start();
        }

        protected override void OnStop()
        {
            start.Stop();
        }

        internal void TestStartupAndStop(string[] args)
        {
            OnStart(args);
            // Blocks until Enter is pressed, so the console run lasts until the user ends it.
            Console.ReadLine();
            OnStop();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ServiceName = "GARRENIX";
        }
    }
}
