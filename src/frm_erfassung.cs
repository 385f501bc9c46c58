/*
 * Collects a new order and writes it into the main window. On load, the type list is filled and
 * only the inputs switched on by the main window's flags are shown. On OK, the quantity is
 * checked, and any hidden article or order number is filled in from the module name or the current
 * time. All values then go to the main window through setze_auftrag.
 */
using System;
using System.Windows.Forms;

namespace GUI
{
    // Neuen Auftrag erfassen: Modultyp, Artikelnummer, Auftragsnummer, Menge, Benutzer
    public partial class frm_erfassung : Form
    {
        // Alle Modultypen, in der Reihenfolge der Auswahllisten (auch frm_serial)
        public static readonly int[] modul_typen = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 101, 102, 105, 106 };

        /// <summary>
        /// The main window supplies the configuration flags and module names, and receives the
        /// finished order.
        /// </summary>
        private frm_pruefsystem hauptfenster;

        public frm_erfassung(frm_pruefsystem hauptfenster)
        {
            InitializeComponent();
            this.hauptfenster = hauptfenster;
        }

        // Füllt eine Auswahlliste mit allen Modultypen, erster Eintrag gewählt. Die Nummer steht
        // dabei, weil einige Typen gleich heißen (5/16, 101/105, 102/106).
        public static void fuelle_modul_typen(ComboBox cmb, frm_pruefsystem hauptfenster)
        {
            cmb.Items.Clear();
            foreach (int typ in modul_typen)
                cmb.Items.Add(typ + " - " + hauptfenster.get_modul_name(typ));
            // After Clear the index is -1, so setting 0 raises SelectedIndexChanged; in Load this
            // fills the article number for the first type when artikelnummer_auto is set.
            cmb.SelectedIndex = 0;
        }

        // Schreibt den Auftrag ins Hauptfenster
        public static void setze_auftrag(frm_pruefsystem hauptfenster, int typ, string artikelnummer, string auftragsnummer, string menge)
        {
            hauptfenster.lbl_Artikelnummer.Text = artikelnummer;
            hauptfenster.lbl_Auftragsnummer.Text = auftragsnummer;
            hauptfenster.lbl_menge.Text = menge;
            // modul_typ and artikelausgew_ID both receive the same type number.
            hauptfenster.modul_typ = typ;
            hauptfenster.artikelausgew_modName = hauptfenster.get_modul_name(typ);
            hauptfenster.artikelausgew_ID = typ;
        }

        private void frm_erfassung_Load(object sender, EventArgs e)
        {
            fuelle_modul_typen(cmb_modul_typ, hauptfenster);
            // Nur die Felder zeigen, die die Konfiguration verlangt
            lbl_artikelnummer.Visible = txt_artikelnummer.Visible = hauptfenster.artikelnummer;
            lbl_auftragsnummer.Visible = txt_auftragsnummer.Visible = hauptfenster.auftragsnummer;
            lbl_menge.Visible = txt_menge.Visible = hauptfenster.mengen_eingabe;
            lbl_benutzer.Visible = txt_benutzer.Visible = hauptfenster.benutzername;
            // The format gives twelve digits down to the minute, so two orders created in the same
            // minute get the same number.
            if (hauptfenster.auftragsnummer_auto)
                txt_auftragsnummer.Text = DateTime.Now.ToString("yyyyMMddHHmm");
        }

        private void cmb_modul_typ_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list index maps straight into modul_typen because fuelle_modul_typen adds the
            // items in that order; any text already typed is overwritten.
            if (hauptfenster.artikelnummer_auto)
                txt_artikelnummer.Text = hauptfenster.get_modul_name(modul_typen[cmb_modul_typ.SelectedIndex]);
        }

        private void cmd_ok_Click(object sender, EventArgs e)
        {
            // Used unchanged when the quantity input is hidden.
            string menge = "1";
            if (hauptfenster.mengen_eingabe)
            {
                // short: init_auftrag liest die Menge mit Convert.ToInt16
                short anzahl;
                // Input such as "abc", "40000" (above 32767), "0" or "-3" is rejected, and
                // returning keeps the dialog open.
                if (!short.TryParse(txt_menge.Text, out anzahl) || anzahl <= 0)
                {
                    MessageBox.Show("Bitte eine gültige Menge (ganze Zahl größer 0) eingeben.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Writes the parsed value back, so "007" becomes "7".
                menge = anzahl.ToString();
            }
            int typ = modul_typen[cmb_modul_typ.SelectedIndex];
            // A hidden field gets the same value the automatic filling would produce.
            string artikelnummer = hauptfenster.artikelnummer ? txt_artikelnummer.Text : hauptfenster.get_modul_name(typ);
            string auftragsnummer = hauptfenster.auftragsnummer ? txt_auftragsnummer.Text : DateTime.Now.ToString("yyyyMMddHHmm");
            setze_auftrag(hauptfenster, typ, artikelnummer, auftragsnummer, menge);
            if (hauptfenster.benutzername)
                hauptfenster.user_name = txt_benutzer.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
