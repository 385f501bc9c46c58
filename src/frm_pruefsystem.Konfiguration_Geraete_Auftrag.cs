  /*
   * Reads the test station's configuration files from config_dir, opens the device connections
   * through the native handle ablauf, and runs the order loop that tests one unit after another.
   * lade_config_algemein and get_ausgabe_art set the flags that Label_configuration,
   * check_serialfile and the test loop read, so they must run before those. The ablauf handle is
   * created by init_geraete_klassen and used by verbinde_device; a status-only pass releases it
   * again, while Pruefung_init keeps it open for a test and the closing handler releases it. A new
   * order goes from the menu through init_auftrag and the device check to erfasse_auftrag and
   * init_prüfung, and ends in the blocking loop in pruefung_neu. verbinde_device fills
   * device_status, fuelle_geraete_name fills device with matching entries, and aktu_geraete_status
   * reads device_status.
   */
  using GUI.Global;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Threading;
using System.IO;
using System.Runtime.InteropServices;


namespace GUI
{
    public partial class frm_pruefsystem : Form
    {
        //schaut welche Labels zugänglich sein sollten
        private void Label_configuration()
        {
            // With artikelnummer off, the two article labels keep their current visibility and are
            // only greyed to light blue; the other two flags show or hide their label pairs
            // instead.
            if (artikelnummer)
            {
                lbl_anz_artikelnummer.Visible = true;
                lbl_Artikelnummer.Visible = true;
                // The input label is hidden whenever the article number is shown.
                lbl_Artikelnummer_Eingabe.Visible = false;
                lbl_anz_artikelnummer.ForeColor = Color.Black;
                lbl_Artikelnummer.ForeColor = Color.Black;
            }
            else
            {
                lbl_anz_artikelnummer.ForeColor = Color.LightBlue;
                lbl_Artikelnummer.ForeColor = Color.LightBlue;
            }
            if (auftragsnummer)
            {
                lbl_anz_auftragsnummer.Visible = true;
                lbl_Auftragsnummer.Visible = true;
            }
            else
            {
                lbl_anz_auftragsnummer.Visible = false;
                lbl_Auftragsnummer.Visible = false;
            }
            if (mengen_eingabe)
            {
                label6.Visible = true;
                lbl_menge.Visible = true;
            }
            else
            {
                label6.Visible = false;
                lbl_menge.Visible = false;
            }
            // When none of the three fields is enabled, groupBox1 is hidden and groupBox2 moves
            // left into its place. Each branch sets both boxes, so calling this again after a flag
            // changes restores either layout.
            if (!auftragsnummer && !artikelnummer && !mengen_eingabe)
            {
                groupBox1.Visible = false;
                groupBox2.Location = new Point(360, 20);
            }
            else
            {
                groupBox1.Visible = true;
                groupBox2.Location = new Point(508, 20);
            }
        }

