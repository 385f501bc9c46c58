/*
 * Starts the main window, or drives its test groups directly, against the settings from
 * Station.einstellungen and checks what the operator would see. This covers the device check list
 * after startup and the module info and status rows of a pruefungen object. Dialogs are answered
 * by Bediener handlers that read a list and then cancel.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GUI;
using Pruefsystem_allg;
using Xunit;

namespace Pruefsystem.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_verbindet_Geraete_und_zeigt_leere_Adresse_als_Fehler()
        {
            Station.einstellungen();
            string[] adressen = System.IO.File.ReadAllLines(Station.pfad("geraete.torrara"));
            // Blanking the third address makes that device's row show Fehler: 102, while the other
            // five still connect.
            adressen[2] = "";
            Station.schreibe("geraete.torrara", adressen);
            string[] anzeige = null;
            Bediener bediener = new Bediener().bei<frm_device_check>(f =>
            {
                anzeige = Station.feld<ListView>(f, "lst_geraete").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                // The list is captured before Cancel closes the dialog.
                f.DialogResult = DialogResult.Cancel;
            });

            frm_pruefsystem frm = Station.starten(bediener);

            // The device check is the only dialog Load opens with these settings.
            Assert.Equal(new[] { "frm_device_check" }, bediener.dialoge);
            Assert.Equal(new[] { "Verbindung hergestellt", "Verbindung hergestellt", "Fehler: 102", "Verbindung hergestellt", "Verbindung hergestellt", "Verbindung hergestellt" }, anzeige);
        }

        // ohne Zeile 8 ein Netzgerät, ohne Zeile 9 der IO-Controller mit den Frequenzgeneratoren
        [Theory]
        [InlineData(6)]
        [InlineData(8)]
        public void Kurze_Geraetedatei_verbindet_ein_Netzgeraet_ohne_Gateway(int zeilen)
        {
            Station.einstellungen();
            // Only 6 or 8 addresses, without the two lines holding 1 and the last address of the
            // full file; all six rows must still connect, HAMEG first and Frequenzgenerator
            // Adapter last.
            Station.schreibe("geraete.torrara", Enumerable.Repeat("127.0.0.1", zeilen).ToArray());
            string[] anzeige = null;
            Bediener bediener = new Bediener().bei<frm_device_check>(f =>
            {
                anzeige = Station.feld<ListView>(f, "lst_geraete").Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[1].Text).ToArray();
                f.DialogResult = DialogResult.Cancel;
            });

            Station.starten(bediener);

            Assert.Equal(new[] { "frm_device_check" }, bediener.dialoge);
            Assert.Equal(6, anzeige.Length);
            Assert.StartsWith("HAMEG", anzeige[0]);
            Assert.StartsWith("Frequenzgenerator Adapter", anzeige[5]);
            Assert.All(anzeige, a => Assert.EndsWith("|Verbindung hergestellt", a));
        }

        [Fact]
        public void Modul_Infos_und_Status_laufen_durch_die_DLL()
        {
            Station.einstellungen();
            frm_pruefsystem frm = Station.hauptfenster();
            frm.lbl_serial.Text = "SN-4711";
            Assert.True((bool)Station.rufe(frm, "init_geraete_klassen"));
            ListView lst_pruefung = Station.feld<ListView>(frm, "lst_pruefung");
            // pruefungen works on the window's private lists, so its rows land in lst_pruefung and
            // can be checked there.
            pruefungen pruefe = new pruefungen(frm, frm.ablauf, lst_pruefung, Station.feld<ListView>(frm, "lst_gruppe"));
            // Loads configs and parameters for module type 21 before either group runs.
            pruefe.lade_pruef_configs(21, frm.get_vario_comport(), false);
            pruefe.lade_pruef_parameter();
            bool infos = false, status = false;

            new Bediener().fahre(() =>
            {
                infos = pruefe.pruefgruppe_modul_infos(21);
                status = pruefe.pruefgruppe_modul_status(21);
            });
            // The rows checked below are still in the list after the reset.
            pruefe.pruefung_reset();

            Assert.True(infos);
            Assert.True(status);
            Assert.Equal(new[] { "Modul Informationen", "Modul Status" }, lst_pruefung.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Contains("SN-4711", lst_pruefung.Items[0].SubItems[3].Text);

            // von Hand gekürzt (U_low fehlt): nicht still übergehen
            Station.schreibe("pruef_config_parameter.shsw", "0.05", "1", "2", "3", "10", "12", "24", "30", "100", "24");
            // Ten values instead of the eleven einstellungen writes; loading must raise exactly
            // one message.
            Bediener bediener = new Bediener();
            bediener.fahre(() => pruefe.lade_pruef_parameter());
            Assert.Single(bediener.meldungen);
            Assert.StartsWith("Konnte Prüfparameter nicht laden", bediener.meldungen[0]);
        }
    }
}
