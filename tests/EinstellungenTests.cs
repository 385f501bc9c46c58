/*
 * Checks the settings editors reached through the main window's menu handlers. The tests cover the
 * password gate, a first start with no settings, and values going from each editor into what the
 * main window reads. They also cover tolerance defaults and reset, and a wrong password or cancel
 * leaving every file unchanged. Each test prepares files with Station, adds a handler per form to
 * a Bediener, then runs the handlers inside fahre so the modal dialogs get answered. Small helpers
 * wrap password entry, calling a handler, reading the step grid and taking a snapshot of the
 * settings directory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GUI;
using Xunit;

namespace Pruefsystem.Tests
{
    public class EinstellungenTests
    {
        /// <summary>
        /// Each of these six handlers asks for the password before opening its editor, in the order
        /// the last test expects.
        /// </summary>
        static readonly string[] menues = { "TMS_allconfig_Click", "tsm_geraet_ip_Click", "ausgabePrüfberichtToolStripMenuItem_Click",
                                            "tsm_toleranzenm_Click", "tsm_pruef_applications_Click", "TSM_Pruefparameter_Click" };

        // Felder des Parametereditors in der Reihenfolge der Datei
        static readonly string[] parameter_felder = { "modul_strom", "I1", "I2", "I3", "U1", "U2", "U3", "U4", "ZMV_X_InnenR", "U_high", "U_low" };

        static Bediener bediener(string passwort)
        {
            // Answers each password prompt with the given text; callers chain further forms with
            // bei.
            return new Bediener().bei<frm_passwort>(f =>
            {
                Station.eingabe(f, "txt_passwort", passwort);
                Station.klick(f, "cmd_ok");
            });
        }

        static void menue(frm_pruefsystem frm, string handler)
        {
            Station.rufe(frm, handler, null, EventArgs.Empty);
        }

        // Schritte der im Toleranzeditor gezeigten Datei
        static string[][] zeige(frm_edit_toleranzen f, string datei)
        {
            ComboBox cmb = Station.feld<ComboBox>(f, "cmb_datei");
            // Picks the file by its full name in the combo box and reads the grid afterwards, so
            // the rows belong to that file.
            cmb.SelectedIndex = cmb.Items.IndexOf("pruef_config_" + datei + ".shsw");
            // The placeholder new row is skipped; each row becomes an array of its cell texts.
            return Station.feld<DataGridView>(f, "dgv_schritte").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray()).ToArray();
        }

        // alle Einstellungsdateien mit Inhalt
        static string einstellungen_stand()
        {
            // Log files are left out and paths are sorted, so two snapshots match only if the same
            // files have the same bytes.
            return string.Join("|", Directory.GetFiles(Station.pfad("")).Where(d => !d.EndsWith(".log")).OrderBy(d => d)
                .Select(d => Path.GetFileName(d) + "=" + Convert.ToBase64String(File.ReadAllBytes(d))));
        }

        [Fact]
        public void Erststart_oeffnet_jeden_Editor_und_erreicht_die_Geraetepruefung()
        {
            Station.leeren();
            Bediener b = bediener("test")
                .bei<frm_edit_config>(f => Station.klick(f, "cmd_ok"))
                .bei<Frm_edit_geraete_ip>(f =>
                {
                    // Devices 0 to 7 and 10 get a loopback address; the other fields stay as they
                    // are.
                    foreach (int i in new[] { 0, 1, 2, 3, 4, 5, 6, 7, 10 })
                        Station.eingabe(f, "txt_geraet_" + i, "127.0.0.1");
                    Station.klick(f, "cmd_ok");
                })
                .bei<frm_edit_ausgabe>(f => Station.klick(f, "cmd_ok"))
                .bei<frm_edit_toleranzen>(f => Station.klick(f, "cmd_ok"))
                .bei<frm_edit_applikationen>(f => Station.klick(f, "cmd_ok"))
                .bei<frm_edit_parameter>(f =>
                {
                    foreach (string feld in parameter_felder)
                        Station.eingabe(f, "txt_" + feld, "1.5");
                    Station.klick(f, "cmd_ok");
                });

            // Load beendet bei fehlender Konfiguration den Prozess mit Code 0: dann laut scheitern
            b.meldung_antwort = text => { if (text.Contains("Programm wird beendet")) Environment.Exit(1); return DialogResult.OK; };

            Station.starten(b);

            // Each editor follows its own password prompt, in menu order, and the device check
            // comes last; message boxes are filtered out.
            Assert.Equal(new[] { "frm_passwort", "frm_edit_config", "frm_passwort", "Frm_edit_geraete_ip", "frm_passwort", "frm_edit_ausgabe",
                                 "frm_passwort", "frm_edit_toleranzen", "frm_passwort", "frm_edit_applikationen", "frm_passwort", "frm_edit_parameter",
                                 "frm_device_check" }, b.dialoge.Where(d => d != "MessageBoxForm"));
            Assert.DoesNotContain(b.meldungen, m => m.StartsWith("Konnte nicht alle Konfigurationen finden"));
        }

        [Fact]
        public void Editoren_schreiben_was_das_Programm_liest()
        {
            Station.einstellungen();
            frm_pruefsystem frm = Station.hauptfenster();
            string[] zmv_apps = { "C:\\App\\zmv1.hex", "C:\\App\\zmv2.hex", "C:\\App\\zmv3.hex", "C:\\App\\zmv4.hex" };
            // Eleven values with decimal points, in the order of parameter_felder.
            string[] parameter = { "0.07", "1.5", "2", "3", "11", "12", "24.5", "30", "100", "26", "0.5" };
            string[] ausgabe_felder = { "db_adresse", "db_user", "db_pass", "db_name", "db_port", "speicherort", "ausgabe_name", "net_dump_ip" };
            string[] ausgabe = { "127.0.0.1", "pruefer", "geheim", "pruef_db", "3307", "C:\\Berichte", "Linie 2", "127.0.0.2" };
            // Counts passes through the parameter editor: the first uses a comma in field 0, the
            // later ones use the points.
            int versuch = 0;
            Bediener b = bediener("test")
                .bei<frm_edit_config>(f =>
                {
                    Station.eingabe(f, "chk_artikelnummer", false);
                    Station.eingabe(f, "chk_simple_auftrag", true);
                    Station.klick(f, "cmd_ok");
                })
                .bei<Frm_edit_geraete_ip>(f =>
                {
                    Station.eingabe(f, "txt_geraet_3", "127.0.0.4");
                    // Selects index 1 of the power-supply combo box; the assertion below expects a
                    // CH2 channel in the device list.
                    Station.eingabe(f, "cmb_netzgeraet", 1);
                    Station.eingabe(f, "chk_gateway", true);
                    Station.feld<NumericUpDown>(f, "num_gw_freq").Value = 7;
                    Station.feld<NumericUpDown>(f, "num_gw_do").Value = 9;
                    Station.klick(f, "cmd_ok");
                })
                .bei<frm_edit_ausgabe>(f =>
                {
                    foreach (string chk in new[] { "chk_unterschrift", "chk_database", "chk_datei", "chk_net_dump", "chk_datei_vorhanden" })
                        Station.eingabe(f, chk, true);
                    for (int i = 0; i < ausgabe.Length; i++)
                        Station.eingabe(f, "txt_" + ausgabe_felder[i], ausgabe[i]);
                    Station.klick(f, "cmd_ok");
                })
                .bei<frm_edit_applikationen>(f =>
                {
                    for (int i = 0; i < 4; i++)
                        Station.eingabe(f, "txt_app" + (i + 1), zmv_apps[i]);
                    ComboBox cmb = Station.feld<ComboBox>(f, "cmb_datei");
                    // The zmv entries typed before the switch still land in app_pfad_zmv.shsw, as
                    // asserted below; txt_app1 then holds the delivery path.
                    cmb.SelectedIndex = cmb.Items.IndexOf("app_pfad_auslief.shsw");
                    Station.eingabe(f, "txt_app1", "C:\\App\\auslief.hex");
                    Station.klick(f, "cmd_ok");
                })
                .bei<frm_edit_parameter>(f =>
                {
                    // erst mit Dezimalkomma: abgelehnt, dann mit Punkt
                    for (int i = 0; i < parameter_felder.Length; i++)
                        Station.eingabe(f, "txt_" + parameter_felder[i], versuch == 0 && i == 0 ? "0,07" : parameter[i]);
                    // After the comma is rejected the editor is answered again, and this counter
                    // makes the next pass use "0.07".
                    versuch++;
                    Station.klick(f, "cmd_ok");
                });

            b.fahre(() =>
            {
                // The tolerance editor is left out here; its own test covers it.
                foreach (string handler in menues.Where(m => m != "tsm_toleranzenm_Click"))
                    menue(frm, handler);
            });

            // allgemeine Einstellungen: Artikelnummer aus (ihre Labels ausgegraut), einfacher Auftrag an
            Assert.False(frm.artikelnummer);
            Assert.True(frm.simple_auftrag);
            // LightBlue is how the article-number labels look when that setting is off.
            Assert.Equal(Color.LightBlue, frm.lbl_Artikelnummer.ForeColor);
            Assert.Equal(Color.LightBlue, Station.feld<Label>(frm, "lbl_anz_artikelnummer").ForeColor);
            // Geräte: Adresse, zwei Netzgerätekanäle, Gateway, Gateway-Nummern
            Assert.Equal("127.0.0.4", frm.device_addresse.Items[3]);
            Station.rufe(frm, "fuelle_geraete_name");
            Assert.Contains("Agilent CH2 - DC Power Supply", frm.device.Items.Cast<string>());
            Assert.Contains("TORRARA Gateway", frm.device.Items.Cast<string>());
            Assert.True((bool)Station.rufe(frm, "check_gw_devs"));
            // The two gateway numbers are stored one per line.
            Assert.Equal(new[] { "7", "9" }, File.ReadAllLines(Station.pfad("geraete_gw.torrara")));
            // Ausgabe
            Assert.Equal(new[] { true, true, true, true, true },
                         new[] { frm.ausgabe_Unterschrift, frm.ausgabe_Database, frm.ausgabe_File, Station.feld<bool>(frm, "net_dump"), frm.datei_vorhanden });
            Assert.Equal(ausgabe, new[] { frm.ausgabe_data_adress, frm.ausgabe_data_user, frm.ausgabe_data_pass, frm.ausgabe_data_name, frm.ausgabe_data_port,
                                          frm.ausgabe_file_speicherort, frm.ausgabe_name, Station.feld<string>(frm, "net_dump_ip") });
            // Applikationen
            Assert.True((bool)Station.rufe(frm, "check_Applications"));
            Assert.Equal(zmv_apps, File.ReadAllLines(Station.pfad("app_pfad_zmv.shsw")));
            // Reading app 1 from the delivery file returns true and sets Auslieferungsapp.
            Assert.True(frm.make_auslieferungsapp(1));
            Assert.Equal("C:\\App\\auslief.hex", frm.Auslieferungsapp);
            // Parameter: Komma abgelehnt, die 11 Zahlen gespeichert
            Assert.Contains(b.meldungen, m => m.StartsWith("Keine gültige Zahl"));
            Assert.True((bool)Station.rufe(frm, "check_parameter"));
            // The parameter file holds the eleven values, one per line, in field order.
            Assert.Equal(parameter, File.ReadAllLines(Station.pfad("pruef_config_parameter.shsw")));
        }

        [Fact]
        public void Datei_muss_vorhanden_sein_gilt_nach_dem_Editor_ohne_Neustart()
        {
            Station.einstellungen();
            frm_pruefsystem frm = Station.hauptfenster();
            // Read by the handler each time the editor opens, so the two loop passes save
            // different values.
            bool vorhanden = true;
            List<bool> angenommen = new List<bool>();
            Bediener b = bediener("test").bei<frm_edit_ausgabe>(f =>
            {
                Station.eingabe(f, "chk_datei_vorhanden", vorhanden);
                Station.klick(f, "cmd_ok");
            });

            b.fahre(() =>
            {
                foreach (bool wert in new[] { true, false })
                {
                    vorhanden = wert;
                    menue(frm, "ausgabePrüfberichtToolStripMenuItem_Click");
                    angenommen.Add(frm.check_serialfile("SN-NEU"));
                }
            });

            // With the flag on, SN-NEU, which has no file, is refused; with it off, it passes.
            // Both happen in the same window, without a restart.
            Assert.Equal(new[] { false, true }, angenommen);
        }

        [Fact]
        public void Toleranzen_zeigen_Vorgaben_speichern_Schritte_und_setzen_zurueck()
        {
            Station.einstellungen();
            File.Delete(Station.pfad("pruef_config_safe_one_xd.shsw"));
            File.Delete(Station.pfad("pruef_config_safe_one_xs.shsw"));
            frm_pruefsystem frm = Station.hauptfenster();
            // Reset keeps an editor alive, so the set makes sure each form is handled only once.
            HashSet<Form> bedient = new HashSet<Form>();
            List<string[][]> zmv = new List<string[][]>();
            List<int> xd = new List<int>(), xs = new List<int>();
            Bediener b = bediener("test").bei<frm_edit_toleranzen>(f =>
            {
                // das Zurücksetzen hält die Oberfläche am Leben: jeden Editor nur einmal bedienen
                if (!bedient.Add(f))
                    return;
                xd.Add(zeige(f, "safe_one_xd").Length);
                xs.Add(zeige(f, "safe_one_xs").Length);
                zmv.Add(zeige(f, "zmv"));
                // First editor: row 2, column 3 of the zmv grid goes from "0.2" to "0.35", then OK
                // saves it.
                if (bedient.Count == 1)
                {
                    Station.feld<DataGridView>(f, "dgv_schritte").Rows[2].Cells[3].Value = "0.35";
                    Station.klick(f, "cmd_ok");
                }
                else if (bedient.Count == 2)
                    Station.klick(f, "button1");
                else
                    Station.klick(f, "cmd_abbrechen");
            });

            b.fahre(() =>
            {
                // Two menu calls give three editors, because the reset opens one more.
                menue(frm, "tsm_toleranzenm_Click");
                menue(frm, "tsm_toleranzenm_Click");
            });

            // fehlende XD/XS-Dateien: Vorgaben; gespeichert, dann wieder gezeigt
            Assert.Equal(new[] { 46, 46, 46 }, xd);
            Assert.Equal(new[] { 28, 28, 28 }, xs);
            Assert.Equal("0.2", zmv[0][2][3]);
            Assert.Equal("0.35", zmv[1][2][3]);
            Assert.Equal(46, File.ReadAllLines(Station.pfad("pruef_config_safe_one_xd.shsw")).Length);
            // Zurücksetzen: gesichert unter Datumspräfix, entfernt, Editor neu geöffnet
            Assert.Empty(zmv[2]);
            foreach (string name in new[] { "drv", "dsv", "inv", "iov", "niv", "siv", "zmv", "zmv_31", "zmv_t", "zmvk", "zmvk_t", "biv", "biv_oh", "safe_one_ds" })
            {
                Assert.False(File.Exists(Station.pfad("pruef_config_" + name + ".shsw")), name);
                // Each backup name starts with an 8-digit date and a 6-digit time, joined by '_'.
                Assert.Single(Directory.GetFiles(Station.pfad(""), "*_pruef_config_" + name + ".shsw"),
                              d => System.Text.RegularExpressions.Regex.IsMatch(Path.GetFileName(d), "^\\d{8}_\\d{6}_pruef_config_" + name + "\\.shsw$"));
            }
            // The backup keeps the edited value, so it is a copy of the saved file.
            Assert.Contains(";0.35;", File.ReadAllText(Directory.GetFiles(Station.pfad(""), "*_pruef_config_zmv.shsw").Single()));
        }

        [Fact]
        public void Falsches_Passwort_und_Abbrechen_aendern_nichts()
        {
            Station.einstellungen();
            // Sets "geheim" as the password; after check_passwd, "test" is refused.
            Station.schreibe("passwd.aim", "passwd;geheim");
            frm_pruefsystem frm = Station.hauptfenster();
            Station.rufe(frm, "check_passwd");
            // Snapshot before both runs; the same snapshot must match afterwards.
            string vorher = einstellungen_stand();
            Bediener falsch = bediener("test");
            Bediener abbrechen = bediener("geheim").bei<frm_edit_config>(aendern_und_abbrechen).bei<Frm_edit_geraete_ip>(aendern_und_abbrechen)
                .bei<frm_edit_ausgabe>(aendern_und_abbrechen).bei<frm_edit_toleranzen>(aendern_und_abbrechen)
                .bei<frm_edit_applikationen>(aendern_und_abbrechen).bei<frm_edit_parameter>(aendern_und_abbrechen);

            falsch.fahre(() => { foreach (string handler in menues) menue(frm, handler); });
            abbrechen.fahre(() => { foreach (string handler in menues) menue(frm, handler); });

            // All six menus refuse "test" with the same message.
            Assert.Equal(Enumerable.Repeat("Zugang verweigert!", 6), falsch.meldungen);
            // A wrong password opens no editor, only the prompt and message boxes.
            Assert.Equal(new[] { "frm_passwort", "MessageBoxForm" }, falsch.dialoge.Distinct());
            Assert.Equal(new[] { "frm_edit_config", "Frm_edit_geraete_ip", "frm_edit_ausgabe", "frm_edit_toleranzen", "frm_edit_applikationen", "frm_edit_parameter" },
                         abbrechen.dialoge.Where(d => d != "frm_passwort"));
            Assert.Equal(vorher, einstellungen_stand());
        }

        // jedes Feld des Editors ändern, dann Abbrechen
        static void aendern_und_abbrechen(Form f)
        {
            // Walks the control tree breadth-first, so nested controls such as those in group
            // boxes are changed too.
            Queue<Control> controls = new Queue<Control>(f.Controls.Cast<Control>());
            while (controls.Count > 0)
            {
                Control c = controls.Dequeue();
                if (c is TextBox)
                    c.Text = "9";
                else if (c is CheckBox)
                    ((CheckBox)c).Checked = !((CheckBox)c).Checked;
                else if (c is DataGridView && ((DataGridView)c).Rows.Count > 1)
                    ((DataGridView)c).Rows[0].Cells[2].Value = "9";
                foreach (Control k in c.Controls)
                    controls.Enqueue(k);
            }
            // Cancel must discard all the changes above; the unchanged snapshot checks this.
            Station.klick(f, "cmd_abbrechen");
        }
    }
}
