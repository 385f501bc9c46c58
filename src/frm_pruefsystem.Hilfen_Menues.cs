using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace GUI
{
    public partial class frm_pruefsystem : Form
    {
        #region Allgemein

        // Mono löst Load aus, bevor es das Fenster zeigt, und übergeht darum das Show() in Load:
        // das Hauptfenster bliebe bis zum Ende des Starts unsichtbar. Unter Mono daher hier zeigen.
        protected override void OnLoad(EventArgs e)
        {
            if (Type.GetType("Mono.Runtime") != null)
            {
                base.SetVisibleCore(false);
                base.SetVisibleCore(true);
            }
            base.OnLoad(e);
        }

        // "Debug" in einem Debug-Build, sonst die Assembly-Version
        public string version()
        {
#if DEBUG
            return "Debug";
#else
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
#endif
        }

        // Zeitstempel als Präfix für Sicherungskopien, z.B. 20261218_101500_
        public string get_version_zeit()
        {
            return DateTime.Now.ToString("yyyyMMdd_HHmmss_");
        }

        // wartet ms Millisekunden, das Fenster bleibt bedienbar
        public void system_pause(int ms)
        {
            Stopwatch uhr = Stopwatch.StartNew();
            while (uhr.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public string get_modul_name(int typ)
        {
            switch (typ)
            {
                case 1: return "ZMV";
                case 2: return "ZMVK";
                case 3: return "DSV";
                case 4: return "IOV";
                case 5:
                case 16: return "ZMV APP3";
                case 6: return "ZMVK APP3";
                case 7: return "ZMVT";
                case 8: return "ZMVT APP3";
                case 9: return "DRV";
                case 10: return "ZMVKT";
                case 11: return "ZMVKT APP3";
                case 12: return "ZMV31";
                case 13: return "INV";
                case 14: return "NIV";
                case 15: return "SIV";
                case 17: return "RMV";
                case 18: return "BIV";
                case 19: return "BIV oH";
                case 20: return "SafeOne DS";
                case 21: return "SafeOne XD";
                case 22: return "SafeOne XS";
                case 101:
                case 105: return "ZMV V4";
                case 102:
                case 106: return "ZMVK V4";
                default: return "unbekannt";
            }
        }

        // Auslieferungsapplikation aus app_pfad_auslief.shsw in temp_auslief.shsw stellen, die
        // Datei, die die DLL als App_Ausliefer bekommt. true nur, wenn ein Pfad hinterlegt ist.
        public bool make_auslieferungsapp(int typ)
        {
            string[] zeilen = File.Exists(config_dir + "app_pfad_auslief.shsw") ? File.ReadAllLines(config_dir + "app_pfad_auslief.shsw") : new string[0];
            Auslieferungsapp = zeilen.Length > 0 ? zeilen[0].Trim() : "";
            File.WriteAllText(config_dir + "temp_auslief.shsw", Auslieferungsapp);
            return Auslieferungsapp != "";
        }

        #endregion

        #region COM-Ports

        // COM-Ports vor jedem Modul neu starten
        private void rest_com_port()
        {
            starte_pnputil("/restart-device /class Ports");
        }

        // COM-Ports nach jedem Modul entfernen
        private void del_comport()
        {
            starte_pnputil("/remove-device /class Ports");
        }

        // vergebene COM-Nummern freigeben
        private void reset_com_port_reg()
        {
            try
            {
                using (RegistryKey arbiter = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\COM Name Arbiter", true))
                {
                    if (arbiter != null)
                        arbiter.DeleteValue("ComDB", false);
                }
            }
            catch (Exception ex)
            {
                alg.add_debug_log("reset_com_port_reg(), " + ex.Message, log_pfad);
            }
        }

        private void starte_pnputil(string argumente)
        {
            try
            {
                ProcessStartInfo info = new ProcessStartInfo("pnputil", argumente);
                info.UseShellExecute = false;
                info.CreateNoWindow = true;
                using (Process pnputil = Process.Start(info))
                {
                    pnputil.WaitForExit();
                    alg.add_debug_log("pnputil " + argumente + ", Exitcode: " + pnputil.ExitCode.ToString(), log_pfad);
                }
            }
            catch (Exception ex)
            {
                alg.add_debug_log("pnputil " + argumente + ", " + ex.Message, log_pfad);
            }
        }

        #endregion

        #region Menüsteuerung Extras

        // Passwort abfragen, dann den Editor zeigen, wie tsm_geraet_ip_Click. Liefert der Editor
        // Retry (Zurücksetzen), wird er neu geöffnet.
        private DialogResult zeige_editor(ToolStripMenuItem menue, Func<Form> neuer_editor)
        {
            DialogResult ergebnis = DialogResult.Cancel;
            menue.Enabled = false;
            frm_passwort pwd = new frm_passwort(this);
            if (pwd.ShowDialog() == DialogResult.OK)
            {
                this.Enabled = false;
                do
                {
                    ergebnis = neuer_editor().ShowDialog();
                } while (ergebnis == DialogResult.Retry);
            }
            else
            {
                MessageBox.Show("Zugang verweigert!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.Enabled = true;
            menue.Enabled = true;
            return ergebnis;
        }

        private void TMS_allconfig_Click(object sender, EventArgs e)
        {
            if (zeige_editor(TMS_allconfig, () => new frm_edit_config(this)) == DialogResult.OK)
            {
                lade_config_algemein();
                Label_configuration();
            }
        }

        private void ausgabePrüfberichtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (zeige_editor(ausgabePrüfberichtToolStripMenuItem, () => new frm_edit_ausgabe(this)) == DialogResult.OK)
                get_ausgabe_art();
        }

        private void tsm_toleranzenm_Click(object sender, EventArgs e)
        {
            if (zeige_editor(tsm_toleranzenm, () => new frm_edit_toleranzen(this)) == DialogResult.OK)
                check_Prueftoleranz();
        }

        private void tsm_pruef_applications_Click(object sender, EventArgs e)
        {
            if (zeige_editor(tsm_pruef_applications, () => new frm_edit_applikationen(this)) == DialogResult.OK)
                check_Applications();
        }

        private void TSM_Pruefparameter_Click(object sender, EventArgs e)
        {
            zeige_editor(TSM_Pruefparameter, () => new frm_edit_parameter(this));
        }

        #endregion

        #region Prüfungssteuerung

        // nächstes Modul im Einzelschritt prüfen
        private void TSM_pruef_hold_Click(object sender, EventArgs e)
        {
            hold_on = true;
        }

        // nächstes Modul bei Fehler weiter prüfen
        private void tsm_beiFehlerPrüfungFortsetzen_Click(object sender, EventArgs e)
        {
            ignore_error = true;
        }

        private void cmd_abbrechen_Click(object sender, EventArgs e)
        {
            pruefung_laeuft_abbrechen = true;
            ablauf_abbrechen(ablauf);
        }

        private void cmd_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // Beginn eines Moduls: pruefung_neu zählt insgesamt hoch und zeigt es, bevor es prüft
        private void lbl_ges_TextChanged(object sender, EventArgs e)
        {
            pruefzeitpunkt = DateTime.Now;
        }

        // Sekunden seit Beginn des laufenden Moduls. Der Timer tickt nur, wenn die Oberfläche
        // Nachrichten verarbeitet, daher wird gemessen statt gezählt.
        private void trm_device_Tick(object sender, EventArgs e)
        {
            if (pruefung_laeuft)
                pruef_sec = (int)(DateTime.Now - pruefzeitpunkt).TotalSeconds;
        }

        #endregion
    }
}
