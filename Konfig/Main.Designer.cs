namespace Konfig
{
    partial class Main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.cmMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pokażLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.terminaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.skanowanieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.towaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dokumentyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kodyWażoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.wyświetlanieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wydrukEtykietToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schematyUstawieńToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.serwerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.zakończToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "GARRENIX";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            // 
            // cmMenu
            // 
            this.cmMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pokażLogToolStripMenuItem,
            this.terminaleToolStripMenuItem,
            this.toolStripMenuItem1,
            this.restartToolStripMenuItem,
            this.toolStripSeparator2,
            this.toolStripMenuItem4,
            this.toolStripMenuItem3,
            this.toolStripSeparator4,
            this.zakończToolStripMenuItem});
            this.cmMenu.Name = "contextMenuStrip1";
            this.cmMenu.Size = new System.Drawing.Size(153, 192);
            // 
            // pokażLogToolStripMenuItem
            // 
            this.pokażLogToolStripMenuItem.Name = "pokażLogToolStripMenuItem";
            this.pokażLogToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.pokażLogToolStripMenuItem.Text = "Pokaż log";
            this.pokażLogToolStripMenuItem.Click += new System.EventHandler(this.pokażLogToolStripMenuItem_Click);
            // 
            // terminaleToolStripMenuItem
            // 
            this.terminaleToolStripMenuItem.Name = "terminaleToolStripMenuItem";
            this.terminaleToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.terminaleToolStripMenuItem.Text = "Terminale";
            this.terminaleToolStripMenuItem.Click += new System.EventHandler(this.terminaleToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.skanowanieToolStripMenuItem,
            this.towaryToolStripMenuItem,
            this.dokumentyToolStripMenuItem,
            this.kodyWażoneToolStripMenuItem,
            this.toolStripMenuItem2,
            this.wyświetlanieToolStripMenuItem,
            this.wydrukEtykietToolStripMenuItem,
            this.schematyUstawieńToolStripMenuItem,
            this.toolStripMenuItem5,
            this.toolStripSeparator3,
            this.serwerToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem1.Text = "Ustawienia";
            // 
            // skanowanieToolStripMenuItem
            // 
            this.skanowanieToolStripMenuItem.Name = "skanowanieToolStripMenuItem";
            this.skanowanieToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.skanowanieToolStripMenuItem.Text = "Skanowanie";
            this.skanowanieToolStripMenuItem.Click += new System.EventHandler(this.skanowanieToolStripMenuItem_Click);
            // 
            // towaryToolStripMenuItem
            // 
            this.towaryToolStripMenuItem.Name = "towaryToolStripMenuItem";
            this.towaryToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.towaryToolStripMenuItem.Text = "Towary";
            this.towaryToolStripMenuItem.Click += new System.EventHandler(this.towaryToolStripMenuItem_Click);
            // 
            // dokumentyToolStripMenuItem
            // 
            this.dokumentyToolStripMenuItem.Name = "dokumentyToolStripMenuItem";
            this.dokumentyToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.dokumentyToolStripMenuItem.Text = "Dokumenty";
            this.dokumentyToolStripMenuItem.Click += new System.EventHandler(this.dokumentyToolStripMenuItem_Click);
            // 
            // kodyWażoneToolStripMenuItem
            // 
            this.kodyWażoneToolStripMenuItem.Name = "kodyWażoneToolStripMenuItem";
            this.kodyWażoneToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.kodyWażoneToolStripMenuItem.Text = "Kody ważone";
            this.kodyWażoneToolStripMenuItem.Click += new System.EventHandler(this.kodyWażoneToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(176, 22);
            this.toolStripMenuItem2.Text = "Czytnik";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // wyświetlanieToolStripMenuItem
            // 
            this.wyświetlanieToolStripMenuItem.Name = "wyświetlanieToolStripMenuItem";
            this.wyświetlanieToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.wyświetlanieToolStripMenuItem.Text = "Wyświetlanie";
            this.wyświetlanieToolStripMenuItem.Click += new System.EventHandler(this.wyświetlanieToolStripMenuItem_Click);
            // 
            // wydrukEtykietToolStripMenuItem
            // 
            this.wydrukEtykietToolStripMenuItem.Name = "wydrukEtykietToolStripMenuItem";
            this.wydrukEtykietToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.wydrukEtykietToolStripMenuItem.Text = "Wydruk etykiet";
            this.wydrukEtykietToolStripMenuItem.Click += new System.EventHandler(this.wydrukEtykietToolStripMenuItem_Click);
            // 
            // schematyUstawieńToolStripMenuItem
            // 
            this.schematyUstawieńToolStripMenuItem.Name = "schematyUstawieńToolStripMenuItem";
            this.schematyUstawieńToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.schematyUstawieńToolStripMenuItem.Text = "Schematy ustawień";
            this.schematyUstawieńToolStripMenuItem.Click += new System.EventHandler(this.schematyUstawieńToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(173, 6);
            // 
            // serwerToolStripMenuItem
            // 
            this.serwerToolStripMenuItem.Name = "serwerToolStripMenuItem";
            this.serwerToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.serwerToolStripMenuItem.Text = "Ustawienia sieci";
            this.serwerToolStripMenuItem.Click += new System.EventHandler(this.serwerToolStripMenuItem_Click);
            // 
            // restartToolStripMenuItem
            // 
            this.restartToolStripMenuItem.Name = "restartToolStripMenuItem";
            this.restartToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.restartToolStripMenuItem.Text = "Restart";
            this.restartToolStripMenuItem.Click += new System.EventHandler(this.restartToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem4.Text = "Pomoc";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem3.Text = "O programie";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(149, 6);
            // 
            // zakończToolStripMenuItem
            // 
            this.zakończToolStripMenuItem.Name = "zakończToolStripMenuItem";
            this.zakończToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.zakończToolStripMenuItem.Text = "Zakończ";
            this.zakończToolStripMenuItem.Click += new System.EventHandler(this.zakończToolStripMenuItem_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 3000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(176, 22);
            this.toolStripMenuItem5.Text = "Uprawnienia";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(143, 177);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Main";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Serwer GARRENIX";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.main_FormClosing);
            this.Load += new System.EventHandler(this.Main_Load);
            this.cmMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip cmMenu;
        private System.Windows.Forms.ToolStripMenuItem restartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pokażLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem terminaleToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem zakończToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem skanowanieToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem towaryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kodyWażoneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wyświetlanieToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wydrukEtykietToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem schematyUstawieńToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dokumentyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem serwerToolStripMenuItem;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
    }
}
