/*
 * Checks how the main window stores finished test results through its private Pruefung_save: in
 * the report file, in MySQL and as a network capture. The helper ergebnis fills the result lists
 * and labels the way a finished run would. hauptfenster rewrites ausgabe.torrara before the window
 * is built, so its first line selects the output kind and the database line carries the password
 * and test database. Each test runs its calls inside Bediener.fahre, which answers any message
 * box, and checks the collected messages afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using GUI;
using GUI.Global;
using MySql.Data.MySqlClient;
using SharpPcap;
using SharpPcap.LibPcap;
using Xunit;

namespace Pruefsystem.Tests
{
    // Pruefung_save: Bericht je Seriennummer, Datenbank, Fehlermeldung; Mitschnitt je Prüfling
    public class ErgebnisseTests
    {
        /// <summary>
        /// The database named in the written settings. The database test drops it before and after
        /// its run, so Pruefung_save has to create it.
        /// </summary>
        const string db_name = "pruef_ergebnisse_test";

        // Ergebnisse, wie ein Prüfablauf sie hinterlässt: Schritt {name, min, max, ist}, ok_nio "1"/"0"
        static void ergebnis(frm_pruefsystem frm, string serial, bool ok, string[][] schritte, string[] ok_nio)
        {
            // lst_pruefung is private, so it is fetched by reflection. Each step array becomes one
            // row, first entry as item text and the rest as subitems; the report writes it tab
            // separated, e.g. {"01-P0.0.0","0.1","0.2","0.15"} becomes
            // "01-P0.0.0\t0.1\t0.2\t0.15\t".
            ListView lst_pruefung = Station.feld<ListView>(frm, "lst_pruefung");
            lst_pruefung.Items.Clear();
            foreach (string[] s in schritte)
                lst_pruefung.Items.Add(new ListViewItem(s));
            // One ok flag per step is expected; the database test passes fewer flags than steps on
            // purpose to provoke an error.
            frm.lst_ok_nio.Items.Clear();
            foreach (string o in ok_nio)
                frm.lst_ok_nio.Items.Add(o);
            frm.lbl_serial.Text = serial;
            frm.geprüft_ok = ok;
        }

        static frm_pruefsystem hauptfenster(string ausgabe, string pass)
        {
            Station.einstellungen();
            // Keeps the layout of the default settings but puts the given output selection in the
            // first line, and pass and db_name into the database line.
            Station.schreibe("ausgabe.torrara", ausgabe, "Datenbank#", "Datenbank#127.0.0.1#pruef#" + pass + "#" + db_name + "#3306",
                             "Datei#" + Station.config_dir + "Berichte#Station_Test#0", "PCAP#127.0.0.1");
            frm_pruefsystem frm = Station.hauptfenster();
            // These values reappear in the report and in each produkt row: A-77, Art-5, module
            // type 22 resolved through get_modul_name, 17 as dauer, V1.2 and Prüfer.
            frm.lbl_Auftragsnummer.Text = "A-77";
            frm.lbl_Artikelnummer.Text = "Art-5";
            frm.modul_typ = 22;
            frm.pruef_sec = 17;
            frm.modul_version = "V1.2";
            frm.user_name = "Prüfer";
            return frm;
        }

        static void db_befehl(string sql)
        {
            // Connects without a database, so DROP DATABASE works even when the test database does
            // not exist; this password is fixed and independent of the one under test.
            using (MySqlConnection con = new MySqlConnection("Server=127.0.0.1;User ID=pruef;Password=pruef"))
            {
                con.Open();
                new MySqlCommand(sql, con).ExecuteNonQuery();
            }
        }

        [Fact]
        public void Bericht_haengt_beide_Pruefungen_einer_Seriennummer_an()
        {
            // Ausgabe#0#0#1#0 selects only the report file.
            frm_pruefsystem frm = hauptfenster("Ausgabe#0#0#1#0", "pruef");
            Bediener bediener = new Bediener();
            string[][] schritte = { new[] { "01-P0.0.0", "0.1", "0.2", "0.15" }, new[] { "02-P1.0.0", "1", "2", "1.5" } };

            bediener.fahre(() =>
            {
                ergebnis(frm, "SN-100", true, schritte, new[] { "1", "1" });
                Station.rufe(frm, "Pruefung_save");
                // The first report is already written, so changing the shared array only affects
                // the second save, whose report must show 7 while the first block keeps 1.5.
                schritte[1][3] = "7";
                ergebnis(frm, "SN-100", false, schritte, new[] { "1", "0" });
                Station.rufe(frm, "Pruefung_save");
            });

            string[] zeilen = File.ReadAllLines(Station.pfad("Berichte/SN-100.txt"));
            Assert.Empty(bediener.meldungen);
            // Each save appends a 19-line block to SN-100.txt instead of overwriting it, so blocks
            // start at 0 and 19. Within a block the header is at offset 14, the steps at 15 and
            // 16, a blank line at 17 and the station verdict at 18.
            Assert.Equal(2 * 19, zeilen.Length);
            foreach (int a in new[] { 0, 19 })
            {
                Assert.StartsWith("Date_Time: \t", zeilen[a]);
                Assert.Equal("Serial \tSN-100", zeilen[a + 4]);
                Assert.Equal("Auftragsnummer \tA-77", zeilen[a + 5]);
                Assert.Equal("Anz_Pruefung \t2", zeilen[a + 7]);
                Assert.Equal("Name der Prüfung\tmin\tmax\tist", zeilen[a + 14]);
                Assert.Equal("01-P0.0.0\t0.1\t0.2\t0.15\t", zeilen[a + 15]);
                Assert.Equal("", zeilen[a + 17]);
            }
            // Only the verdict lines differ between the blocks: Gut_geprüft and
            // [Station_Test]=[OK] or [NIO] follow geprüft_ok.
            Assert.Equal("Gut_geprüft \tTrue", zeilen[3]);
            Assert.Equal("02-P1.0.0\t1\t2\t1.5\t", zeilen[16]);
            Assert.Equal("[Station_Test]=[OK]", zeilen[18]);
            Assert.Equal("Gut_geprüft \tFalse", zeilen[22]);
            Assert.Equal("02-P1.0.0\t1\t2\t7\t", zeilen[35]);
            Assert.Equal("[Station_Test]=[NIO]", zeilen[37]);
        }

        [Fact]
        public void Datenbank_wird_angelegt_mit_Produkt_je_Pruefling_und_Ergebnis_je_Schritt()
        {
            db_befehl("DROP DATABASE IF EXISTS " + db_name);
            // Ausgabe#0#1#0#0 selects only the database.
            frm_pruefsystem frm = hauptfenster("Ausgabe#0#1#0#0", "pruef");
            Bediener bediener = new Bediener();
            try
            {
                bediener.fahre(() =>
                {
                    ergebnis(frm, "SN-1", true, new[] { new[] { "01-P0.0.0", "0.1", "0.2", "0.15" }, new[] { "02-P1.0.0", "1", "2", "1.5" } }, new[] { "1", "1" });
                    Station.rufe(frm, "Pruefung_save");
                    ergebnis(frm, "SN-2", false, new[] { new[] { "01-P0.0.0", "0.1", "0.2", "0.9" } }, new[] { "0" });
                    Station.rufe(frm, "Pruefung_save");
                    // der zweite Schritt ohne Markierung: beide Versuche scheitern, nichts bleibt halb gespeichert
                    ergebnis(frm, "SN-3", true, new[] { new[] { "01-P0.0.0", "0.1", "0.2", "0.15" }, new[] { "02-P1.0.0", "1", "2", "1.5" } }, new[] { "1" });
                    Station.rufe(frm, "Pruefung_save");
                });

                // Only the SN-3 save produces a message; SN-1 and SN-2 are stored without one.
                Assert.Single(bediener.meldungen);
                Assert.StartsWith("Datenbankfehler! Konnte dynamische Values", bediener.meldungen[0]);
                List<string> produkte = new List<string>(), ergebnisse = new List<string>();
                using (MySqlConnection con = new MySqlConnection("Server=127.0.0.1;User ID=pruef;Password=pruef;Database=" + db_name))
                {
                    con.Open();
                    using (MySqlDataReader r = new MySqlCommand("SELECT geprueft_ok, serial, auftragsnummer, artikelnummer, modul_name, anz_pruefungen, dauer, pruefverlauf, software_version, modul_version, user_name FROM produkt ORDER BY id", con).ExecuteReader())
                        while (r.Read())
                            produkte.Add(string.Join("|", Enumerable.Range(0, r.FieldCount).Select(i => Convert.ToString(r.GetValue(i)))));
                    using (MySqlDataReader r = new MySqlCommand("SELECT p.serial, e.ok, e.name, e.`min`, e.`max`, e.wert FROM ergebnis e JOIN produkt p ON p.id = e.produkt_id ORDER BY e.id", con).ExecuteReader())
                        while (r.Read())
                            ergebnisse.Add(string.Join("|", Enumerable.Range(0, r.FieldCount).Select(i => Convert.ToString(r.GetValue(i)))));
                }
                string version = (string)Station.rufe(frm, "version"), modul = frm.get_modul_name(22);
                // anz_pruefungen counts the steps and pruefverlauf joins the ok flags with a
                // trailing comma each, so flags "1","1" give "1,1,".
                Assert.Equal(new[] { "True|SN-1|A-77|Art-5|" + modul + "|2|17|1,1,|" + version + "|V1.2|Prüfer",
                                     "False|SN-2|A-77|Art-5|" + modul + "|1|17|0,|" + version + "|V1.2|Prüfer" }, produkte);
                // Each ergebnis row carries the step's ok flag, name, limits and measured value
                // and links to its produkt through produkt_id.
                Assert.Equal(new[] { "SN-1|True|01-P0.0.0|0.1|0.2|0.15", "SN-1|True|02-P1.0.0|1|2|1.5", "SN-2|False|01-P0.0.0|0.1|0.2|0.9" }, ergebnisse);
            }
            finally
            {
                db_befehl("DROP DATABASE IF EXISTS " + db_name);
            }
        }

        [Fact]
        public void Falsches_Datenbankpasswort_endet_nach_den_Versuchen_in_einer_Meldung()
        {
            // The password falsch makes the server refuse every login attempt.
            frm_pruefsystem frm = hauptfenster("Ausgabe#0#1#0#0", "falsch");
            Bediener bediener = new Bediener();

            bediener.fahre(() =>
            {
                ergebnis(frm, "SN-3", true, new[] { new[] { "01-P0.0.0", "0.1", "0.2", "0.15" } }, new[] { "1" });
                Station.rufe(frm, "Pruefung_save");
            });

            // The retries show up only in the debug_*.log files in the config folder. Both retry
            // lines must be logged, yet the operator sees a single message carrying the server's
            // Access denied text.
            string log = string.Concat(Directory.GetFiles(Station.pfad(""), "debug_*.log").Select(File.ReadAllText));
            Assert.Contains("Retrys:2/3", log);
            Assert.Contains("Retrys:1/3", log);
            Assert.Single(bediener.meldungen);
            Assert.StartsWith("Pruefung_save(), Datenbankfehler!", bediener.meldungen[0]);
            Assert.Contains("Access denied", bediener.meldungen[0]);
        }

        [Fact]
        public void Mitschnitt_je_Pruefling_liegt_lesbar_im_PCAP_Ordner()
        {
            // Ausgabe#0#0#0#1 selects only the capture output.
            frm_pruefsystem frm = hauptfenster("Ausgabe#0#0#0#1", "pruef");
            // wie Load: PCAP-Ordner, Mitschnitt, Geräte verbinden (init mit der Adresse)
            frm.net_dump_pfad = Station.config_dir + "\\PCAP\\";
            frm.generate_config_dir();
            // dump_net is private and is set by reflection before the devices are initialised.
            Station.setze(frm, "dump_net", new dump_network());
            Assert.True((bool)Station.rufe(frm, "init_geraete_klassen"));
            Station.rufe(frm, "verbinde_device", false);
            // A quantity of one piece; should the serial dialog open a second time, the handler
            // below cancels it.
            frm.lbl_menge.Text = "1";
            // Reading Handle creates the window's native handle without showing the form.
            IntPtr griff = frm.Handle;

            // der Treiber-Ersatz macht keinen Verkehr: UDP an 127.0.0.1, solange die Prüfung läuft
            bool fertig = false;
            // Sends three bytes every 100 ms for at most 300 rounds, about 30 seconds, and stops
            // earlier once fertig is set after the run.
            Thread verkehr = new Thread(() =>
            {
                using (UdpClient udp = new UdpClient())
                    for (int i = 0; i < 300 && !fertig; i++)
                    {
                        udp.Send(new byte[] { 1, 2, 3 }, 3, "127.0.0.1", 47111);
                        Thread.Sleep(100);
                    }
            });
            int serials = 0;
            Bediener bediener = new Bediener()
                .bei<frm_serial>(f =>
                {
                    // serials counts the prompts: the first gets SN-PCAP and OK, any later one is
                    // cancelled.
                    if (serials++ > 0)
                    {
                        Station.klick(f, "cmd_abbrechen");
                        return;
                    }
                    Station.eingabe(f, "txt_serial", "SN-PCAP");
                    Station.klick(f, "cmd_ok");
                })
                .bei<frm_Meldungen>(f => Station.klick(f, "cmd_ok"));

            verkehr.Start();
            try
            {
                bediener.fahre(() => Station.rufe(frm, "pruefung_neu"));
            }
            finally
            {
                // Stopping and joining in finally keeps the sender from outliving a failed run.
                fertig = true;
                verkehr.Join();
            }

            Assert.True(frm.geprüft_ok);
            // Exactly one capture file for the one piece, named after the serial, an underscore,
            // digits and .pcap.
            string[] dateien = Directory.GetFiles(Station.pfad("PCAP"));
            Assert.Single(dateien);
            Assert.Matches("SN-PCAP_[0-9]+\\.pcap$", dateien[0]);
            CaptureFileReaderDevice leser = new CaptureFileReaderDevice(dateien[0]);
            leser.Open();
            int pakete = 0;
            PacketCapture paket;
            // Reading the file back with SharpPcap shows that it is a readable capture holding at
            // least one packet.
            while (leser.GetNextPacket(out paket) == GetPacketStatus.PacketRead)
                pakete++;
            leser.Close();
            Assert.True(pakete > 0);
        }
    }
}
