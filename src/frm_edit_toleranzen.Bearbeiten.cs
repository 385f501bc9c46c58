/*
 * Edits the step tables of 19 test configuration files in one grid, one file at a time, chosen in
 * cmb_datei. All files are read into the schritte dictionary at start, and changes stay in memory.
 * Before the selection changes and before saving, uebernehmen copies the grid back into the list
 * of the file being shown. OK rewrites every file from those lists; Cancel writes nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace GUI
{
    // Prüftoleranzen bearbeiten: pruef_config_*.shsw, ein Schritt je Zeile ID;Beschreibung;min;max;wert
    public partial class frm_edit_toleranzen : Form
    {
        private frm_pruefsystem hauptfenster;

        /// <summary>
        /// This is also the list stored in schritte for pruef_config_safe_one_xd.shsw, so both
        /// names refer to one object. The same holds for the xs list below.
        /// </summary>
        private List<Global.panel_tolleranz> lst_panel_safeone_xd = new List<Global.panel_tolleranz>();

        private List<Global.panel_tolleranz> lst_panel_safeone_xs = new List<Global.panel_tolleranz>();

        // alle Dateien, die check_Prueftoleranz und lade_pruef_configs lesen
        private string[] dateien = { "pruef_config_dsv.shsw", "pruef_config_iov.shsw", "pruef_config_zmv.shsw", "pruef_config_zmvk.shsw",
            "pruef_config_zmv_t.shsw", "pruef_config_drv.shsw", "pruef_config_zmvk_t.shsw", "pruef_config_zmv_31.shsw", "pruef_config_inv.shsw",
            "pruef_config_niv.shsw", "pruef_config_siv.shsw", "pruef_config_rmv.shsw", "pruef_config_biv.shsw", "pruef_config_biv_oh.shsw",
            "pruef_config_safe_one_ds_all.shsw", "pruef_config_safe_one_ds_io.shsw", "pruef_config_safe_one_ds.shsw",
            "pruef_config_safe_one_xd.shsw", "pruef_config_safe_one_xs.shsw" };

        // Schritte je Datei, bis OK nur im Speicher
        private Dictionary<string, List<Global.panel_tolleranz>> schritte = new Dictionary<string, List<Global.panel_tolleranz>>();

        /// <summary>
        /// The file whose list the grid shows. It is null until the first selection, so the first
        /// uebernehmen call does nothing.
        /// </summary>
        private string aktuelle_datei = null;

        public frm_edit_toleranzen(frm_pruefsystem hauptfenster)
        {
            InitializeComponent();
            this.hauptfenster = hauptfenster;
            foreach (string datei in dateien)
            {
                List<Global.panel_tolleranz> liste = new List<Global.panel_tolleranz>();
                // For the two safe_one_x files the field list is used instead of a new one.
                // lade_default_SafeOneXD or lade_default_SafeOneXS is called only when that file
                // is missing.
                if (datei == "pruef_config_safe_one_xd.shsw")
                    liste = lst_panel_safeone_xd;
                if (datei == "pruef_config_safe_one_xs.shsw")
                    liste = lst_panel_safeone_xs;
                if (File.Exists(hauptfenster.config_dir + datei))
                    lade_datei(hauptfenster.config_dir + datei, liste);
                else if (datei == "pruef_config_safe_one_xd.shsw")
                    lade_default_SafeOneXD();
                else if (datei == "pruef_config_safe_one_xs.shsw")
                    lade_default_SafeOneXS();
                schritte.Add(datei, liste);
                cmb_datei.Items.Add(datei);
            }
            cmb_datei.SelectedIndex = 0;
        }

        private void lade_datei(string pfad, List<Global.panel_tolleranz> liste)
        {
            foreach (string line in File.ReadAllLines(pfad))
            {
                // Blank lines are skipped and missing fields become empty strings, so
                // 3;Spannung;4.5 leaves max and wert empty. Fields past the fifth are dropped.
                if (line.Trim() == "")
                    continue;
                string[] teil = line.Split(';');
                liste.Add(new Global.panel_tolleranz(wert(teil, 0), wert(teil, 1), wert(teil, 2), wert(teil, 3), wert(teil, 4)));
            }
        }

        private string wert(string[] teil, int n)
        {
            return n < teil.Length ? teil[n] : "";
        }

        // Tabelle in die Liste der gezeigten Datei übernehmen
        private void uebernehmen()
        {
            if (aktuelle_datei == null)
                return;
            // Commits a cell still in edit mode; otherwise its last typed value would not be in
            // Cells.Value yet.
            dgv_schritte.EndEdit();
            List<Global.panel_tolleranz> liste = schritte[aktuelle_datei];
            // The list is cleared and refilled in place so the dictionary entry, and for xd and xs
            // the field, see the edited rows.
            liste.Clear();
            foreach (DataGridViewRow row in dgv_schritte.Rows)
            {
                // Skips the empty row the grid keeps for adding entries.
                if (row.IsNewRow)
                    continue;
                liste.Add(new Global.panel_tolleranz(zelle(row, 0), zelle(row, 1), zelle(row, 2), zelle(row, 3), zelle(row, 4)));
            }
        }

        private string zelle(DataGridViewRow row, int n)
        {
            return row.Cells[n].Value == null ? "" : row.Cells[n].Value.ToString();
        }

        private void cmb_datei_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Must run before aktuelle_datei changes, so the grid is stored under the file it came
            // from.
            uebernehmen();
            aktuelle_datei = cmb_datei.SelectedItem.ToString();
            dgv_schritte.Rows.Clear();
            foreach (Global.panel_tolleranz schritt in schritte[aktuelle_datei])
                dgv_schritte.Rows.Add(schritt.ID, schritt.Beschreibung, schritt.min, schritt.max, schritt.wert);
        }

        // speichert alle Dateien, auch leere
        private void cmd_ok_Click(object sender, EventArgs e)
        {
            uebernehmen();
            foreach (string datei in dateien)
            {
                List<string> lines = new List<string>();
                foreach (Global.panel_tolleranz schritt in schritte[datei])
                    lines.Add(schritt.ID + ";" + schritt.Beschreibung + ";" + schritt.min + ";" + schritt.max + ";" + schritt.wert);
                // Every file is rewritten, unchanged ones included. An empty list writes an empty
                // file, and a file that did not exist is created.
                File.WriteAllLines(hauptfenster.config_dir + datei, lines);
            }
            DialogResult = DialogResult.OK;
        }

        private void cmd_abbrechen_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
