using System.Drawing;
using System.Windows.Forms;

namespace Konfig
{
    /// <summary>
    /// The colours of every Konfig window: grids take fore for headers and text, foreOff when disabled.
    /// </summary>
    public static class kolory
    {
        public static Color back = Color.FromArgb(64, 64, 64);
        public static Color fore = Color.FromArgb(0, 192, 192);
        public static Color foreOff = Color.Gray;
    }

    /// <summary>
    /// Base of Konfig's windows.
    /// </summary>
    public class form : Form
    {
        /// <summary>
        /// Gives c and all its child controls the colours of kolory.
        /// </summary>
        public void SetColor(Control c)
        {
            c.BackColor = kolory.back;
            c.ForeColor = kolory.fore;
            foreach (Control k in c.Controls)
                SetColor(k);
        }

        /// <summary>
        /// The fixed, centred window with the server icon that each settings form is.
        /// </summary>
        protected void Okno(string tekst, int szerokosc, int wysokosc)
        {
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(szerokosc, wysokosc);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Icon = Konfig.Properties.Resources.server;
            Name = GetType().Name;
            StartPosition = FormStartPosition.CenterScreen;
            Text = tekst;
        }
    }
}
