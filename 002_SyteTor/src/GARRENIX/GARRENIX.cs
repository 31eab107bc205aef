using SyteTor;
using System;
using System.ComponentModel;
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

        protected override void OnStart(string[] args)
        {
            start = new SyteTor.start();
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
            ServiceName = "Service1";
        }
    }
}
