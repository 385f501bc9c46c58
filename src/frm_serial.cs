/*
 * Collects and checks the serial number of the next module, then hands it to the main window. On
 * load it shows the module-type combo box only for a simple order that has no article number yet.
 * On OK, an empty entry or one that check_serialfile rejects keeps the dialog open. Otherwise a
 * chosen type starts an order, and the serial is written to the main window before cancel is
 * cleared.
 */
using System;
using System.Windows.Forms;

namespace GUI
{
    // Seriennummer erfassen (Barcodescanner: Enter bestätigt)
    public partial class frm_serial : Form
    {
        private frm_pruefsystem hauptfenster;

        // true, solange nicht mit OK bestätigt wurde
        public bool cancel = true;

        public frm_serial(frm_pruefsystem hauptfenster)
        {
            InitializeComponent();
            this.hauptfenster = hauptfenster;
        }

        private void frm_serial_Load(object sender, EventArgs e)
        {
            // Einfacher Auftrag: ohne Auftrag wird hier auch der Modultyp gewählt
            bool modul_waehlen = hauptfenster.simple_auftrag && hauptfenster.lbl_Artikelnummer.Text == "";
            lbl_modul_typ.Visible = cmb_modul_typ.Visible = modul_waehlen;
            if (modul_waehlen)
                frm_erfassung.fuelle_modul_typen(cmb_modul_typ, hauptfenster);
        }

        private void cmd_ok_Click(object sender, EventArgs e)
        {
            // Trim makes an entry of only spaces count as empty.
            string serial = txt_serial.Text.Trim();
            if (serial == "")
            {
                MessageBox.Show("Bitte eine Seriennummer eingeben.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!hauptfenster.check_serialfile(serial))
            {
                MessageBox.Show("Keine Ergebnisdatei für diese Seriennummer vorhanden.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Selecting the text lets the next scan overwrite the rejected number.
                txt_serial.SelectAll();
                return;
            }
            if (cmb_modul_typ.Visible)
            {
                // The combo position is looked up in frm_erfassung.modul_typen, the array the
                // tests search with Array.IndexOf to pick a type.
                int typ = frm_erfassung.modul_typen[cmb_modul_typ.SelectedIndex];
                frm_erfassung.setze_auftrag(hauptfenster, typ, hauptfenster.get_modul_name(typ), DateTime.Now.ToString("yyyyMMddHHmm"), "1");
            }
            hauptfenster.lbl_serial.Text = serial;
            // Set before DialogResult, so the caller sees the confirmation once ShowDialog
            // returns.
            cancel = false;
            DialogResult = DialogResult.OK;
        }
    }
}
