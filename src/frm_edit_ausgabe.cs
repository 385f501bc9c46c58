/*
 * Fills the dialog from ausgabe.torrara in the main window's config_dir and writes all five lines
 * back on OK. Each line is split at '#' and field 0 is a label, so values start at index 1. teil
 * and wert turn a missing line or field into an empty result, which leaves a checkbox unchecked or
 * a text box empty. Cancel only sets DialogResult and leaves the file as it was.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace GUI
{
    // Ausgabe des Prüfberichts bearbeiten: ausgabe.torrara, fünf #-Zeilen in der Reihenfolge von
    // get_ausgabe_art (Zeile 1 liest das Programm nicht)
    public partial class frm_edit_ausgabe : Form
    {
        /// <summary>
        /// Main window, kept for its config_dir when saving.
        /// </summary>
        private frm_pruefsystem hauptfenster;

        public frm_edit_ausgabe(frm_pruefsystem hauptfenster)
        {
            InitializeComponent();
            this.hauptfenster = hauptfenster;
            string datei = hauptfenster.config_dir + "ausgabe.torrara";
            if (File.Exists(datei))
            {
                string[] lines = File.ReadAllLines(datei);
                string[] line = teil(lines, 0);
                // Example: a first line Ausgabe#1#0 checks chk_unterschrift and unchecks
                // chk_database. Fields 3 and 4 are absent, so the last two boxes are unchecked as
                // well.
                chk_unterschrift.Checked = wert(line, 1) == "1";
                chk_database.Checked = wert(line, 2) == "1";
                chk_datei.Checked = wert(line, 3) == "1";
                chk_net_dump.Checked = wert(line, 4) == "1";
                line = teil(lines, 2);
                txt_db_adresse.Text = wert(line, 1);
                txt_db_user.Text = wert(line, 2);
                txt_db_pass.Text = wert(line, 3);
                txt_db_name.Text = wert(line, 4);
                txt_db_port.Text = wert(line, 5);
                line = teil(lines, 3);
                txt_speicherort.Text = wert(line, 1);
                txt_ausgabe_name.Text = wert(line, 2);
                chk_datei_vorhanden.Checked = wert(line, 3) == "1";
                line = teil(lines, 4);
                txt_net_dump_ip.Text = wert(line, 1);
            }
        }

        // Zeile n in ihre #-Teile zerlegt, leer wenn es die Zeile nicht gibt
        private string[] teil(string[] lines, int n)
        {
            return n < lines.Length ? lines[n].Split('#') : new string[0];
        }

        private string wert(string[] line, int n)
        {
            return n < line.Length ? line[n] : "";
        }

        private string flag(CheckBox chk)
        {
            return chk.Checked ? "1" : "0";
        }

        private void cmd_ok_Click(object sender, EventArgs e)
        {
            string[] lines = new string[5];
            // Flags are written as 1 or 0, the same strings the constructor compares against.
            lines[0] = "Ausgabe#" + flag(chk_unterschrift) + "#" + flag(chk_database) + "#" + flag(chk_datei) + "#" + flag(chk_net_dump);
            lines[1] = "Datenbank#";
            lines[2] = "Datenbank#" + txt_db_adresse.Text + "#" + txt_db_user.Text + "#" + txt_db_pass.Text + "#" + txt_db_name.Text + "#" + txt_db_port.Text;
            lines[3] = "Datei#" + txt_speicherort.Text + "#" + txt_ausgabe_name.Text + "#" + flag(chk_datei_vorhanden);
            lines[4] = "PCAP#" + txt_net_dump_ip.Text;
            // WriteAllLines replaces the whole file with these five lines.
            File.WriteAllLines(hauptfenster.config_dir + "ausgabe.torrara", lines);
            DialogResult = DialogResult.OK;
        }

        private void cmd_abbrechen_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
