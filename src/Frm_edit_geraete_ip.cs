using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GUI
{
    // Geräteadressen bearbeiten: geraete.torrara (Zeile n = Adresse von Gerät n, Zeile 8 = Anzahl
    // Netzgeräte, Zeile 9 = "2" Gateway-Variante) und geraete_gw.torrara (addresse_freq, addresse_do)
    public partial class Frm_edit_geraete_ip : Form
    {
        /// <summary>
        /// Supplies config_dir, which is joined to file names with no separator added, and the IP
        /// check.
        /// </summary>
        private frm_pruefsystem hauptfenster;

        // Adressfeld je Zeile von geraete.torrara, null für die Zeilen 8 und 9
        private TextBox[] txt_adressen;

        public Frm_edit_geraete_ip(frm_pruefsystem hauptfenster)
        {
            InitializeComponent();
            this.hauptfenster = hauptfenster;
            txt_adressen = new TextBox[] { txt_geraet_0, txt_geraet_1, txt_geraet_2, txt_geraet_3, txt_geraet_4, txt_geraet_5, txt_geraet_6, txt_geraet_7, null, null, txt_geraet_10 };
            cmb_netzgeraet.SelectedIndex = 0;
            lade_geraete();
        }

        private void lade_geraete()
        {
            string datei = hauptfenster.config_dir + "geraete.torrara";
            if (File.Exists(datei))
            {
                string[] lines = File.ReadAllLines(datei);
                // Bounded by both lengths: a short file leaves the later boxes empty, and lines
                // past index 10 are ignored.
                for (int i = 0; i < lines.Length && i < txt_adressen.Length; i++)
                {
                    if (txt_adressen[i] != null)
                        txt_adressen[i].Text = lines[i];
                }
                if (lines.Length > 8 && lines[8] == "2")
                    cmb_netzgeraet.SelectedIndex = 1;
                chk_gateway.Checked = lines.Length > 9 && lines[9] == "2";
            }
            datei = hauptfenster.config_dir + "geraete_gw.torrara";
            if (File.Exists(datei))
            {
                string[] lines = File.ReadAllLines(datei);
                int wert;
                // The range is checked first because NumericUpDown.Value throws outside
                // Minimum..Maximum; a bad or missing line keeps the current value.
                if (lines.Length > 0 && int.TryParse(lines[0], out wert) && wert >= 0 && wert <= num_gw_freq.Maximum)
                    num_gw_freq.Value = wert;
                if (lines.Length > 1 && int.TryParse(lines[1], out wert) && wert >= 0 && wert <= num_gw_do.Maximum)
                    num_gw_do.Value = wert;
            }
        }

        private void cmd_ok_Click(object sender, EventArgs e)
        {
            string[] lines = new string[txt_adressen.Length];
            for (int i = 0; i < txt_adressen.Length; i++)
            {
                if (txt_adressen[i] == null)
                    continue;
                // For example, "192.168.1" matches and contains a dot, so it goes to
                // check_ip_adres. "12", an empty entry or a host name with letters skip the check
                // and are saved as typed.
                lines[i] = txt_adressen[i].Text.Trim();
                // nur Ziffern und Punkte: muss eine gültige IP-Adresse sein, leer ist erlaubt
                if (Regex.IsMatch(lines[i], "^[0-9.]+$") && lines[i].Contains(".") && !hauptfenster.check_ip_adres(lines[i]))
                {
                    MessageBox.Show("Ungültige IP-Adresse: " + lines[i], "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txt_adressen[i].Focus();
                    // Returning here leaves both files untouched.
                    return;
                }
            }
            lines[8] = cmb_netzgeraet.SelectedIndex == 1 ? "2" : "1";
            lines[9] = chk_gateway.Checked ? "2" : "1";
            File.WriteAllLines(hauptfenster.config_dir + "geraete.torrara", lines);
            // Always two lines with the frequency generator address first, in the order
            // lade_geraete reads them.
            File.WriteAllLines(hauptfenster.config_dir + "geraete_gw.torrara", new string[] { ((int)num_gw_freq.Value).ToString(), ((int)num_gw_do.Value).ToString() });
            DialogResult = DialogResult.OK;
        }

        private void cmd_abbrechen_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
