/*
 * Shows the 11 values of pruef_config_parameter.shsw, one text box per line, and writes them back
 * only when every box holds a number. Reading takes each line as it is, without checking.
 * txt_werte fixes the order that ties a line to a box.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace GUI
{
    // Prüfparameter bearbeiten: pruef_config_parameter.shsw, die 11 Zahlen in der Reihenfolge von
    // lade_pruef_parameter, eine je Zeile, mit Punkt als Dezimaltrenner
    public partial class frm_edit_parameter : Form
    {
        private frm_pruefsystem hauptfenster;

        private TextBox[] txt_werte;

        public frm_edit_parameter(frm_pruefsystem hauptfenster)
        {
            InitializeComponent();
            this.hauptfenster = hauptfenster;
            txt_werte = new TextBox[] { txt_modul_strom, txt_I1, txt_I2, txt_I3, txt_U1, txt_U2, txt_U3, txt_U4, txt_ZMV_X_InnenR, txt_U_high, txt_U_low };
            string datei = hauptfenster.config_dir + "pruef_config_parameter.shsw";
            if (File.Exists(datei))
            {
                string[] lines = File.ReadAllLines(datei);
                // Lines past the eleventh are dropped on the next save, and missing ones leave
                // their boxes empty.
                for (int i = 0; i < lines.Length && i < txt_werte.Length; i++)
                    txt_werte[i].Text = lines[i];
            }
        }

        private void cmd_ok_Click(object sender, EventArgs e)
        {
            string[] lines = new string[txt_werte.Length];
            for (int i = 0; i < txt_werte.Length; i++)
            {
                lines[i] = txt_werte[i].Text.Trim();
                double wert;
                // Parsing uses the invariant culture with NumberStyles.Float, so 1.5 and 2e-3 pass
                // and 1,5 fails. The trimmed text is saved, not the parsed number.
                if (!double.TryParse(lines[i], NumberStyles.Float, CultureInfo.InvariantCulture, out wert))
                {
                    // Substring(4) drops the txt_ prefix, so txt_U_high is shown as U_high. The
                    // first bad box stops the loop, and nothing is written.
                    MessageBox.Show("Keine gültige Zahl (Dezimalpunkt verwenden): " + txt_werte[i].Name.Substring(4), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txt_werte[i].Focus();
                    return;
                }
            }
            File.WriteAllLines(hauptfenster.config_dir + "pruef_config_parameter.shsw", lines);
            DialogResult = DialogResult.OK;
        }

        private void cmd_abbrechen_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
