/*
 * Edits the test application paths stored in a fixed set of config files. The constructor reads
 * every file, up to four lines each, into an in-memory dictionary and fills the file selector.
 * Switching files first saves the text boxes into the previously shown file's entry, then loads
 * the new one. Only OK writes every file back to config_dir; cancel discards all edits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace GUI
{
    // Pfade der Prüfapplikationen bearbeiten: app_pfad_*.shsw, ein Pfad je Zeile (App1 bis App4),
    // app_pfad_auslief.shsw nur eine Zeile (Auslieferungsapplikation)
    public partial class frm_edit_applikationen : Form
    {
        private frm_pruefsystem hauptfenster;

        // alle Dateien, die check_Applications und lade_pruef_configs lesen
        private string[] dateien = { "app_pfad_zmv.shsw", "app_pfad_zmvk.shsw", "app_pfad_dsv.shsw", "app_pfad_iov.shsw", "app_pfad_auslief.shsw",
            "app_pfad_zmv_t.shsw", "app_pfad_drv.shsw", "app_pfad_zmvk_t.shsw", "app_pfad_zmv_31.shsw", "app_pfad_inv.shsw", "app_pfad_niv.shsw",
            "app_pfad_siv.shsw", "app_pfad_rmv.shsw", "app_pfad_zmv_v4.shsw", "app_pfad_zmvk_v4.shsw", "app_pfad_biv.shsw", "app_pfad_biv_oh.shsw",
            "app_pfad_safe_one_ds.shsw", "app_pfad_safe_one_ds_2.shsw", "app_pfad_safe_one_xd.shsw", "app_pfad_safe_one_xs.shsw" };

        // Pfade je Datei, bis OK nur im Speicher
        private Dictionary<string, string[]> pfade = new Dictionary<string, string[]>();

        /// <summary>
        /// Stays null until the first selection, so there is nothing to save before that.
        /// </summary>
        private string aktuelle_datei = null;

        private TextBox[] txt_apps;

        public frm_edit_applikationen(frm_pruefsystem hauptfenster)
        {
            InitializeComponent();
            this.hauptfenster = hauptfenster;
            txt_apps = new TextBox[] { txt_app1, txt_app2, txt_app3, txt_app4 };
            foreach (string datei in dateien)
            {
                // A missing file or a short file leaves the remaining slots empty, and lines
                // beyond the fourth are dropped.
                string[] app = { "", "", "", "" };
                if (File.Exists(hauptfenster.config_dir + datei))
                {
                    string[] lines = File.ReadAllLines(hauptfenster.config_dir + datei);
                    for (int i = 0; i < lines.Length && i < app.Length; i++)
                        app[i] = lines[i];
                }
                pfade.Add(datei, app);
                cmb_datei.Items.Add(datei);
            }
            // Selecting index 0 raises SelectedIndexChanged, which loads the first file into the
            // text boxes.
            cmb_datei.SelectedIndex = 0;
        }

        // Felder in den Speicher der gezeigten Datei übernehmen
        private void uebernehmen()
        {
            if (aktuelle_datei == null)
                return;
            // Writes into the stored array in place, so the dictionary entry itself is updated.
            for (int i = 0; i < txt_apps.Length; i++)
                pfade[aktuelle_datei][i] = txt_apps[i].Text;
        }

        private void cmb_datei_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This must run before aktuelle_datei changes; otherwise the edits would be lost or
            // stored under the newly chosen file.
            uebernehmen();
            aktuelle_datei = cmb_datei.SelectedItem.ToString();
            for (int i = 0; i < txt_apps.Length; i++)
            {
                txt_apps[i].Text = pfade[aktuelle_datei][i];
                // die Auslieferungsdatei hat nur eine Zeile
                txt_apps[i].Enabled = i == 0 || aktuelle_datei != "app_pfad_auslief.shsw";
            }
        }

        private void cmd_ok_Click(object sender, EventArgs e)
        {
            // Saves the file still on screen, which no selection change has stored yet.
            uebernehmen();
            foreach (string datei in dateien)
            {
                // The delivery file is written with only its first entry, and every other file
                // with all four lines, empty ones included.
                if (datei == "app_pfad_auslief.shsw")
                    File.WriteAllLines(hauptfenster.config_dir + datei, new string[] { pfade[datei][0] });
                else
                    File.WriteAllLines(hauptfenster.config_dir + datei, pfade[datei]);
            }
            DialogResult = DialogResult.OK;
        }

        private void cmd_abbrechen_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
