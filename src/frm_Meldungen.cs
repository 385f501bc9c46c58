/*
 * Shows a message dialog for a module test: typ 0 asks whether to start the test, and any other
 * typ shows the result read from hauptfenster.geprüft_ok. The info label always starts with the
 * serial number taken from the main window. A failed result also adds the failing test step, and a
 * non-empty text adds one more line.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GUI
{
    // typ 0: vor der Prüfung eines Moduls (OK = prüfen), typ 1: Ergebnis der Prüfung
    public partial class frm_Meldungen : Form
    {
        private frm_pruefsystem hauptfenster;

        public frm_Meldungen(frm_pruefsystem hauptfenster, string text, int typ, bool immer_vorne)
        {
            InitializeComponent();
            this.hauptfenster = hauptfenster;
            TopMost = immer_vorne;
            string info = "Seriennummer: " + hauptfenster.lbl_serial.Text;
            if (typ == 0)
            {
                Text = "Prüfung starten";
                lbl_titel.Text = "Modul einlegen / Prüfung starten?";
            }
            else
            {
                Text = "Prüfergebnis";
                cmd_abbrechen.Visible = false;
                // With the cancel button hidden, OK takes its place, so the single button sits
                // where cancel was.
                cmd_ok.Location = cmd_abbrechen.Location;
                if (hauptfenster.geprüft_ok)
                {
                    lbl_titel.Text = "Prüfung bestanden";
                    lbl_titel.ForeColor = Color.Green;
                }
                else
                {
                    lbl_titel.Text = "Prüfung nicht bestanden";
                    lbl_titel.ForeColor = Color.Red;
                    // get_last_error wirft bei leerer Ergebnisliste
                    try
                    {
                        // If the result list is empty, the exception is swallowed and the info
                        // text keeps only the serial number.
                        info += "\nFehlerhafter Prüfschritt: " + hauptfenster.get_last_error();
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                    }
                }
            }
            // An empty text adds nothing, so no blank trailing line appears.
            if (text != "")
                info += "\n" + text;
            lbl_info.Text = info;
        }
    }
}
