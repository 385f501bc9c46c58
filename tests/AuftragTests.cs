/*
 * Runs whole test orders through the main window by answering each dialog it opens, then checks
 * counters, result texts, group and step lists and report files. The helper auftrag builds a
 * scripted operator that confirms the device check and enters type and quantity. It then feeds one
 * serial number per serial dialog and cancels when they run out; other messages are answered from
 * a queue. While the order runs, its handlers record counter snapshots and result dialogs in two
 * lists that the assertions read afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GUI;
using Xunit;

namespace Pruefsystem.Tests
{
    public class AuftragTests
    {
        // Ergebnisdialoge: Titel und Info
        readonly List<string> ergebnisse = new List<string>();

        // Zähler und Statusanzeige des Hauptfensters bei jedem Seriennummerndialog
        readonly List<string> anzeigen = new List<string>();

        // Bediener eines Auftrags: Geräteprüfung OK, Modultyp und Menge, die Seriennummern der Reihe
        // nach, danach Abbrechen; vor jedem Modul OK, außer den Antworten in vorher
        Bediener auftrag(int typ, string menge, string[] seriennummern, params DialogResult[] vorher)
        {
            // The closures below consume these queues, so each dialog call takes the next answer
            // in order.
            Queue<string> serials = new Queue<string>(seriennummern);
            Queue<DialogResult> start = new Queue<DialogResult>(vorher);
            return new Bediener()
                .bei<frm_device_check>(f => Station.klick(f, "cmd_ok"))
                .bei<frm_erfassung>(f =>
                {
                    // The combo box is set by position: Array.IndexOf finds typ in modul_typen,
                    // and that index is selected.
                    Station.eingabe(f, "cmb_modul_typ", Array.IndexOf(frm_erfassung.modul_typen, typ));
                    Station.eingabe(f, "txt_menge", menge);
                    Station.klick(f, "cmd_ok");
                })
                .bei<frm_serial>(f =>
                {
                    frm_pruefsystem frm = Station.feld<frm_pruefsystem>(f, "hauptfenster");
                    // Builds e.g. "1/0/1 NIO" after one bad module while the fail label is
                    // visible; " läuft" is added while the work label shows.
                    anzeigen.Add(zaehler(frm) + (Station.feld<Label>(frm, "lbl_fail").Visible ? " NIO" : "") + (Station.feld<Label>(frm, "lbl_work").Visible ? " läuft" : ""));
                    // An empty queue answers the dialog with its cancel button, which is how every
                    // order in these tests ends.
                    if (serials.Count == 0)
                    {
                        Station.klick(f, "cmd_abbrechen");
                        return;
                    }
                    // einfacher Auftrag: der Modultyp wird mit der ersten Seriennummer gewählt
                    if (Station.feld<ComboBox>(f, "cmb_modul_typ").Visible)
                        Station.eingabe(f, "cmb_modul_typ", Array.IndexOf(frm_erfassung.modul_typen, typ));
                    Station.eingabe(f, "txt_serial", serials.Dequeue());
                    Station.klick(f, "cmd_ok");
                })
                .bei<frm_Meldungen>(f =>
                {
                    if (f.Text == "Prüfergebnis")
                        ergebnisse.Add(Station.feld<Label>(f, "lbl_titel").Text + "|" + Station.feld<Label>(f, "lbl_info").Text + "|" + Station.feld<Label>(Station.feld<frm_pruefsystem>(f, "hauptfenster"), "lbl_pass").Visible);
                    // Result dialogs always get OK. Other messages take the next answer from
                    // vorher and get OK once it is used up; with vorher = Cancel, the first such
                    // message is cancelled.
                    f.DialogResult = f.Text == "Prüfergebnis" || start.Count == 0 ? DialogResult.OK : start.Dequeue();
                });
        }

        static string[] spalte(frm_pruefsystem frm, string liste, int spalte)
        {
            // Returns the text of one column for every row of the named list view, in row order.
            return Station.feld<ListView>(frm, liste).Items.Cast<ListViewItem>().Select(i => i.SubItems[spalte].Text).ToArray();
        }

        static string zaehler(frm_pruefsystem frm)
        {
            // Joins total, good and bad, e.g. "2/1/1".
            return Station.feld<Label>(frm, "lbl_ges").Text + "/" + Station.feld<Label>(frm, "lbl_anz_gut").Text + "/" + Station.feld<Label>(frm, "lbl_anz_schlecht").Text;
        }

        // ein SafeOne-XS-Modul (Typ 22: App1, Gruppe 0, Gruppe 2) mit diesen Schritten der Gruppe 2
        static frm_pruefsystem station_xs(params string[] gruppe2)
        {
            Station.einstellungen();
            // The fixed line is a group-0 step numbered 01; the caller's group-2 lines follow it,
            // numbered from 02.
            Station.schreibe("pruef_config_safe_one_xs.shsw", new[] { "01-P0.0.0;Strom;0.1;0.2;100" }.Concat(gruppe2).ToArray());
            return Station.hauptfenster();
        }

        [Fact]
        public void Auftrag_SafeOneXD_prueft_bis_zwei_gut_sind()
        {
            Station.einstellungen();
            // With the XD file deleted, the file the editor saves on OK is what the order below
            // loads.
            File.Delete(Station.pfad("pruef_config_safe_one_xd.shsw"));
            Station.schreibe("app_pfad_auslief.shsw", Station.config_dir + "app.hex");
            // die XD-Vorgaben speichert der Toleranzeditor
            frm_pruefsystem editor = Station.hauptfenster();
            // Password "test" opens the tolerance editor, which is confirmed unchanged.
            new Bediener()
                .bei<frm_passwort>(f => { Station.eingabe(f, "txt_passwort", "test"); Station.klick(f, "cmd_ok"); })
                .bei<frm_edit_toleranzen>(f => Station.klick(f, "cmd_ok"))
                .fahre(() => Station.rufe(editor, "tsm_toleranzenm_Click", null, EventArgs.Empty));

            frm_pruefsystem frm = Station.starten(auftrag(21, "2", new[] { "XD-1", "XD-2" }));

            // Two modules tested, both good, none bad.
            Assert.Equal("2/2/0", zaehler(frm));
            // Only the title and pass-label parts are compared; the info part is left out.
            Assert.Equal(new[] { "Prüfung bestanden|True", "Prüfung bestanden|True" }, ergebnisse.Select(e => e.Split('|')[0] + "|" + e.Split('|')[2]));
            Assert.Equal(new[] { "Programmierung App1", "Prüfung Gruppe Analog", "Prüfung In / OUT", "Prüfung Drehzahlüberwachung", "Programmierung Auslieferung" }, spalte(frm, "lst_gruppe", 0));
            Assert.All(spalte(frm, "lst_gruppe", 1), status => Assert.Equal("abgeschlossen", status));
            ListViewItem strom = Station.feld<ListView>(frm, "lst_pruefung").Items[1];
            Assert.Equal(new[] { "P0.0.0 - Stromverbrauch prüfen", "0.04", "0.1", "0.07" }, strom.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            Assert.Equal(43, frm.lst_ok_nio.Items.Count);
        }

        [Fact]
        public void Einfacher_Auftrag_prueft_das_erste_Modul_mit_der_Seriennummer_des_Auftrags()
        {
            frm_pruefsystem frm = station_xs("02-P2.0.0;Eingang;0.1;0.2;100");
            // Set after construction, so frm_serial's Load sees a simple order with an empty
            // article label and shows the type combo box.
            frm.simple_auftrag = true;
            // das erste Modul (XS-1) wird vor der Prüfung abgelehnt, das zweite fragt seine Seriennummer
            Bediener bediener = auftrag(22, "1", new[] { "XS-1", "XS-2" }, DialogResult.Cancel);

            bediener.fahre(() => Station.rufe(frm, "init_auftrag", false));

            // XS-1's message takes the Cancel from vorher, so it is rejected before testing; XS-2
            // then runs through to its result dialog.
            Assert.Equal(new[] { "frm_device_check", "frm_serial", "frm_Meldungen", "frm_serial", "frm_Meldungen", "frm_Meldungen" }, bediener.dialoge);
            // The rejected XS-1 counts as bad and XS-2 as good.
            Assert.Equal("2/1/1", zaehler(frm));
            // XS-2, the module that was tested, gets a report file.
            Assert.True(File.Exists(Station.pfad("Berichte/XS-2.txt")));
        }

        [Fact]
        public void Fehlschlagender_Schritt_beendet_seine_Gruppe_und_macht_Modul_NIO()
        {
            // The middle step uses 0.3;0.2, the same pattern other tests here use for a step meant
            // to fail.
            frm_pruefsystem frm = station_xs("02-P2.0.0;Eingang;0.1;0.2;100", "03-P2.1.0;Fehlerhafter Schritt;0.3;0.2;100", "04-P2.2.0;Letzter Schritt;0.1;0.2;100");

            auftrag(22, "1", new[] { "XS-1" }).fahre(() => Station.rufe(frm, "init_auftrag", false));

            Assert.Equal("1/0/1", zaehler(frm));
            // The info text gives the serial number and the failed step on separate lines.
            Assert.Equal("Prüfung nicht bestanden|Seriennummer: XS-1\nFehlerhafter Prüfschritt: Fehlerhafter Schritt|False", ergebnisse.Single());
            Assert.Equal("Fehler", spalte(frm, "lst_gruppe", 1).Last());
            // The failed step's "0" is the last entry, so the step after it never produced one.
            Assert.Equal(new[] { "1", "1", "1", "0" }, frm.lst_ok_nio.Items.Cast<string>());
        }

        [Fact]
        public void Fehler_in_der_ersten_Gruppe_und_Ablehnung_zaehlen_schlecht_mit_NIO()
        {
            Station.einstellungen();
            // The XS app path points to a file that does not exist, so App1 programming, the first
            // group, fails.
            Station.schreibe("app_pfad_safe_one_xs.shsw", Station.config_dir + "fehlt.hex");

            // XS-1 scheitert an App1, der ersten Gruppe; XS-2 wird vor der Prüfung abgelehnt
            Station.starten(auftrag(22, "1", new[] { "XS-1", "XS-2" }, DialogResult.OK, DialogResult.Cancel));

            // Taken at each serial dialog: before any module, after XS-1 failed and after XS-2 was
            // rejected; the NIO label stays visible.
            Assert.Equal(new[] { "0/0/0", "1/0/1 NIO", "2/0/2 NIO" }, anzeigen);
            Assert.StartsWith("Prüfung nicht bestanden|", ergebnisse.Single());
        }

        [Fact]
        public void Abbrechen_vor_und_waehrend_der_Pruefung_zaehlt_schlecht()
        {
            // Generates steps 02 to 41, e.g. i = 2 gives "02-P2.2.0;Schritt 2;0.1;0.2;100", so the
            // run is still busy when cancel fires.
            frm_pruefsystem frm = station_xs(Enumerable.Range(2, 40).Select(i => i.ToString("00") + "-P2." + i + ".0;Schritt " + i + ";0.1;0.2;100").ToArray());
            Bediener bediener = auftrag(22, "1", new[] { "XS-1", "XS-2" }, DialogResult.Cancel);
            bool abgebrochen = false;
            // The check runs each time the operator is idle. Cancel is clicked once more than five
            // step results exist.
            bediener.leerlauf = () =>
            {
                // The flag makes sure the cancel handler is called only once.
                if (!abgebrochen && frm.lst_ok_nio.Items.Count > 5)
                {
                    abgebrochen = true;
                    Station.rufe(frm, "cmd_abbrechen_Click", null, EventArgs.Empty);
                }
            };

            bediener.fahre(() => Station.rufe(frm, "init_auftrag", false));

            // Both modules count as bad: one aborted during testing, one rejected before it.
            Assert.Equal("2/0/2", zaehler(frm));
            Assert.Single(ergebnisse);
            // The abort appears as the last step row and as "-" in lst_ok_nio.
            Assert.Equal("Abbruch durch Benutzer", Station.feld<ListView>(frm, "lst_pruefung").Items.Cast<ListViewItem>().Last().Text);
            Assert.Equal("-", frm.lst_ok_nio.Items.Cast<string>().Last());
            Assert.Equal("Fehler", spalte(frm, "lst_gruppe", 1).Last());
        }

        [Fact]
        public void Fortsetzen_bei_Fehler_gilt_fuer_ein_Modul_und_Dauer_zaehlt()
        {
            frm_pruefsystem frm = station_xs("02-P2.0.0;Eingang;0.3;0.2;100", "03-P2.1.0;Danach;0.1;0.2;100");
            // Turns on continue-on-error before the order; the first group-2 step then fails with
            // 0.3;0.2.
            Station.rufe(frm, "tsm_beiFehlerPrüfungFortsetzen_Click", null, EventArgs.Empty);
            // Taken before the run, so the elapsed time bounds the recorded duration from above.
            DateTime beginn = DateTime.Now;

            auftrag(22, "1", new[] { "XS-1" }).fahre(() => Station.rufe(frm, "init_auftrag", false));

            Assert.Equal("1/1/0", zaehler(frm));
            // The failed step still has entries after it, so the run went on past the error.
            Assert.Equal(new[] { "1", "1", "2", "1" }, frm.lst_ok_nio.Items.Cast<string>());
            // Reset after the module, so the setting covered only this one.
            Assert.False(frm.ignore_error);
            string dauer = File.ReadAllLines(Station.pfad("Berichte/XS-1.txt")).Single(z => z.StartsWith("Dauer"));
            // The Dauer line is tab-separated; its second field must fit within the time the test
            // ran.
            Assert.InRange(int.Parse(dauer.Split('\t')[1]), 10, (DateTime.Now - beginn).TotalSeconds);
        }

        [Fact]
        public void Nein_bei_Neuer_Auftrag_setzt_den_Auftrag_fort_solange_Gut_unter_Menge_ist()
        {
            frm_pruefsystem frm = station_xs("02-P2.0.0;Eingang;0.1;0.2;100");
            // First order: quantity 2, both modules rejected by the two Cancels, leaving 0 good
            // and 2 bad.
            auftrag(22, "2", new[] { "XS-1", "XS-2" }, DialogResult.Cancel, DialogResult.Cancel).fahre(() => Station.rufe(frm, "init_auftrag", false));
            Bediener fortsetzen = auftrag(22, "2", new[] { "XS-3" });
            // Answers the new-order question with No, so the existing order goes on.
            fortsetzen.meldung_antwort = text => DialogResult.No;

            fortsetzen.fahre(() => Station.rufe(frm, "TSM_auftrag_Click", null, EventArgs.Empty));

            Assert.Equal(new[] { "MessageBoxForm", "frm_device_check", "frm_serial", "frm_Meldungen", "frm_Meldungen", "frm_serial" }, fortsetzen.dialoge);
            // XS-3 is good, making 1 good; that is below the quantity 2, so another serial dialog
            // opens and its empty queue cancels it.
            Assert.Equal("3/1/2", zaehler(frm));
        }

        [Fact]
        public void Seriennummer_leer_oder_ohne_Ergebnisdatei_wird_abgelehnt()
        {
            Station.einstellungen();
            // Only SN-ALT has a result file.
            Station.schreibe("Berichte/SN-ALT.txt", "Datum");
            frm_pruefsystem frm = Station.hauptfenster();
            // With this flag set, check_serialfile accepts only serial numbers that already have a
            // result file.
            frm.datei_vorhanden = true;
            // An empty entry, one without a file, then one with a file: two errors, then
            // acceptance.
            Queue<string> eingaben = new Queue<string>(new[] { "", "SN-NEU", "SN-ALT" });
            frm_serial serial = new frm_serial(frm);
            Bediener bediener = new Bediener().bei<frm_serial>(f => { Station.eingabe(f, "txt_serial", eingaben.Dequeue()); Station.klick(f, "cmd_ok"); });

            bediener.fahre(() => serial.ShowDialog());

            // Each rejection shows one message, and the dialog stays open for the next entry.
            Assert.Equal(new[] { "Bitte eine Seriennummer eingeben.", "Keine Ergebnisdatei für diese Seriennummer vorhanden." }, bediener.meldungen);
            Assert.False(serial.cancel);
            Assert.Equal("SN-ALT", frm.lbl_serial.Text);
        }

        [Fact]
        public void Jeder_Modultyp_laedt_seine_Dateien()
        {
            Station.einstellungen();
            // die erste Gruppe jedes Typs schlägt fehl und nennt die Datei, aus der sie kommt
            foreach (string name in Station.app_dateien)
                Station.schreibe("app_pfad_" + name + ".shsw", Station.config_dir + "fehlt_" + name + ".hex");
            foreach (string name in Station.toleranz_dateien)
                Station.schreibe("pruef_config_" + name + ".shsw", "01-P0.0.0;Datei " + name + ";0.3;0.2;1");
            frm_pruefsystem frm = Station.hauptfenster();
            ListView lst_pruefung = Station.feld<ListView>(frm, "lst_pruefung");
            // Types whose first group is programming expect the missing hex name; the others
            // expect their tolerance step name.
            Dictionary<int, string> dateien = new Dictionary<int, string>
            {
                { 1, "fehlt_zmv.hex" }, { 2, "fehlt_zmvk.hex" }, { 3, "Datei dsv" }, { 4, "Datei iov" }, { 5, "fehlt_zmv.hex" },
                { 6, "fehlt_zmvk.hex" }, { 7, "fehlt_zmv_t.hex" }, { 8, "fehlt_zmv_t.hex" }, { 9, "Datei drv" }, { 10, "fehlt_zmvk_t.hex" },
                { 11, "fehlt_zmvk_t.hex" }, { 12, "fehlt_zmv_31.hex" }, { 13, "Datei inv" }, { 14, "Datei niv" }, { 15, "Datei siv" },
                { 16, "fehlt_zmv.hex" }, { 17, "Datei rmv" }, { 18, "Datei biv" }, { 19, "Datei biv_oh" }, { 20, "fehlt_safe_one_ds.hex" },
                { 21, "fehlt_safe_one_xd.hex" }, { 22, "fehlt_safe_one_xs.hex" }, { 101, "fehlt_zmv_v4.hex" }, { 102, "fehlt_zmvk_v4.hex" },
                { 105, "fehlt_zmv_v4.hex" }, { 106, "fehlt_zmvk_v4.hex" }
            };

            new Bediener().fahre(() =>
            {
                foreach (KeyValuePair<int, string> typ in dateien)
                {
                    // Cleared so each type leaves exactly one row.
                    lst_pruefung.Items.Clear();
                    frm.modul_typ = typ.Key;
                    Station.rufe(frm, "init_geraete_klassen");
                    Station.rufe(frm, "only_pruefung");
                    // The failure message gives the type and the row text found.
                    Assert.True(lst_pruefung.Items.Count == 1 && lst_pruefung.Items[0].Text.EndsWith(typ.Value), typ.Key + ": " + lst_pruefung.Items[0].Text);
                    // Loading must not change the selected type.
                    Assert.Equal(typ.Key, frm.modul_typ);
                }
            });
        }
    }
}
