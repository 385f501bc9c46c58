/*
 * Loads config.torrara into eight checkboxes by line position and writes all eight back as
 * name;true or name;false on OK. The name before ';' is not checked when reading. Only the line
 * index ties a line to a checkbox, so namen and chk_werte must list the options in the same order.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace GUI
{
    // Allgemeine Konfiguration bearbeiten: config.torrara, acht Zeilen name;true|false in der
    // Reihenfolge von lade_config_algemein
    public partial class frm_edit_config : Form
    {
        private frm_pruefsystem hauptfenster;

        private string[] namen = { "einheiten", "artikelnummer", "artikelnummer_auto", "auftragsnummer", "auftragsnummer_auto", "mengen_eingabe", "simple_auftrag", "benutzername" };

        private CheckBox[] chk_werte;

        public frm_edit_config(frm_pruefsystem hauptfenster)
        {
            InitializeComponent();
            this.hauptfenster = hauptfenster;
            chk_werte = new CheckBox[] { chk_einheiten, chk_artikelnummer, chk_artikelnummer_auto, chk_auftragsnummer, chk_auftragsnummer_auto, chk_mengen_eingabe, chk_simple_auftrag, chk_benutzername };
            string datei = hauptfenster.config_dir + "config.torrara";
            if (File.Exists(datei))
            {
                string[] lines = File.ReadAllLines(datei);
                // Extra lines are ignored, and missing lines leave their checkboxes unchecked.
                for (int i = 0; i < lines.Length && i < chk_werte.Length; i++)
                {
                    // wie lade_config_algemein: nur die erste Zeile ohne Groß-/Kleinschreibung
                    string[] line = lines[i].Split(';');
                    chk_werte[i].Checked = line.Length > 1 && (i == 0 ? line[1].ToLower() : line[1]) == "true";
                }
            }
        }

        private void cmd_ok_Click(object sender, EventArgs e)
        {
            string[] lines = new string[namen.Length];
            for (int i = 0; i < namen.Length; i++)
                lines[i] = namen[i] + ";" + (chk_werte[i].Checked ? "true" : "false");
            File.WriteAllLines(hauptfenster.config_dir + "config.torrara", lines);
            DialogResult = DialogResult.OK;
        }

        private void cmd_abbrechen_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
