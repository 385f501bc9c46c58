using System;
using System.Drawing;
using System.Windows.Forms;

namespace GUI
{
    // Zeigt die Prüfgeräte mit Verbindungsstatus und die Geräteadressen
    public partial class frm_device_check : Form
    {
        private frm_pruefsystem hauptfenster;

        // true bei wiederholtem Start (init_auftrag)
        public bool initial;

        public frm_device_check(frm_pruefsystem hauptfenster, bool initial)
        {
            // Hier noch keine Gerätelisten verwenden: sie existieren beim ersten Aufruf noch nicht
            InitializeComponent();
            this.hauptfenster = hauptfenster;
            this.initial = initial;
        }

        private void frm_device_check_Load(object sender, EventArgs e)
        {
            zeige_geraete();
        }

        private void zeige_geraete()
        {
            // device_status hat je verbundenem Gerät einen Eintrag, in der Reihenfolge von device
            lst_geraete.Items.Clear();
            for (int i = 0; i < hauptfenster.device.Items.Count; i++)
            {
                string status = i < hauptfenster.device_status.Items.Count ? hauptfenster.device_status.Items[i].ToString() : "";
                ListViewItem item = new ListViewItem(hauptfenster.device.Items[i].ToString());
                item.SubItems.Add(status);
                if (status != "Verbindung hergestellt")
                    item.ForeColor = Color.Red;
                lst_geraete.Items.Add(item);
            }
            // Adressdatei zeilenweise, wie sie ist
            lst_adressen.Items.Clear();
            for (int i = 0; i < hauptfenster.device_addresse.Items.Count; i++)
                lst_adressen.Items.Add("Zeile " + i + ": " + hauptfenster.device_addresse.Items[i]);
        }

        private void cmd_neu_verbinden_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            cmd_neu_verbinden.Enabled = false;
            hauptfenster.aktu_geraete_status(false);
            zeige_geraete();
            cmd_neu_verbinden.Enabled = true;
            Cursor = Cursors.Default;
        }
    }
}
