using System.Windows.Forms;

namespace Konfig
{
    /// <summary>
    /// The wait box shown while Serwer looks for SQL servers; the caller closes it.
    /// </summary>
    public class MojMessageBox : form
    {
        public MojMessageBox()
        {
            Label lbTekst = new Label();
            lbTekst.Dock = DockStyle.Fill;
            lbTekst.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lbTekst.Text = "Wczytywanie adresów serwerów sql, proszę czekać";
            Controls.Add(lbTekst);
            ClientSize = new System.Drawing.Size(320, 80);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "GARRENIX";
            SetColor(this);
        }
    }
}
