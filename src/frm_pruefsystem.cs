/*
 * Main window of a test station that wraps a native test library through P/Invoke and brings the
 * station up in its Load handler. Load first fixes the configuration and log paths, then runs a
 * series of configuration checks and opens the matching setup dialog for each one that fails. It
 * then runs the checks again and ends the process if any still fail. After that it connects the
 * devices, maximizes the window and prepares an order. The native calls share one handle,
 * `ablauf`, which only the by-reference init and clean functions can change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using GUI.Global;
using Pruefsystem_allg;

namespace GUI
{
    public partial class frm_pruefsystem : Form
    {
        /// <summary>
        /// Every import below uses the Cdecl convention. A convention that does not match the
        /// native export would corrupt the stack on return. String arguments use the default ANSI
        /// marshaling of DllImport.
        /// </summary>
        [DllImport("testdll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int pruefung_system_init(ref IntPtr ablauf, string Geraete_config_file);

        [DllImport("testdll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ablauf_start(IntPtr ablauf, int modul_typ, int gruppen_id);

        [DllImport("testdll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ablauf_clean(ref IntPtr ablauf);

        [DllImport("testdll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ablauf_istAktiv(IntPtr ablauf);

        [DllImport("testdll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ablauf_get_info(IntPtr ablauf, ref IntPtr name, ref IntPtr min, ref IntPtr max, ref IntPtr ist, ref IntPtr ok);

        [DllImport("testdll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int verbinde_geraete(IntPtr ablauf, int num);

        [DllImport("testdll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int check_geraete(IntPtr ablauf, int num);

        [DllImport("testdll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int get_versions_info();

        [DllImport("testdll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ablauf_abbrechen(IntPtr ablauf);

        [DllImport("testdll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int poll_warten_auf_aktion(IntPtr ablauf);

        [DllImport("testdll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int poll_warten_auf_aktion_reset(IntPtr ablauf);

        /// <summary>
        /// Unlike the other polling calls, this one returns a double and not an int status.
        /// </summary>
        [DllImport("testdll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern double poll_warten_auf_aktion_messwert(IntPtr ablauf);

        [DllImport("testdll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int WinsockInitialized();

        [DllImport("testdll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int set_WSAStartup();

        [DllImport("testdll.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ablauf_set_gw_devs(IntPtr ablauf, int addresse_freq, int addresse_do);

        /// <summary>
        /// Created in Load with only_pruefung as its start method. Load only builds the Thread
        /// object and does not start it.
        /// </summary>
        private Thread worker;

        /// <summary>
        /// Shared native handle. It is zero until pruefung_system_init fills it through its ref
        /// parameter, and every by-value import receives this value.
        /// </summary>
        public IntPtr ablauf = IntPtr.Zero;

        /// <summary>
        /// These three list boxes are built in the constructor and not in the designer code. They
        /// therefore exist before Load runs.
        /// </summary>
        public ListBox device;

        public ListBox device_addresse;

        public ListBox device_status;

        public string passwd = "test";

        public bool zusatz_infos = true;

        /// <summary>
        /// Default path only. Load replaces it with a folder under the user profile whenever that
        /// profile path is non-empty.
        /// </summary>
        public string config_dir = "C:\\Users\\Pruef_config_varioSL\\";

        public bool ausgabe_Unterschrift = false;

        public bool ausgabe_Database = false;

        public bool ausgabe_File = false;

        public bool datei_vorhanden = false;

        public bool ausgabe_valdalio_db = false;

        public bool ausgabe_valdalio_db_enzel = false;

        public bool ausgabe_valdalio_db_laser = false;

        public bool ausgabe_valdalio_db_only_good = false;

        public bool ausgabe_mac = false;

        public string ausgabe_data_adress = "";

        public string ausgabe_data_port = "";

        public string ausgabe_data_user = "";

        public string ausgabe_data_pass = "";

        public string ausgabe_data_name = "";

        public string ausgabe_file_speicherort = "";

        public string ausgabe_name = "";

        public string ausgabe_mac_speicherort = "";

        /// <summary>
        /// Starts at -1 and is not changed anywhere in the code shown here.
        /// </summary>
        public int modul_typ = -1;

        private int insgesamt = 0;

        private int gut = 0;

        private int schlecht = 0;

        public int pruef_sec = 0;

        private int teiler = 0;

        public int manuel_pruefgruppe = 0;

        public bool geprüft_ok = false;

        public bool stop = false;

        public bool start = false;

        public bool abbrechen = false;

        public bool pruefung_laeuft = false;

        public bool pruefung_laeuft_abbrechen = false;

        public bool ignore_error = false;

        public bool hold_on = false;

        public bool einheiten = false;

        public bool auftragsnummer = false;

        public bool auftragsnummer_auto = false;

        public bool artikelnummer = false;

        public bool artikelnummer_auto = false;

        public bool mengen_eingabe = false;

        public bool simple_auftrag = false;

        public bool benutzername = false;

        public bool pruefung_abbruch;

        public bool pruefung_abbruch_exe;

        public string artikelausgew_modName;

        public int artikelausgew_ID;

        public DateTime pruefzeitpunkt;

        private bool firstrun = true;

        public string modul_version = "nicht vorhanden";

        public string user_name = "noname";

        public string Auslieferungsapp = "";

        /// <summary>
        /// Stays null when the dump_network constructor throws in Load, because that failure is
        /// caught there and start-up goes on.
        /// </summary>
        private dump_network dump_net;

        private bool net_dump = false;

        private string net_dump_ip = "192.168.100.1";

        public string net_dump_pfad = "";

        /// <summary>
        /// Created in the constructor, so the debug-log calls in Load can rely on it.
        /// </summary>
        public allgemein alg;

        /// <summary>
        /// Filled in Load from config_dir. It is passed to every add_debug_log call there, so it
        /// must be set before the first entry is written.
        /// </summary>
        private string log_pfad = "";

        private int modul_typ_save = 0;

        private IContainer components = null;

        private GroupBox groupBox1;

        private GroupBox groupBox2;

        private GroupBox groupBox3;

        private Label label6;

        private Label lbl_anz_auftragsnummer;

        private Label lbl_anz_artikelnummer;

        private Label label3;

        private Label label4;

        private Label label5;

        private Label lbl_anz_schlecht;

        private Label lbl_anz_gut;

        private Label lbl_ges;

        private ListView lst_gruppe;

        private ColumnHeader columnHeader1;

        private ColumnHeader columnHeader2;

        private Label lbl_pass;

        private Label lbl_fail;

        private ListView lst_pruefung;

        private ColumnHeader columnHeader3;

        private ColumnHeader columnHeader4;

        private ColumnHeader columnHeader5;

        private ColumnHeader columnHeader6;

        private MenuStrip menuStrip1;

        private ToolStripMenuItem toolStripMenuItem1;

        private ToolStripMenuItem TSM_beenden;

        private ToolStripMenuItem prüfgeräteToolStripMenuItem;

        private ToolStripMenuItem TSM_Check;

        private ToolStripMenuItem benutzereingabeToolStripMenuItem;

        private ToolStripMenuItem TSM_auftrag;

        private ToolStripMenuItem prüfungToolStripMenuItem;

        private ToolStripMenuItem TSM_Pruefgruppeausw;

        private ToolStripMenuItem extrasToolStripMenuItem;

        private ToolStripMenuItem serviceTicketToolStripMenuItem;

        private ToolStripMenuItem erfassenToolStripMenuItem;

        private ToolStripMenuItem bearbeitenToolStripMenuItem;

        private ToolStripMenuItem schließenToolStripMenuItem;

        public Label lbl_menge;

        public Label lbl_Auftragsnummer;

        public Label lbl_Artikelnummer;

        public Label lbl_serial;

        private Label lbl_work;

        private Label label8;

        private ToolStripMenuItem tsm_geraet_ip;

        private ToolStripMenuItem ausgabePrüfberichtToolStripMenuItem;

        private Label lbl_ignore;

        /// <summary>
        /// Fully qualified because both System.Threading and System.Windows.Forms are imported, and
        /// each defines a Timer type. A bare Timer would be ambiguous.
        /// </summary>
        private System.Windows.Forms.Timer trm_device;

        private ToolStripMenuItem TSM_info;

        private ToolStripMenuItem TMS_allconfig;

        private ToolStripMenuItem TSM_pruef_hold;

        private ToolStripMenuItem tsm_beiFehlerPrüfungFortsetzen;

        private Label lbl_einzel_schritt;

        private ToolStripMenuItem datenbankToolStripMenuItem;

        public ListBox lst_ok_nio;

        private Label lbl_anzeige_dummy;

        public ListBox lst_ok_nio_soll;

        private Label label9;

        private Label label10;

        private ToolStripMenuItem diagnoseAdminToolStripMenuItem;

        private ToolStripMenuItem clearOutputToolStripMenuItem;

        private ToolStripMenuItem zusatzFunktionenToolStripMenuItem;

        private ToolStripMenuItem tsm_schrnak_info_fenster;

        private ToolStripMenuItem tsm_edit_admin_paswd;

        private ToolStripMenuItem toleranzenBearbeitenToolStripMenuItem;

        private ToolStripMenuItem tsm_toleranzenm;

        private ToolStripMenuItem tsm_aktualisierungswartezeiten;

        private GroupBox groupBox4;

        private ToolStripMenuItem testingFormToolStripMenuItem;

        public Label lbl_Artikelnummer_Eingabe;

        private Button cmd_close;

        private CheckBox chk_proc_vario;

        private ToolStripMenuItem tsm_pruef_applications;

        private ToolStripMenuItem TSM_Pruefparameter;

        private ToolStripMenuItem TSM_ZMV_Gruppen;

        private ToolStripMenuItem TSM_DSV_Gruppen;

        private ToolStripMenuItem TSM_DSV_Gruppe1;

        private ToolStripMenuItem TSM_IOV_Gruppen;

        private ToolStripMenuItem TSM_DSV_Gruppe2;

        private ToolStripMenuItem TSM_DSV_Gruppe3;

        private ToolStripMenuItem TSM_DSV_Gruppe4;

        private ToolStripMenuItem TSM_DSV_Gruppe5;

        private ToolStripMenuItem TSM_IOV_Gruppe1;

        private ToolStripMenuItem TSM_IOV_Gruppe2;

        private ToolStripMenuItem TSM_IOV_Gruppe3;

        private ToolStripMenuItem TSM_IOV_Gruppe4;

        private ToolStripMenuItem TSM_ZMV_App1;

        private ToolStripMenuItem TSM_ZMV_App2;

        private ToolStripMenuItem TSM_ZMV_App4;

        private ToolStripMenuItem modultypAuswählenToolStripMenuItem;

        private ToolStripMenuItem TSM_ZMV_APP1_Gruppe1;

        private ToolStripMenuItem TSM_ZMV_APP1_Gruppe2;

        private ToolStripMenuItem TSM_ZMV_APP1_Gruppe3;

        private ToolStripMenuItem removeCOMPortsToolStripMenuItem;

        private ToolStripMenuItem TSM_ZMV_APP2_Gruppe1;

        private ToolStripMenuItem TSM_ZMV_APP2_Gruppe2;

        private ToolStripMenuItem TSM_ZMV_APP2_Gruppe3;

        private ToolStripMenuItem TSM_ZMV_APP4_Gruppe1;

        private ToolStripMenuItem TSM_ZMV_APP1_prog;

        private ToolStripMenuItem TSM_ZMV_APP2_Prog;

        private ToolStripMenuItem TSM_ZMV_APP4_Prog;

        private ToolStripMenuItem TSM_ZMV_App3;

        private ToolStripMenuItem TSM_ZMV_APP3_Prog;

        private ToolStripMenuItem TSM_ZMV_APP3_Gruppe1;

        private ToolStripMenuItem TSM_ZMV_APP3_Gruppe2;

        private ToolStripMenuItem TSM_Kallibrierschnittstelle;

        private ToolStripMenuItem TSM_DSV_Gruppe6;

        private ToolStripMenuItem TSM_Modultyp_1;

        private ToolStripMenuItem TSM_Modultyp_5;

        private ToolStripMenuItem TSM_Modultyp_2;

        private ToolStripMenuItem TSM_Modultyp_6;

        private ToolStripMenuItem TSM_Modultyp_3;

        private ToolStripMenuItem TSM_Modultyp_4;

        private ToolStripMenuItem TSM_ZMV_APP3_Gruppe3_4;

        private ToolStripMenuItem TSM_ZMV_APP3_Gruppe3_n;

        private ToolStripMenuItem TSM_ZMV_APP3_Gruppe4_n;

        private ToolStripMenuItem TSM_ZMV_APP3_all;

        private ToolStripMenuItem setTimerToolStripMenuItem;

        private ToolStripMenuItem TSM_modul_infos;

        private ToolStripMenuItem TSM_ZMV_APP2_all;

        private ToolStripMenuItem TSM_ZMV_APP1_all;

        private ToolStripMenuItem testDBADDSpalteToolStripMenuItem;

        private ToolStripMenuItem dBTESTToolStripMenuItem;

        private Button cmd_abbrechen;

        private StatusStrip statusStrip1;

        private ToolStripStatusLabel tss_lbl_update;

        private ToolStripMenuItem TSM_Modultyp_7;

        private ToolStripMenuItem TSM_Modultyp_8;

        private ToolStripMenuItem TSM_ZMV_T_Gruppen;

        private ToolStripMenuItem TSM_ZMV_T_App1;

        private ToolStripMenuItem TSM_ZMV_T_APP1_prog;

        private ToolStripMenuItem TSM_ZMV_T_APP1_all;

        private ToolStripMenuItem TSM_ZMV_T_APP1_Gruppe1;

        private ToolStripMenuItem TSM_ZMV_T_APP1_Gruppe2;

        private ToolStripMenuItem TSM_ZMV_T_APP1_Gruppe3;

        private ToolStripMenuItem TSM_ZMV_T_App2;

        private ToolStripMenuItem TSM_ZMV_T_APP2_prog;

        private ToolStripMenuItem TSM_ZMV_T_APP2_all;

        private ToolStripMenuItem TSM_ZMV_T_App3;

        private ToolStripMenuItem TSM_ZMV_T_APP3_prog;

        private ToolStripMenuItem TSM_ZMV_T_APP3_all;

        private ToolStripMenuItem TSM_ZMV_T_APP2_Gruppe1;

        private ToolStripMenuItem TSM_ZMV_T_APP2_Gruppe2;

        private ToolStripMenuItem TSM_ZMV_T_APP3_Gruppe1;

        private ToolStripMenuItem TSM_ZMV_T_APP3_Gruppe2;

        private ToolStripMenuItem TSM_Modultyp_9;

        private ToolStripMenuItem TSM_DRV_Gruppen;

        private ToolStripMenuItem TSM_DRV_Gruppe1;

        private ToolStripMenuItem TSM_DRV_Gruppe2;

        private ToolStripMenuItem TSM_DRV_Grupp3;

        private ToolStripMenuItem TSM_DRV_Gruppe4;

        private ToolStripMenuItem TSM_DRV_Gruppe5;

        private ToolStripMenuItem TSM_Modultyp_10;

        private ToolStripMenuItem TSM_Modultyp_11;

        private ToolStripMenuItem geräteTESTToolStripMenuItem;

        private ToolStripMenuItem TSM_Modultyp_12;

        private ToolStripMenuItem TSM_ZMV31_Gruppen;

        private ToolStripMenuItem TSM_ZMV31_App1;

        private ToolStripMenuItem TSM_ZMV31_APP1_prog;

        private ToolStripMenuItem TSM_ZMV31_APP1_all;

        private ToolStripMenuItem TSM_ZMV31_APP1_Gruppe1;

        private ToolStripMenuItem TSM_ZMV31_APP1_Gruppe2;

        private ToolStripMenuItem TSM_ZMV31_APP1_Gruppe3;

        private ToolStripMenuItem TSM_ZMV31_App2;

        private ToolStripMenuItem TSM_ZMV31_APP2_Prog;

        private ToolStripMenuItem TSM_ZMV31_APP2_all;

        private ToolStripMenuItem TSM_ZMV31_APP2_Gruppe1;

        private ToolStripMenuItem TSM_ZMV31_APP2_Gruppe2;

        private ToolStripMenuItem TSM_ZMV31_APP2_Gruppe3;

        private ToolStripMenuItem TSM_ZMV31_App4;

        private ToolStripMenuItem TSM_ZMV31_APP4_Prog;

        private ToolStripMenuItem TSM_ZMV31_APP4_Gruppe1;

        private ToolStripMenuItem TSM_Modultyp_13;

        private ToolStripMenuItem TSM_Modultyp_14;

        private ToolStripMenuItem TSM_Modultyp_15;

        private ToolStripMenuItem TSM_INV_Gruppen;

        private ToolStripMenuItem TSM_NIV_Gruppen;

        private ToolStripMenuItem TSM_SIV_Gruppen;

        private ToolStripMenuItem TSM_INV_Gruppe1;

        private ToolStripMenuItem TSM_INV_Grupe2;

        private ToolStripMenuItem TSM_INV_Gruppe3;

        private ToolStripMenuItem TSM_INV_Gruppe4;

        private ToolStripMenuItem TSM_NIV_Gruppe1;

        private ToolStripMenuItem TSM_NIV_Gruppe2;

        private ToolStripMenuItem TSM_NIV_Gruppe3;

        private ToolStripMenuItem TSM_NIV_Gruppe4;

        private ToolStripMenuItem TSM_SIV_Gruppe1;

        private ToolStripMenuItem TSM_SIV_Gruppe2;

        private ToolStripMenuItem TSM_SIV_Gruppe3;

        private ToolStripMenuItem TSM_SIV_Gruppe4;

        private ToolStripMenuItem TSM_SIV_Gruppe5;

        private ToolStripMenuItem TSM_Modul_Status;

        private Label lbl_ign_einzel;

        /// <summary>
        /// Qualified for the same reason as trm_device.
        /// </summary>
        private System.Windows.Forms.Timer trm_poll_wait_pruefung;

        private ToolStripMenuItem TSM_Modultyp_16;

        private ToolStripMenuItem TSM_Modultyp_17;

        private ToolStripMenuItem rMVToolStripMenuItem;

        private ToolStripMenuItem TSM_RMV_Gruppe1;

        private ToolStripMenuItem TSM_RMV_Gruppe2;

        private ToolStripMenuItem TSM_RMV_Gruppe3;

        private ToolStripMenuItem TSM_RMV_Gruppe4;

        private ToolStripMenuItem bIVToolStripMenuItem;

        private ToolStripMenuItem TSM_BIV_Gruppe1;

        private ToolStripMenuItem TSM_BIV_Gruppe2;

        private ToolStripMenuItem TSM_BIV_Gruppe3;

        private ToolStripMenuItem TSM_BIV_Gruppe4;

        private ToolStripMenuItem TSM_BIV_Gruppe5;

        private ToolStripMenuItem TSM_Modultyp_18;

        private ToolStripMenuItem bIVOhneHalbleiterToolStripMenuItem;

        private ToolStripMenuItem bIVOhneHalbleiterToolStripMenuItem1;

        private ToolStripMenuItem TSM_BIVoH_Gruppe1;

        private ToolStripMenuItem TSM_BIVoH_Gruppe2;

        private ToolStripMenuItem TSM_BIVoH_Gruppe3;

        private ToolStripMenuItem TSM_BIVoH_Gruppe5;

        private ToolStripMenuItem TSM_Save_one_Ds;

        private ToolStripMenuItem safeOneDsToolStripMenuItem;

        private ToolStripMenuItem TSM_OneDS_Prog;

        private ToolStripMenuItem TSM_OneDS_InOut;

        private ToolStripMenuItem TSM_OneDS_Drehz;

        private ToolStripMenuItem TSM_OneDS_Analog;

        private ToolStripMenuItem TSM_Modul_Power_UP;

        private ToolStripMenuItem TSM_Modultyp_101;

        private ToolStripMenuItem TSM_Modultyp_105;

        private ToolStripMenuItem TSM_Modultyp_102;

        private ToolStripMenuItem TSM_Modultyp_106;

        private ToolStripMenuItem resertComPortViaRegToolStripMenuItem;

        private ToolStripMenuItem safeOneXDToolStripMenuItem;

        private ToolStripMenuItem safeOneXSToolStripMenuItem;

        public frm_pruefsystem()
        {
            // Must come first, because it creates the designer controls that the rest of the form
            // uses.
            InitializeComponent();
            // Both helper forms are built with this window as owner but are held only in local
            // variables.
            frm_serial frm_serial = new frm_serial(this);
            frm_device_check frm_device_check = new frm_device_check(this, initial: false);
            device = new ListBox();
            device_addresse = new ListBox();
            device_status = new ListBox();
            // Set up here rather than in Load, because Load logs through alg right after fixing
            // the paths.
            alg = new allgemein();
            alg.debug_log_hold_scroll = false;
        }

        private void frm_pruefsystem_Load(object sender, EventArgs e)
        {
            // GetFolderPath returns an empty string when the folder cannot be resolved. In that
            // case the field default of config_dir stays in use.
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            if (folderPath != "")
            {
                config_dir = folderPath + "\\Pruef_config_vario\\";
            }
            // Both subfolders hang off config_dir, so they follow whichever of the two roots was
            // chosen just above.
            net_dump_pfad = config_dir + "\\PCAP\\";
            log_pfad = config_dir + "\\DEBUG\\";
            generate_config_dir();
            // log_pfad is already set at this point, so the first log entry lands in the folder
            // that was just derived.
            alg.add_debug_log("Init System", log_pfad);
            alg.add_debug_log("Version: " + version(), log_pfad);
            lbl_menge.Text = "0";
            // The total-count label starts at -1 and the quantity label at 0 before any order is
            // loaded.
            lbl_ges.Text = "-1";
            // Any exception thrown during start-up ends in the message boxes below.
            try
            {
                // The wait cursor stays on until the devices have been connected further down,
                // where it is reset to Default.
                Cursor = Cursors.WaitCursor;
                check_passwd();
                // Has its own try block, so a failed network dump setup only shows a message and
                // does not reach the outer catch.
                try
                {
                    dump_net = new dump_network();
                }
                catch
                {
                    MessageBox.Show("Konnte PCAP Dump nicht erstellen");
                }
                // First pass: each failed check opens its setup dialog directly. The handler gets
                // the Load sender and arguments, giving the user a chance to supply the missing
                // configuration.
                if (!lade_config_algemein())
                {
                    TMS_allconfig_Click(sender, e);
                }
                // Device names, device addresses and the gateway device check all open the same IP
                // dialog. On a fresh system it can therefore appear up to three times in a row.
                if (!fuelle_geraete_name())
                {
                    tsm_geraet_ip_Click(sender, e);
                }
                if (!fuelle_geraete_addressen())
                {
                    tsm_geraet_ip_Click(sender, e);
                }
                if (!check_gw_devs())
                {
                    tsm_geraet_ip_Click(sender, e);
                }
                if (!get_ausgabe_art())
                {
                    ausgabePrüfberichtToolStripMenuItem_Click(sender, e);
                }
                // Addresses are loaded again after the dialogs above. Because of short-circuit
                // evaluation, init_geraete_klassen runs only if that load succeeds.
                if (!fuelle_geraete_addressen() || !init_geraete_klassen())
                {
                    MessageBox.Show("Geräte Konfiguration wurde nicht gefunden oder Geräteklassen konnten nicht initialisiert werden. Programm wird beendet!", "Fehler!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Close();
                    // Environment.Exit stops the process at once with code 0. None of the start-up
                    // steps below run.
                    Environment.Exit(0);
                }
                worker = new Thread(only_pruefung);
                // Pending messages are pumped and the window is shown before the next setup
                // dialogs open.
                Application.DoEvents();
                Show();
                if (!check_Prueftoleranz())
                {
                    tsm_toleranzenm_Click(sender, e);
                }
                if (!check_Applications())
                {
                    tsm_pruef_applications_Click(sender, e);
                }
                if (!check_parameter())
                {
                    TSM_Pruefparameter_Click(sender, e);
                }
                // Second pass: each check runs again as its own if, not chained. Every check is
                // retried even after an earlier one fails, and any single failure sets the flag.
                // fuelle_geraete_name and get_ausgabe_art are not part of this pass.
                bool konfig_fehlt = false;
                if (!fuelle_geraete_addressen())
                {
                    konfig_fehlt = true;
                }
                if (!check_gw_devs())
                {
                    konfig_fehlt = true;
                }
                if (!lade_config_algemein())
                {
                    konfig_fehlt = true;
                }
                if (!check_Prueftoleranz())
                {
                    konfig_fehlt = true;
                }
                if (!check_Applications())
                {
                    konfig_fehlt = true;
                }
                if (!check_parameter())
                {
                    konfig_fehlt = true;
                }
                if (konfig_fehlt)
                {
                    MessageBox.Show("Konnte nicht alle Konfigurationen finden. Programm wird beendet!", "Fehler!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Close();
                    Environment.Exit(0);
                }
                Label_configuration();
                // The label is moved to a fixed position and made visible. DoEvents then paints it
                // before verbinde_device blocks the UI thread.
                label8.Location = new Point(400, 200);
                label8.Visible = true;
                Application.DoEvents();
                verbinde_device(false);
                Cursor = Cursors.Default;
                label8.Visible = false;
                WindowState = FormWindowState.Maximized;
                // Runs on the UI thread, so the window does not respond to input for these two
                // seconds.
                Thread.Sleep(2000);
                Application.DoEvents();
                // This exact string comparison is the only switch into the extended diagnostic
                // layout, which also sets ignore_error to true.
                if (version() == "Debug")
                {
                    groupBox4.Width = 1248;
                    groupBox4.Height = 596;
                    // Centers the group box in the maximized window. With a 1920 by 1080 form, x =
                    // 960 - 624 = 336 and y = 540 - 298 = 242.
                    groupBox4.Location = new Point(Width / 2 - groupBox4.Width / 2, Height / 2 - groupBox4.Height / 2);
                    chk_proc_vario.Visible = true;
                    lst_ok_nio.Visible = true;
                    lst_ok_nio_soll.Visible = true;
                    label10.Visible = true;
                    label9.Visible = true;
                    ignore_error = true;
                    diagnoseAdminToolStripMenuItem.Visible = true;
                }
                // Order setup is the last start-up step, run only after devices are connected and
                // the layout is final.
                init_auftrag(false);
            }
            catch (Exception ex)
            {
                // Two boxes appear: first a generic notice, then the exception text. Unlike the
                // checks above, this path calls Close without Environment.Exit.
                MessageBox.Show("Hauptsystemfehler! Bitte überprüfen Sie die Konfigurationen.\nProgramm wird beendet!", "Sytem- oder Konfigfehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                MessageBox.Show(ex.Message, "Sytem- oder Konfigfehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Close();
            }
        }

        public bool check_ip_adres(string adresse)
        {
            // Each octet alternative accepts 250-255, 200-249, or one to three digits starting
            // with 0 or 1. So "010" counts as a valid part. The whole text must be the address.
            string pattern = "^(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$";
            return Regex.IsMatch(adresse, pattern);
        }
    }
}