        //generiert standard Ordner
        public void generate_config_dir()
        {
            // Directory.CreateDirectory returns the existing directory when it is already there
            // and also creates missing parent folders, so this can run on every start; the Exists
            // check reports a directory that is still absent after the call.
            DirectoryInfo di = Directory.CreateDirectory(config_dir);
            if (!di.Exists)
            {
                MessageBox.Show("Konfigverzeichnis konnte nicht erstellt werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Close does not leave this method, so the remaining directories are still created
                // after the message.
                this.Close();
            }
            DirectoryInfo di2 = Directory.CreateDirectory(net_dump_pfad);
            if (!di2.Exists)
            {
                MessageBox.Show("PCAP_DIR konnte nicht erstellt werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
            DirectoryInfo di3 = Directory.CreateDirectory(log_pfad);
            if (!di3.Exists)
            {
                MessageBox.Show("Logpfad konnte nicht erstellt werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        //prüft gemeinsame Konfigurationsdatei
        private bool lade_config_algemein()
        {
            try
            {
                string[] lines = System.IO.File.ReadAllLines(config_dir + "config.torrara");
                string[] line;
                line = lines[0].Split(';');
                // Only this first flag ignores case; the other lines must contain exactly
                // lowercase "true", so "True" there reads as false.
                if (line[1].ToLower() == "true")
                    einheiten = true;
                else
                    einheiten = false;
                line = lines[1].Split(';');
                if (line[1] == "true")
                    artikelnummer = true;
                else
                    artikelnummer = false;
                line = lines[2].Split(';');
                if (line[1] == "true")
                    artikelnummer_auto = true;
                else
                    artikelnummer_auto = false;
                line = lines[3].Split(';');
                if (line[1] == "true")
                    auftragsnummer = true;
                else
                    auftragsnummer = false;
                line = lines[4].Split(';');
                if (line[1] == "true")
                    auftragsnummer_auto = true;
                else
                    auftragsnummer_auto = false;
                line = lines[5].Split(';');
                if (line[1] == "true")
                    mengen_eingabe = true;
                else
                    mengen_eingabe = false;
                line = lines[6].Split(';');
                if (line[1] == "true")
                    simple_auftrag = true;
                else
                    simple_auftrag = false;
                line = lines[7].Split(';');
                if (line[1] == "true")
                    benutzername = true;
                else
                    benutzername = false;

                return true;
            }
            catch
            {
                MessageBox.Show("Kann allgemeine Konfiguration nicht auslesen.", "Fehler!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        //serial bereits vorhanden?
        public bool check_serialfile(string serial)
        {
            // File.Exists on "<ausgabe_file_speicherort>\<serial>.txt" runs only when both file
            // output and datei_vorhanden are on; in every other configuration the answer is true
            // without touching the disk. For example, serial "A1" checks "A1.txt" inside the
            // storage folder.
            if (ausgabe_File && datei_vorhanden)
            {
                return System.IO.File.Exists(ausgabe_file_speicherort + "\\" + serial + ".txt");
            }
            else
                return true;
        }

        //prüft ob die konfigurationsdatei existiert
        private bool check_Prueftoleranz()
        {
            try
            {
                // The contents are discarded, and reading only proves that each tolerance file
                // exists and can be read. The first missing file jumps to the catch, so one
                // message covers all fifteen files.
                System.IO.File.ReadAllLines(config_dir + "pruef_config_dsv.shsw");
                System.IO.File.ReadAllLines(config_dir + "pruef_config_iov.shsw");
                System.IO.File.ReadAllLines(config_dir + "pruef_config_zmv.shsw");
                System.IO.File.ReadAllLines(config_dir + "pruef_config_zmvk.shsw");
                System.IO.File.ReadAllLines(config_dir + "pruef_config_zmv_t.shsw");
                System.IO.File.ReadAllLines(config_dir + "pruef_config_drv.shsw");
                System.IO.File.ReadAllLines(config_dir + "pruef_config_zmvk_t.shsw");
                System.IO.File.ReadAllLines(config_dir + "pruef_config_zmv_31.shsw");
                System.IO.File.ReadAllLines(config_dir + "pruef_config_inv.shsw");
                System.IO.File.ReadAllLines(config_dir + "pruef_config_niv.shsw");
                System.IO.File.ReadAllLines(config_dir + "pruef_config_siv.shsw");
                System.IO.File.ReadAllLines(config_dir + "pruef_config_biv.shsw");
                System.IO.File.ReadAllLines(config_dir + "pruef_config_biv_oH.shsw");
                System.IO.File.ReadAllLines(config_dir + "pruef_config_safe_one_ds_all.shsw");
                System.IO.File.ReadAllLines(config_dir + "pruef_config_safe_one_ds_io.shsw");
                return true;
            }
            catch
            {
                MessageBox.Show("Kann Konfiguration für Prüftoleranzen nicht auslesen.", "Fehler!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        private bool check_Applications()
        {
            try
            {
                // Same existence test as check_Prueftoleranz, run here on the eighteen application
                // path files; any failure gives one message and false.
                System.IO.File.ReadAllLines(config_dir + "app_pfad_zmv.shsw");
                System.IO.File.ReadAllLines(config_dir + "app_pfad_zmvk.shsw");
                System.IO.File.ReadAllLines(config_dir + "app_pfad_dsv.shsw");
                System.IO.File.ReadAllLines(config_dir + "app_pfad_iov.shsw");
                System.IO.File.ReadAllLines(config_dir + "app_pfad_auslief.shsw");
                System.IO.File.ReadAllLines(config_dir + "app_pfad_zmv_t.shsw");
                System.IO.File.ReadAllLines(config_dir + "app_pfad_drv.shsw");
                System.IO.File.ReadAllLines(config_dir + "app_pfad_zmvk_t.shsw");
                System.IO.File.ReadAllLines(config_dir + "app_pfad_zmv_31.shsw");
                System.IO.File.ReadAllLines(config_dir + "app_pfad_inv.shsw");
                System.IO.File.ReadAllLines(config_dir + "app_pfad_niv.shsw");
                System.IO.File.ReadAllLines(config_dir + "app_pfad_siv.shsw");
                System.IO.File.ReadAllLines(config_dir + "app_pfad_zmv_v4.shsw");
                System.IO.File.ReadAllLines(config_dir + "app_pfad_zmvk_v4.shsw");
                System.IO.File.ReadAllLines(config_dir + "app_pfad_biv.shsw");
                System.IO.File.ReadAllLines(config_dir + "app_pfad_biv_oh.shsw");
                System.IO.File.ReadAllLines(config_dir + "app_pfad_safe_one_ds.shsw");
                System.IO.File.ReadAllLines(config_dir + "app_pfad_safe_one_ds_2.shsw");
                return true;
            }
            catch
            {
                MessageBox.Show("Kann Konfiguration für Prüfapplikationen nicht auslesen.", "Fehler!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        // Passwort
        private bool check_passwd()
        {
            try
            {
                // The password is the second ';'-field of the first line. A missing file, an empty
                // file or a line without ';' returns false without a message and leaves passwd
                // unchanged.
                string[] lines = System.IO.File.ReadAllLines(config_dir + "passwd.aim");
                string[] line;
                line = lines[0].Split(';');
                passwd = line[1];
                return true;
            }
            catch
            {
                return false;
            }
        }

        private bool check_parameter()
        {
            try
            {
                string[] lines = System.IO.File.ReadAllLines(config_dir + "pruef_config_parameter.shsw");
                // Only the line count is checked: the parameter file must have exactly eleven
                // lines. Its contents are not parsed here, and a missing file gives false without
                // a message.
                if (lines.Length == 11)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        //prüft ob gw == 1 eine Addresse hat
        private bool check_gw_devs()
        {
            try
            {
                // The gateway file must have exactly two lines; verbinde_device later parses them
                // as numbers and passes them on only when both are non-zero.
                string[] lines = System.IO.File.ReadAllLines(config_dir + "geraete_gw.torrara");
                if (lines.Length == 2)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        private bool get_ausgabe_art()
        {
            try
            {
                string[] lines = System.IO.File.ReadAllLines(config_dir + "ausgabe.torrara");
                string[] line;

                //suche ob unterschrift
                line = lines[0].Split('#');
                // Any value other than exactly "1" counts as off, including a value with trailing
                // spaces.
                if (line[1] == "1")
                    ausgabe_Unterschrift = true;
                else
                    ausgabe_Unterschrift = false;
                //suche database
                if (line[2] == "1")
                    ausgabe_Database = true;
                else
                    ausgabe_Database = false;
                //suche datei
                if (line[3] == "1")
                    ausgabe_File = true;
                else
                    ausgabe_File = false;
                //suche net_dump
                if (line[4] == "1")
                    net_dump = true;
                else
                    net_dump = false;

                //adresse für ausgabe database
                //zeile 3
                string[] line3 = lines[2].Split('#');
                ausgabe_data_adress = line3[1];
                ausgabe_data_user = line3[2];
                ausgabe_data_pass = line3[3];
                ausgabe_data_name = line3[4];
                ausgabe_data_port = line3[5];
                //adresse für ausgabe datei
                string[] line4 = lines[3].Split('#');
                ausgabe_file_speicherort = line4[1];
                ausgabe_name = line4[2];
                if (line4[3] == "1")
                    datei_vorhanden = true;
                else
                    datei_vorhanden = false;

                // With net_dump off, a fifth line may be absent without failing the load, and
                // net_dump_ip keeps its previous value.
                if (net_dump)
                {
                    string[] line5 = lines[4].Split('#');
                    net_dump_ip = line5[1];
                }
                return true;
            }
            catch
            {
                MessageBox.Show("Kann Ausgabenkonfigurationsdatei nicht auslesen.", "Fehler!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        #region Events allgemein

        // starten des Geräte-Check-Fenster - start auftrag
        private void init_auftrag(bool restart)
        {
            // label8 stays visible while the device check dialog is built and shown, and is hidden
            // once it closes.
            label8.Visible = true;
            this.Cursor = Cursors.WaitCursor;
            // frm_device_check receives the inverse of firstrun, which is cleared right after, so
            // only the first order after startup passes false; later calls pass true, as
            // TSM_Check_Click does.
            frm_device_check check = new frm_device_check(this, !firstrun);
            firstrun = false;
            this.Cursor = Cursors.Default;
            DialogResult check_result = check.ShowDialog();
            label8.Visible = false;
            // A build whose version() reports "Debug" continues even when the device check was not
            // confirmed.
            if (check_result == DialogResult.OK|| version() == "Debug")
            {
                clear_pruefergebnis();
                // trm_device is started with a one-second interval, and DoEvents lets the emptied
                // result lists repaint before the order dialogs open.
                trm_device.Enabled = true;
                trm_device.Interval = 1000;
                Application.DoEvents();
                // An empty quantity becomes "0" so that the comparison below can parse it; since 0
                // is never above gut, that sends the order down the fresh-start branch.
                if (lbl_menge.Text == "")
                    lbl_menge.Text = "0";
                // Resume is honoured only while the requested quantity is still above the good
                // count, the rule the unit loop runs by. A finished job always starts over, even if
                // restart was requested. A non-numeric label throws, and so does any value above 32767.
                if (Convert.ToInt16(lbl_menge.Text) > gut)
                {
                    erfasse_auftrag(true, restart);
                }
                else
                {
                    erfasse_auftrag(true, false);
                }
            }
        }

        private void frm_pruefsystem_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The question is asked only when a native handle exists and ablauf_istAktiv
                // reports it busy; answering No cancels the close. Any exception in this check is
                // swallowed and closing continues.
                if (ablauf != IntPtr.Zero && ablauf_istAktiv(ablauf) != 0)
                {
                    if (MessageBox.Show("Noch bei der Prüfung. Wirklich beenden?", "Frage?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            catch
            {
            }

            //Thread beenden!!
            try
            {
                // Exceptions from aborting the worker thread are ignored, so the handle cleanup
                // and the exit below still run.
                worker.Abort();
                worker.Abort();
                worker.Abort();
                worker.Abort();
                worker.Abort();
            }
            catch { }
            try
            {
                // The native handle is released before exit when one exists.
                if (ablauf != IntPtr.Zero)
                    ablauf_clean(ref ablauf);
            }
            catch
            {
            }
            // Environment.Exit ends the whole process with code 0, including threads that are
            // still running, instead of only closing this form.
            Environment.Exit(0);
        }

        #endregion

        #region Device Verbindung
	
        //Klassen öffnen
        private bool init_geraete_klassen()
        {
		try
		{
		// The handle is zeroed before pruefung_system_init fills it by reference from
		// geraete.torrara; only a return value of 0 counts as success. An exception from the call
		// is shown with its message and gives false.
		this.ablauf = IntPtr.Zero;
		if (pruefung_system_init( ref this.ablauf, config_dir + "geraete.torrara") == 0)
			return true;
		else
			return false;
		}
		catch(Exception ex)
		{
			MessageBox.Show("Fehler DLL: " + ex.Message);
			return false;
		}
        }

        //geräteverbindeung herstellen
        private void verbinde_device(bool pruefinit)
        {
            // One status line is added to device_status per connection, in a fixed order: the
            // supply entries, index 1, index 2, then either the gateway or indexes 3, 4 and 5. One
            // supply without a gateway gives six lines; two channels with the gateway give five.
            alg.add_debug_log("verbinde_device()", log_pfad);
            if(net_dump)
                dump_net.init(net_dump_ip);
            // The status list is cleared first, so aktu_geraete_status only sees the results of
            // this pass.
            device_status.Items.Clear();
            Application.DoEvents();
            // A missing geraete.torrara throws out of this method to its caller.
            string[] lines = System.IO.File.ReadAllLines(config_dir + "geraete.torrara");

            int val, val2;
            // Short file (no line 8) or line 8 equal to "1" means one supply on
            // connection index 0. Line 8 equal to "2" means two channels on indexes 6 and 7. The
            // short-file check must come first, so that line 8 is only read when it exists.
            if (lines.Length <= 8 || (lines[8] == "1" && lines.Length > 8)) //nur von einem Gerät aus...
            {
                val = verbinde_geraete(ablauf, 0);
                if (val == 0)
                    this.device_status.Items.Add("Verbindung hergestellt");
                else
                    this.device_status.Items.Add("Fehler: " + val.ToString());
            }
            else if (lines[8] == "2" && lines.Length > 8) //zwei Geräte an 
            {
                // set Comport for CH1 - CH2
                int valCH1CH2 = verbinde_geraete(ablauf, 6);
                if (valCH1CH2 == 0)
                    this.device_status.Items.Add("Verbindung hergestellt");
                else
                    this.device_status.Items.Add("Fehler: " + valCH1CH2.ToString());
                Application.DoEvents();
                val2 = verbinde_geraete(ablauf, 7);
                //set Statusbox
                if (val2 == 0)
                    this.device_status.Items.Add("Verbindung hergestellt");
                else
                    this.device_status.Items.Add("Fehler: " + val2.ToString());     
            }
            Application.DoEvents();
            // Indexes 1 and 2 are connected in every configuration, and their two entries follow
            // the supply entries.
            val = verbinde_geraete(ablauf, 1);
            Application.DoEvents();
            val2 = verbinde_geraete(ablauf, 2);
            Application.DoEvents();
            //set Statusbox
            if (val == 0)
                this.device_status.Items.Add("Verbindung hergestellt");
            else
                this.device_status.Items.Add("Fehler: " + val.ToString());
            if (val2 == 0)
                this.device_status.Items.Add("Verbindung hergestellt");
            else
                this.device_status.Items.Add("Fehler: " + val2.ToString());
            // Line 9 selects the variant: "2" connects the gateway on index 10, anything else
            // (or no line 9) connects indexes 3, 4 and 5.
            if (lines.Length > 9 && lines[9] == "2")//schau für gw
            {
                val = verbinde_geraete(ablauf, 10);
                Application.DoEvents();
                if (val == 0)
                    this.device_status.Items.Add("Verbindung hergestellt");
                else
                    this.device_status.Items.Add("Fehler: " + val.ToString());

                try
                {

                    string[] geraete_dev = System.IO.File.ReadAllLines(config_dir + "geraete_gw.torrara");
                    // Both values are parsed as Int16 and passed to ablauf_set_gw_devs only when
                    // neither is 0. A missing file, a short file or a non-numeric line is
                    // swallowed and the call is skipped.
                    if (Convert.ToInt16(geraete_dev[0]) != 0 && Convert.ToInt16(geraete_dev[1]) != 0)
                        ablauf_set_gw_devs(ablauf, Convert.ToInt16(geraete_dev[0]), Convert.ToInt16(geraete_dev[1]));
                    
                }
                catch
                {
                }
            }
            else
            {
                int val3 = verbinde_geraete(ablauf, 3);
                Application.DoEvents();
                int val4 = verbinde_geraete(ablauf, 4);
                Application.DoEvents();
                int val5 = verbinde_geraete(ablauf, 5);
                Application.DoEvents();
                //set Statusbox
                if (val3 == 0)
                    this.device_status.Items.Add("Verbindung hergestellt");
                else
                    this.device_status.Items.Add("Fehler: " + val3.ToString());
                if (val4 == 0)
                    this.device_status.Items.Add("Verbindung hergestellt");
                else
                    this.device_status.Items.Add("Fehler: " + val4.ToString());
                if (val5 == 0)
                    this.device_status.Items.Add("Verbindung hergestellt");
                else
                    this.device_status.Items.Add("Fehler: " + val5.ToString());
            }
            // The method pauses one second after connecting and again after the optional cleanup;
            // both pauses run on the calling thread.
            Thread.Sleep(1000);
            // With pruefinit false the pass only probes the status: the handle is released and
            // zeroed, so a test must call Pruefung_init to get a new one.
            if (!pruefinit)
            {
                if (ablauf != IntPtr.Zero)
                {
                    ablauf_clean(ref ablauf);
                    ablauf = IntPtr.Zero;
                }
            }
            Thread.Sleep(1000);
        }

        //lade geräteaddressen in die listboxen
        private bool fuelle_geraete_name()
        {
            try
            {
                device.Items.Clear();
                string[] lines = System.IO.File.ReadAllLines(config_dir + "geraete.torrara");
                //DS Vario
                if (lines.Length <= 8 || (lines[8] == "1" && lines.Length > 8))
                {
                    device.Items.Add("HAMEG HMO4040 - DC Power Supply");
                    
                }
                else if (lines[8] == "2" && lines.Length > 8)
                {
                    device.Items.Add("Agilent CH1 - DC Power Supply");
                    device.Items.Add("Agilent CH2 - DC Power Supply");
                }
                // These two names take the positions of connection indexes 1 and 2, which every
                // configuration adds.
                device.Items.Add("Agilent 34451A - Multimeter");
                device.Items.Add("TORRARA Matrix 96x8");
                if (lines.Length > 9 && lines[9] == "2")
                {
                    alg.add_debug_log("fuelle_geraete_name(), SH - SW Gateway", log_pfad);
                    device.Items.Add("TORRARA Gateway");
                }
                else
                {
                    alg.add_debug_log("fuelle_geraete_name(),  SH -SW Matrix IO-Controller", log_pfad);
                    device.Items.Add("TORRARA Matrix IO-Controller");
                    device.Items.Add("Frequenzgenerator Schrank");
                    device.Items.Add("Frequenzgenerator Adapter");
                }
                return true;
            }
            catch
            {
                MessageBox.Show("Konnte Konfigurationsdatei für Geräteadressen nicht finden", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        private bool fuelle_geraete_addressen()
        {
            try
            {
                device_addresse.Items.Clear();
                string[] lines = System.IO.File.ReadAllLines(config_dir + "geraete.torrara");
                for (int i = 0; i < lines.Length; i++)
                {
                    device_addresse.Items.Add(lines[i]);
                    alg.add_debug_log("fuelle_geraete_addressen(),  " + lines[i], log_pfad);
                }
                return true;
            }
            catch
            {
                MessageBox.Show("Konnte Konfigurationsdatei für Geräteadressen nicht finden", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        //aktuallisiert geräte in statuszeile, schaut ob verbindung da ist
        public bool aktu_geraete_status(bool fast)
        {
            // With fast false this runs init and a full connect pass with pruefinit false, so the
            // handle is released afterwards; with fast true it only reads the entries left by the
            // last pass.
            if (!fast)
            {
                init_geraete_klassen();
                verbinde_device(false);
            }
            //schaut verbindung ins label
            for (int i = 0; i < device_status.Items.Count; i++)
            {
                if (device_status.Items[i].ToString() != "Verbindung hergestellt")
                    if(version() != "Debug")
                        return false;
            }
            return true;
        }

        public int get_vario_comport()
        {
            // Gives 254 when chk_proc_vario is checked, otherwise 3.
            int comport = 3;
            if (chk_proc_vario.Checked)
                comport = 254;

            return comport;
        }
        #endregion

        #region Menüsteuerung

        //device check starten
        private void TSM_Check_Click(object sender, EventArgs e)
        {
            // A full status refresh runs first, so the dialog opens with the results of a new
            // connection pass.
            aktu_geraete_status(false);
            frm_device_check check = new frm_device_check(this,true);
            check.ShowDialog();
        }
        //Neuer Auftrag
        private void TSM_auftrag_Click(object sender, EventArgs e)
        {
            // A non-empty article number means an order is loaded: Yes starts a new one, No
            // resumes it, and Cancel does nothing. Without an article number a new order always
            // starts.
            if (lbl_Artikelnummer.Text != "")
            {
                DialogResult result_button = MessageBox.Show("Wollen Sie wirklich einen neuen Auftrag erfassen? \nBei nein wird der alte Auftrag wieder aufgenommen.", "Neuer Auftrag", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result_button == DialogResult.Yes)
                {
                    init_auftrag(false);
                }
                if (result_button == DialogResult.No)
                {
                    init_auftrag(true);
                }
            }
            else
                init_auftrag(false);
        }

        //beenden
        private void TSM_beenden_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Prüfung Starten
        //inilialiserung            


        public int BinToInt(string binaryNumber)
        {
            // The string is read right to left, and each digit is weighted 1, 2, 4 and so on.
            // Example "1011": 1*1 + 1*2 + 0*4 + 1*8 = 11. An empty string gives 0, and a non-digit
            // character throws from Convert.ToInt16.
            int add = 1;
            int result = 0;
            for (int i = binaryNumber.Length - 1; i >= 0; i--)
            {
                int bin = Convert.ToInt16(binaryNumber[i].ToString());
                result += bin * add;
                add *= 2;
            }
            return result;
        }

        //Serial erfassen
        private void erfasse_auftrag(bool auto, bool restart)
        {
            // prüfung_init turns false only when the serial dialog is cancelled in simple mode;
            // the result of frm_erfassung is not inspected.
            bool prüfung_init = true;
            // Resuming needs a loaded article number; without one the call always starts fresh.
            if (lbl_Artikelnummer.Text == "")
                restart = false;
            if (restart == false)
            {
                Application.DoEvents();
                lbl_serial.Text = "";
                lbl_Artikelnummer.Text = "";
                lbl_Auftragsnummer.Text = "";
                lbl_menge.Text = "";
                // A fresh order clears all order labels and the insgesamt, gut and schlecht
                // counters, so the quantity loop counts from zero.
                modul_typ = -1;
                insgesamt = 0;
                gut = 0;
                schlecht = 0;
                lbl_work.Visible = false;
                lbl_pass.Visible = false;
                lbl_fail.Visible = false;
                lbl_anzeige_dummy.Visible = false;
                lbl_ignore.Visible = false;

                if (!simple_auftrag)
                {
                    frm_erfassung erfassung = new frm_erfassung(this);
                    erfassung.ShowDialog();
                    prüfung_init = true;
                }
                else
                {
                    frm_serial seri = new frm_serial(this);
                    seri.ShowDialog();
                    if (seri.cancel == true)
                    {
                        menuStrip1.Enabled = true;
                        cmd_close.Visible = true;
                        prüfung_init = false;
                    }
                }
            }
            // The test run starts only when auto is set and the article number, order number and
            // quantity labels are all non-empty after the dialogs; otherwise the method just
            // returns.
            if (auto && lbl_Artikelnummer.Text != "" && lbl_Auftragsnummer.Text != "" && lbl_menge.Text != "" && prüfung_init == true)
                init_prüfung();
        }

        //einstellungen Anzeige stellen
        private void init_prüfung()
        {
            // The counters are shown as they stand, which keeps earlier totals when an order is
            // resumed. Then start and stop are reset, the three result lists are cleared, and the
            // blocking unit loop begins.
            lbl_ges.Text = insgesamt.ToString();
            lbl_anz_gut.Text = gut.ToString();
            lbl_anz_schlecht.Text = schlecht.ToString();

            start = false;
            stop = false;
            lst_pruefung.Items.Clear();
            lst_ok_nio.Items.Clear();
            lst_gruppe.Items.Clear();
            pruefung_neu();
        }

        #endregion        

        #region Prüfungssteuerung

        private void clear_pruefergebnis()
        {
            lst_pruefung.Items.Clear();
            lst_ok_nio.Items.Clear();
            lst_gruppe.Items.Clear();
            //Pruefstatus Setzen
            lbl_work.Visible = false;
            lbl_pass.Visible = false;
            lbl_fail.Visible = false;

            // DoEvents repaints the emptied lists and hidden status labels before the caller goes
            // on with blocking work.
            Application.DoEvents();
        }

        //variablen und Statusanzeigen der Prüfung auf Init zurück setzen
        private void reinit_prüfung(bool clear_table)
        {
            // lbl_pass is only ever shown here, never hidden, so a pass mark stays until
            // clear_pruefergebnis or pruefung_neu hides it.
            if (geprüft_ok)
                lbl_pass.Visible = true;
            // The three mode labels cover the combinations of ignore_error and hold_on: ignore
            // only, single step only, or both. At most one is visible, and none when both flags
            // are off.
            if(ignore_error&&!hold_on)
                lbl_ignore.Visible = true;
            else
                lbl_ignore.Visible = false;
            if (hold_on && !ignore_error)
                lbl_einzel_schritt.Visible = true; else lbl_einzel_schritt.Visible = false;
            if (hold_on && ignore_error)
                lbl_ign_einzel.Visible = true; else lbl_ign_einzel.Visible = false;
            Application.DoEvents();
            lbl_ges.Text = insgesamt.ToString();
            lbl_anz_gut.Text = gut.ToString();
            lbl_anz_schlecht.Text = schlecht.ToString();
            lbl_serial.Text = "";
            start = false;
            stop = false;
            // The run timer, the start and stop flags and the cancel request are reset, and the
            // cancel button is enabled for the next unit.
            pruef_sec = 0;
            if (clear_table)
            {
                clear_pruefergebnis();
            }
            pruefung_laeuft_abbrechen = false;
            cmd_abbrechen.Enabled = true;
        }

        public void Pruefung_init()
        {
            // A new handle is initialised and connected with pruefinit true, so it stays open for
            // the test that follows.
            init_geraete_klassen();
            verbinde_device(true);
        }

        //führt Prüfschritte durch
        private void pruefung_neu()
        {
            // The menu and close button stay disabled for the whole loop and come back only on
            // cancel or after the last unit.
            menuStrip1.Enabled = false;
            cmd_close.Visible = false;
            // A serial already in the label is used for the first unit only; serial_auftrag is
            // emptied afterwards, so every later unit asks again.
            string serial_auftrag = lbl_serial.Text;
            // The loop repeats while gut stays below the quantity parsed from lbl_menge after each
            // unit. This method does not change gut itself, and cancelling the serial dialog
            // leaves the loop at once.
            do
            {
                reinit_prüfung(false);
                lbl_serial.Text = serial_auftrag;
                serial_auftrag = "";
                // The serial dialog appears for every unit unless simple mode is on and a serial
                // is already present.
                if (!simple_auftrag||lbl_serial.Text == "")
                {
                    frm_serial seri = new frm_serial(this);
                    seri.ShowDialog();
                    if (seri.cancel == true)
                    {
                        reinit_prüfung(false);
                        menuStrip1.Enabled = true;
                        cmd_close.Visible = true;
                        return;
                    }
                }
                clear_pruefergebnis();
                // The mode-0 message decides whether the unit is tested: any result other than OK
                // marks it as abandoned.
                frm_Meldungen meld = new frm_Meldungen(this, "",0, true);
                meld.ShowDialog();
                if(meld.DialogResult == DialogResult.OK)
                    abbrechen = false;
                else
                    abbrechen = true;
                meld.Dispose();
                // insgesamt rises for every unit, tested or abandoned.
                insgesamt++;
                lbl_ges.Text = insgesamt.ToString();
                if (!ignore_error)
                    lbl_work.Visible = true;
                lbl_pass.Visible = false;
                lbl_fail.Visible = false;

                // An abandoned unit counts as bad without any device work and without a result
                // dialog.
                if (abbrechen)
                {
                    schlecht++;
                    abbrechen = false;
                    lbl_work.Visible = false;
                    lbl_fail.Visible = true;
                }
                else
                {
                    // The capture file is named from the serial and the current tick count, so
                    // serial "A1" gives "A1_<ticks>.pcap" in net_dump_pfad.
                    if (net_dump)
                        dump_net.start_dump(net_dump_pfad, lbl_serial.Text+"_"+DateTime.Now.Ticks.ToString()+".pcap");
                    // Order matters: the ports are reset, a new handle is connected, the test runs
                    // and its result is saved, and only then does the capture stop and
                    // pruefung_laeuft fall back to false.
                    rest_com_port();
                    Pruefung_init();
                    pruefung_laeuft = true;
                    only_pruefung();
                    Pruefung_save();
                    if (net_dump)
                        dump_net.stop_dump();
                    pruefung_laeuft = false;
                    
                    //Alarm
                    System.Media.SystemSounds.Beep.Play();
                    Thread.Sleep(500);
                    System.Media.SystemSounds.Beep.Play();
                    Thread.Sleep(500);
                    System.Media.SystemSounds.Question.Play();
                    Thread.Sleep(500);
                    System.Media.SystemSounds.Question.Play();
                    Thread.Sleep(500);
                    System.Media.SystemSounds.Asterisk.Play();
                    Thread.Sleep(500);
                    System.Media.SystemSounds.Asterisk.Play();
                    Thread.Sleep(500);
                    System.Media.SystemSounds.Beep.Play();

                    //Ergebnis
                    frm_Meldungen meld2 = new frm_Meldungen(this, "", 1, true);
                    meld2.ShowDialog(this);
                    meld2.Dispose();
                    if (version() != "Debug")
                        ignore_error = false;
                    hold_on = false;
                    del_comport();
                    reset_com_port_reg();
                }
            } while (gut < Convert.ToInt32(lbl_menge.Text));
            // Once the quantity is reached, the menu and close button return and the labels are
            // reset for the next order.
            menuStrip1.Enabled = true;
            cmd_close.Visible = true;
            reinit_prüfung(false);
        }
        #endregion
    }
}
