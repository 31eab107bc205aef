using Konfig.Opcje;
using SyteTor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Konfig
{
    /// <summary>
    /// Companies and their users. Opens Uprawnienia for the chosen user; with kopiowaniePraw set it
    /// lists podmiot's users only and hands the choice back in uzytkownik.
    /// </summary>
    public class Uzytkownicy : form
    {
        public bool kopiowaniePraw;
        public string podmiot;
        public string uzytkownik;

        private ListBox lbPodmioty = new ListBox();
        private ListBox lbUzytkownicy = new ListBox();
        private Button btWybierz = new Button();
        private Button btAnuluj = new Button();

        public Uzytkownicy()
        {
            lbPodmioty.SetBounds(12, 12, 220, 300);
            lbUzytkownicy.SetBounds(244, 12, 220, 300);
            btWybierz.SetBounds(276, 324, 90, 23);
            btAnuluj.SetBounds(374, 324, 90, 23);
            btWybierz.Text = "Wybierz";
            btAnuluj.Text = "Anuluj";
            btWybierz.FlatStyle = btAnuluj.FlatStyle = FlatStyle.Flat;
            lbPodmioty.SelectedIndexChanged += lbPodmioty_SelectedIndexChanged;
            lbUzytkownicy.DoubleClick += btWybierz_Click;
            btWybierz.Click += btWybierz_Click;
            btAnuluj.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { lbPodmioty, lbUzytkownicy, btWybierz, btAnuluj });
            ClientSize = new System.Drawing.Size(476, 359);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Uprawnienia - użytkownicy";
            Load += Uzytkownicy_Load;
            SetColor(this);
        }

        private void Uzytkownicy_Load(object sender, EventArgs e)
        {
            if (kopiowaniePraw)
            {
                Text = "Kopiuj uprawnienia z użytkownika";
                // In copy mode the only company listed is podmiot, so podmiot must be set before
                // the form loads.
                lbPodmioty.Items.Add(podmiot);
            }
            else
                foreach (var p in new GM().WyslijPodmioty<List<orders.Podmiot>>())
                    lbPodmioty.Items.Add(p.nazwa);
            // Selecting the first company raises SelectedIndexChanged, which fills the user list.
            // With no companies both lists stay empty.
            if (lbPodmioty.Items.Count > 0) lbPodmioty.SelectedIndex = 0;
        }

        private void lbPodmioty_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbUzytkownicy.Items.Clear();
            // Each change of company queries GM again. lbPodmioty.Text is the selected name.
            var uzytkownicy = new GM().WyslijUzytkownikow<List<orders.Uzytkownik>>(new orders.ParamUzytkownik { podmiot = lbPodmioty.Text });
            lbUzytkownicy.Items.AddRange(uzytkownicy.Select(q => q.nazwa).ToArray());
        }

        private void btWybierz_Click(object sender, EventArgs e)
        {
            // A double click on empty space or Wybierz with no user chosen does nothing.
            if (lbUzytkownicy.SelectedItem == null) return;
            podmiot = lbPodmioty.Text;
            if (kopiowaniePraw)
            {
                // uzytkownik is set only here, so it stays null when the window is closed any
                // other way.
                uzytkownik = lbUzytkownicy.SelectedItem.ToString();
                Close();
            }
            else
                new Uprawnienia(podmiot, lbUzytkownicy.SelectedItem.ToString()).ShowDialog();
        }
    }
}
