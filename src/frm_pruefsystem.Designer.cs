namespace GUI
{
    partial class frm_pruefsystem
    {
        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_beenden = new System.Windows.Forms.ToolStripMenuItem();
            this.prüfgeräteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_Check = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_geraet_ip = new System.Windows.Forms.ToolStripMenuItem();
            this.benutzereingabeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_auftrag = new System.Windows.Forms.ToolStripMenuItem();
            this.prüfungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_pruef_hold = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_beiFehlerPrüfungFortsetzen = new System.Windows.Forms.ToolStripMenuItem();
            this.extrasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TMS_allconfig = new System.Windows.Forms.ToolStripMenuItem();
            this.ausgabePrüfberichtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_toleranzenm = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_pruef_applications = new System.Windows.Forms.ToolStripMenuItem();
            this.TSM_Pruefparameter = new System.Windows.Forms.ToolStripMenuItem();
            this.diagnoseAdminToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbl_menge = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbl_Auftragsnummer = new System.Windows.Forms.Label();
            this.lbl_anz_auftragsnummer = new System.Windows.Forms.Label();
            this.lbl_Artikelnummer_Eingabe = new System.Windows.Forms.Label();
            this.lbl_Artikelnummer = new System.Windows.Forms.Label();
            this.lbl_anz_artikelnummer = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lbl_serial = new System.Windows.Forms.Label();
            this.lbl_anz_schlecht = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_anz_gut = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl_ges = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lbl_anzeige_dummy = new System.Windows.Forms.Label();
            this.lbl_ign_einzel = new System.Windows.Forms.Label();
            this.lbl_einzel_schritt = new System.Windows.Forms.Label();
            this.lbl_ignore = new System.Windows.Forms.Label();
            this.lbl_fail = new System.Windows.Forms.Label();
            this.lbl_pass = new System.Windows.Forms.Label();
            this.lbl_work = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chk_proc_vario = new System.Windows.Forms.CheckBox();
            this.lst_ok_nio_soll = new System.Windows.Forms.ListBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lst_ok_nio = new System.Windows.Forms.ListBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lst_pruefung = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.lst_gruppe = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.label8 = new System.Windows.Forms.Label();
            this.cmd_abbrechen = new System.Windows.Forms.Button();
            this.cmd_close = new System.Windows.Forms.Button();
            this.trm_device = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.prüfgeräteToolStripMenuItem,
            this.benutzereingabeToolStripMenuItem,
            this.prüfungToolStripMenuItem,
            this.extrasToolStripMenuItem,
            this.diagnoseAdminToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1264, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSM_beenden});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(46, 20);
            this.toolStripMenuItem1.Text = "&Datei";
            // 
            // TSM_beenden
            // 
            this.TSM_beenden.Name = "TSM_beenden";
            this.TSM_beenden.Size = new System.Drawing.Size(180, 22);
            this.TSM_beenden.Text = "&Beenden";
            this.TSM_beenden.Click += new System.EventHandler(this.TSM_beenden_Click);
            // 
            // prüfgeräteToolStripMenuItem
            // 
            this.prüfgeräteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSM_Check,
            this.tsm_geraet_ip});
            this.prüfgeräteToolStripMenuItem.Name = "prüfgeräteToolStripMenuItem";
            this.prüfgeräteToolStripMenuItem.Size = new System.Drawing.Size(74, 20);
            this.prüfgeräteToolStripMenuItem.Text = "&Prüfgeräte";
            // 
            // TSM_Check
            // 
            this.TSM_Check.Name = "TSM_Check";
            this.TSM_Check.Size = new System.Drawing.Size(220, 22);
            this.TSM_Check.Text = "Geräte prüfen";
            this.TSM_Check.Click += new System.EventHandler(this.TSM_Check_Click);
            // 
            // tsm_geraet_ip
            // 
            this.tsm_geraet_ip.Name = "tsm_geraet_ip";
            this.tsm_geraet_ip.Size = new System.Drawing.Size(220, 22);
            this.tsm_geraet_ip.Text = "Geräteadressen bearbeiten";
            this.tsm_geraet_ip.Click += new System.EventHandler(this.tsm_geraet_ip_Click);
            // 
            // benutzereingabeToolStripMenuItem
            // 
            this.benutzereingabeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSM_auftrag});
            this.benutzereingabeToolStripMenuItem.Name = "benutzereingabeToolStripMenuItem";
            this.benutzereingabeToolStripMenuItem.Size = new System.Drawing.Size(107, 20);
            this.benutzereingabeToolStripMenuItem.Text = "B&enutzereingabe";
            // 
            // TSM_auftrag
            // 
            this.TSM_auftrag.Name = "TSM_auftrag";
            this.TSM_auftrag.Size = new System.Drawing.Size(180, 22);
            this.TSM_auftrag.Text = "Neuer &Auftrag";
            this.TSM_auftrag.Click += new System.EventHandler(this.TSM_auftrag_Click);
            // 
            // prüfungToolStripMenuItem
            // 
            this.prüfungToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSM_pruef_hold,
            this.tsm_beiFehlerPrüfungFortsetzen});
            this.prüfungToolStripMenuItem.Name = "prüfungToolStripMenuItem";
            this.prüfungToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.prüfungToolStripMenuItem.Text = "P&rüfung";
            // 
            // TSM_pruef_hold
            // 
            this.TSM_pruef_hold.Name = "TSM_pruef_hold";
            this.TSM_pruef_hold.Size = new System.Drawing.Size(250, 22);
            this.TSM_pruef_hold.Text = "Einzelschritt (nächster Prüfling)";
            this.TSM_pruef_hold.Click += new System.EventHandler(this.TSM_pruef_hold_Click);
            // 
            // tsm_beiFehlerPrüfungFortsetzen
            // 
            this.tsm_beiFehlerPrüfungFortsetzen.Name = "tsm_beiFehlerPrüfungFortsetzen";
            this.tsm_beiFehlerPrüfungFortsetzen.Size = new System.Drawing.Size(250, 22);
            this.tsm_beiFehlerPrüfungFortsetzen.Text = "Bei Fehler Prüfung fortsetzen";
            this.tsm_beiFehlerPrüfungFortsetzen.Click += new System.EventHandler(this.tsm_beiFehlerPrüfungFortsetzen_Click);
            // 
            // extrasToolStripMenuItem
            // 
            this.extrasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TMS_allconfig,
            this.ausgabePrüfberichtToolStripMenuItem,
            this.tsm_toleranzenm,
            this.tsm_pruef_applications,
            this.TSM_Pruefparameter});
            this.extrasToolStripMenuItem.Name = "extrasToolStripMenuItem";
            this.extrasToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.extrasToolStripMenuItem.Text = "E&xtras";
            // 
            // TMS_allconfig
            // 
            this.TMS_allconfig.Name = "TMS_allconfig";
            this.TMS_allconfig.Size = new System.Drawing.Size(230, 22);
            this.TMS_allconfig.Text = "Allgemeine Konfiguration";
            this.TMS_allconfig.Click += new System.EventHandler(this.TMS_allconfig_Click);
            // 
            // ausgabePrüfberichtToolStripMenuItem
            // 
            this.ausgabePrüfberichtToolStripMenuItem.Name = "ausgabePrüfberichtToolStripMenuItem";
            this.ausgabePrüfberichtToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.ausgabePrüfberichtToolStripMenuItem.Text = "Ausgabe Prüfbericht";
            this.ausgabePrüfberichtToolStripMenuItem.Click += new System.EventHandler(this.ausgabePrüfberichtToolStripMenuItem_Click);
            // 
            // tsm_toleranzenm
            // 
            this.tsm_toleranzenm.Name = "tsm_toleranzenm";
            this.tsm_toleranzenm.Size = new System.Drawing.Size(230, 22);
            this.tsm_toleranzenm.Text = "Toleranzen bearbeiten";
            this.tsm_toleranzenm.Click += new System.EventHandler(this.tsm_toleranzenm_Click);
            // 
            // tsm_pruef_applications
            // 
            this.tsm_pruef_applications.Name = "tsm_pruef_applications";
            this.tsm_pruef_applications.Size = new System.Drawing.Size(230, 22);
            this.tsm_pruef_applications.Text = "Prüfapplikationen";
            this.tsm_pruef_applications.Click += new System.EventHandler(this.tsm_pruef_applications_Click);
            // 
            // TSM_Pruefparameter
            // 
            this.TSM_Pruefparameter.Name = "TSM_Pruefparameter";
            this.TSM_Pruefparameter.Size = new System.Drawing.Size(230, 22);
            this.TSM_Pruefparameter.Text = "Prüfparameter";
            this.TSM_Pruefparameter.Click += new System.EventHandler(this.TSM_Pruefparameter_Click);
            // 
            // diagnoseAdminToolStripMenuItem
            // 
            this.diagnoseAdminToolStripMenuItem.Name = "diagnoseAdminToolStripMenuItem";
            this.diagnoseAdminToolStripMenuItem.Size = new System.Drawing.Size(111, 20);
            this.diagnoseAdminToolStripMenuItem.Text = "Diagnose (Admin)";
            this.diagnoseAdminToolStripMenuItem.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbl_menge);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.lbl_Auftragsnummer);
            this.groupBox1.Controls.Add(this.lbl_anz_auftragsnummer);
            this.groupBox1.Controls.Add(this.lbl_Artikelnummer_Eingabe);
            this.groupBox1.Controls.Add(this.lbl_Artikelnummer);
            this.groupBox1.Controls.Add(this.lbl_anz_artikelnummer);
            this.groupBox1.Location = new System.Drawing.Point(12, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(480, 150);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Auftrag";
            // 
            // lbl_menge
            // 
            this.lbl_menge.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_menge.Location = new System.Drawing.Point(170, 114);
            this.lbl_menge.Name = "lbl_menge";
            this.lbl_menge.Size = new System.Drawing.Size(295, 22);
            this.lbl_menge.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(15, 114);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(61, 20);
            this.label6.TabIndex = 5;
            this.label6.Text = "Menge:";
            // 
            // lbl_Auftragsnummer
            // 
            this.lbl_Auftragsnummer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Auftragsnummer.Location = new System.Drawing.Point(170, 84);
            this.lbl_Auftragsnummer.Name = "lbl_Auftragsnummer";
            this.lbl_Auftragsnummer.Size = new System.Drawing.Size(295, 22);
            this.lbl_Auftragsnummer.TabIndex = 4;
            // 
            // lbl_anz_auftragsnummer
            // 
            this.lbl_anz_auftragsnummer.AutoSize = true;
            this.lbl_anz_auftragsnummer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_anz_auftragsnummer.Location = new System.Drawing.Point(15, 84);
            this.lbl_anz_auftragsnummer.Name = "lbl_anz_auftragsnummer";
            this.lbl_anz_auftragsnummer.Size = new System.Drawing.Size(132, 20);
            this.lbl_anz_auftragsnummer.TabIndex = 3;
            this.lbl_anz_auftragsnummer.Text = "Auftragsnummer:";
            // 
            // lbl_Artikelnummer_Eingabe
            // 
            this.lbl_Artikelnummer_Eingabe.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Artikelnummer_Eingabe.Location = new System.Drawing.Point(170, 54);
            this.lbl_Artikelnummer_Eingabe.Name = "lbl_Artikelnummer_Eingabe";
            this.lbl_Artikelnummer_Eingabe.Size = new System.Drawing.Size(295, 20);
            this.lbl_Artikelnummer_Eingabe.TabIndex = 2;
            this.lbl_Artikelnummer_Eingabe.Visible = false;
            // 
            // lbl_Artikelnummer
            // 
            this.lbl_Artikelnummer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Artikelnummer.Location = new System.Drawing.Point(170, 28);
            this.lbl_Artikelnummer.Name = "lbl_Artikelnummer";
            this.lbl_Artikelnummer.Size = new System.Drawing.Size(295, 22);
            this.lbl_Artikelnummer.TabIndex = 1;
            // 
            // lbl_anz_artikelnummer
            // 
            this.lbl_anz_artikelnummer.AutoSize = true;
            this.lbl_anz_artikelnummer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_anz_artikelnummer.Location = new System.Drawing.Point(15, 28);
            this.lbl_anz_artikelnummer.Name = "lbl_anz_artikelnummer";
            this.lbl_anz_artikelnummer.Size = new System.Drawing.Size(114, 20);
            this.lbl_anz_artikelnummer.TabIndex = 0;
            this.lbl_anz_artikelnummer.Text = "Artikelnummer:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lbl_serial);
            this.groupBox2.Controls.Add(this.lbl_anz_schlecht);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.lbl_anz_gut);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.lbl_ges);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(508, 20);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(480, 150);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Zähler / Seriennummer";
            // 
            // lbl_serial
            // 
            this.lbl_serial.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_serial.Location = new System.Drawing.Point(15, 110);
            this.lbl_serial.Name = "lbl_serial";
            this.lbl_serial.Size = new System.Drawing.Size(450, 28);
            this.lbl_serial.TabIndex = 6;
            // 
            // lbl_anz_schlecht
            // 
            this.lbl_anz_schlecht.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_anz_schlecht.ForeColor = System.Drawing.Color.Red;
            this.lbl_anz_schlecht.Location = new System.Drawing.Point(130, 80);
            this.lbl_anz_schlecht.Name = "lbl_anz_schlecht";
            this.lbl_anz_schlecht.Size = new System.Drawing.Size(120, 22);
            this.lbl_anz_schlecht.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(15, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 20);
            this.label5.TabIndex = 4;
            this.label5.Text = "Schlecht:";
            // 
            // lbl_anz_gut
            // 
            this.lbl_anz_gut.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_anz_gut.ForeColor = System.Drawing.Color.Green;
            this.lbl_anz_gut.Location = new System.Drawing.Point(130, 54);
            this.lbl_anz_gut.Name = "lbl_anz_gut";
            this.lbl_anz_gut.Size = new System.Drawing.Size(120, 22);
            this.lbl_anz_gut.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(15, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 20);
            this.label4.TabIndex = 2;
            this.label4.Text = "Gut:";
            // 
            // lbl_ges
            // 
            this.lbl_ges.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ges.Location = new System.Drawing.Point(130, 28);
            this.lbl_ges.Name = "lbl_ges";
            this.lbl_ges.Size = new System.Drawing.Size(120, 22);
            this.lbl_ges.TabIndex = 1;
            this.lbl_ges.TextChanged += new System.EventHandler(this.lbl_ges_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(15, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "Gesamt:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lbl_anzeige_dummy);
            this.groupBox3.Controls.Add(this.lbl_ign_einzel);
            this.groupBox3.Controls.Add(this.lbl_einzel_schritt);
            this.groupBox3.Controls.Add(this.lbl_ignore);
            this.groupBox3.Controls.Add(this.lbl_fail);
            this.groupBox3.Controls.Add(this.lbl_pass);
            this.groupBox3.Controls.Add(this.lbl_work);
            this.groupBox3.Location = new System.Drawing.Point(1000, 20);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(252, 150);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Status";
            // 
            // lbl_anzeige_dummy
            // 
            this.lbl_anzeige_dummy.Location = new System.Drawing.Point(8, 96);
            this.lbl_anzeige_dummy.Name = "lbl_anzeige_dummy";
            this.lbl_anzeige_dummy.Size = new System.Drawing.Size(236, 46);
            this.lbl_anzeige_dummy.TabIndex = 6;
            this.lbl_anzeige_dummy.Visible = false;
            // 
            // lbl_ign_einzel
            // 
            this.lbl_ign_einzel.BackColor = System.Drawing.Color.Orange;
            this.lbl_ign_einzel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ign_einzel.Location = new System.Drawing.Point(8, 96);
            this.lbl_ign_einzel.Name = "lbl_ign_einzel";
            this.lbl_ign_einzel.Size = new System.Drawing.Size(236, 46);
            this.lbl_ign_einzel.TabIndex = 5;
            this.lbl_ign_einzel.Text = "Einzelschritt, Fehler werden ignoriert";
            this.lbl_ign_einzel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_ign_einzel.Visible = false;
            // 
            // lbl_einzel_schritt
            // 
            this.lbl_einzel_schritt.BackColor = System.Drawing.Color.LightSkyBlue;
            this.lbl_einzel_schritt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_einzel_schritt.Location = new System.Drawing.Point(8, 96);
            this.lbl_einzel_schritt.Name = "lbl_einzel_schritt";
            this.lbl_einzel_schritt.Size = new System.Drawing.Size(236, 46);
            this.lbl_einzel_schritt.TabIndex = 4;
            this.lbl_einzel_schritt.Text = "Einzelschritt";
            this.lbl_einzel_schritt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_einzel_schritt.Visible = false;
            // 
            // lbl_ignore
            // 
            this.lbl_ignore.BackColor = System.Drawing.Color.Orange;
            this.lbl_ignore.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ignore.Location = new System.Drawing.Point(8, 96);
            this.lbl_ignore.Name = "lbl_ignore";
            this.lbl_ignore.Size = new System.Drawing.Size(236, 46);
            this.lbl_ignore.TabIndex = 3;
            this.lbl_ignore.Text = "Fehler werden ignoriert";
            this.lbl_ignore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_ignore.Visible = false;
            // 
            // lbl_fail
            // 
            this.lbl_fail.BackColor = System.Drawing.Color.Red;
            this.lbl_fail.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_fail.ForeColor = System.Drawing.Color.White;
            this.lbl_fail.Location = new System.Drawing.Point(8, 20);
            this.lbl_fail.Name = "lbl_fail";
            this.lbl_fail.Size = new System.Drawing.Size(236, 70);
            this.lbl_fail.TabIndex = 2;
            this.lbl_fail.Text = "NIO";
            this.lbl_fail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_fail.Visible = false;
            // 
            // lbl_pass
            // 
            this.lbl_pass.BackColor = System.Drawing.Color.Green;
            this.lbl_pass.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_pass.ForeColor = System.Drawing.Color.White;
            this.lbl_pass.Location = new System.Drawing.Point(8, 20);
            this.lbl_pass.Name = "lbl_pass";
            this.lbl_pass.Size = new System.Drawing.Size(236, 70);
            this.lbl_pass.TabIndex = 1;
            this.lbl_pass.Text = "IO";
            this.lbl_pass.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_pass.Visible = false;
            // 
            // lbl_work
            // 
            this.lbl_work.BackColor = System.Drawing.Color.Gold;
            this.lbl_work.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_work.Location = new System.Drawing.Point(8, 20);
            this.lbl_work.Name = "lbl_work";
            this.lbl_work.Size = new System.Drawing.Size(236, 70);
            this.lbl_work.TabIndex = 0;
            this.lbl_work.Text = "Prüfung läuft...";
            this.lbl_work.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_work.Visible = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.chk_proc_vario);
            this.groupBox4.Controls.Add(this.lst_ok_nio_soll);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.lst_ok_nio);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.lst_pruefung);
            this.groupBox4.Controls.Add(this.lst_gruppe);
            this.groupBox4.Location = new System.Drawing.Point(12, 176);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(1240, 534);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Prüfergebnisse";
            // 
            // chk_proc_vario
            // 
            this.chk_proc_vario.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chk_proc_vario.Location = new System.Drawing.Point(1088, 502);
            this.chk_proc_vario.Name = "chk_proc_vario";
            this.chk_proc_vario.Size = new System.Drawing.Size(146, 24);
            this.chk_proc_vario.TabIndex = 6;
            this.chk_proc_vario.Text = "Vario an Port 254";
            this.chk_proc_vario.UseVisualStyleBackColor = true;
            this.chk_proc_vario.Visible = false;
            // 
            // lst_ok_nio_soll
            // 
            this.lst_ok_nio_soll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lst_ok_nio_soll.FormattingEnabled = true;
            this.lst_ok_nio_soll.IntegralHeight = false;
            this.lst_ok_nio_soll.Location = new System.Drawing.Point(1164, 37);
            this.lst_ok_nio_soll.Name = "lst_ok_nio_soll";
            this.lst_ok_nio_soll.Size = new System.Drawing.Size(70, 459);
            this.lst_ok_nio_soll.TabIndex = 5;
            this.lst_ok_nio_soll.Visible = false;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(1164, 19);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(28, 13);
            this.label10.TabIndex = 4;
            this.label10.Text = "Soll:";
            this.label10.Visible = false;
            // 
            // lst_ok_nio
            // 
            this.lst_ok_nio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lst_ok_nio.FormattingEnabled = true;
            this.lst_ok_nio.IntegralHeight = false;
            this.lst_ok_nio.Location = new System.Drawing.Point(1088, 37);
            this.lst_ok_nio.Name = "lst_ok_nio";
            this.lst_ok_nio.Size = new System.Drawing.Size(70, 459);
            this.lst_ok_nio.TabIndex = 3;
            this.lst_ok_nio.Visible = false;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(1088, 19);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(45, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "OK/NIO:";
            this.label9.Visible = false;
            // 
            // lst_pruefung
            // 
            this.lst_pruefung.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lst_pruefung.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.lst_pruefung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lst_pruefung.FullRowSelect = true;
            this.lst_pruefung.GridLines = true;
            this.lst_pruefung.HideSelection = false;
            this.lst_pruefung.Location = new System.Drawing.Point(342, 19);
            this.lst_pruefung.MultiSelect = false;
            this.lst_pruefung.Name = "lst_pruefung";
            this.lst_pruefung.Size = new System.Drawing.Size(740, 507);
            this.lst_pruefung.TabIndex = 1;
            this.lst_pruefung.UseCompatibleStateImageBehavior = false;
            this.lst_pruefung.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Name der Prüfung";
            this.columnHeader3.Width = 380;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "min";
            this.columnHeader4.Width = 110;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "max";
            this.columnHeader5.Width = 110;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "ist";
            this.columnHeader6.Width = 110;
            // 
            // lst_gruppe
            // 
            this.lst_gruppe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lst_gruppe.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lst_gruppe.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lst_gruppe.FullRowSelect = true;
            this.lst_gruppe.GridLines = true;
            this.lst_gruppe.HideSelection = false;
            this.lst_gruppe.Location = new System.Drawing.Point(6, 19);
            this.lst_gruppe.MultiSelect = false;
            this.lst_gruppe.Name = "lst_gruppe";
            this.lst_gruppe.Size = new System.Drawing.Size(330, 507);
            this.lst_gruppe.TabIndex = 0;
            this.lst_gruppe.UseCompatibleStateImageBehavior = false;
            this.lst_gruppe.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Prüfgruppe";
            this.columnHeader1.Width = 200;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Status";
            this.columnHeader2.Width = 105;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Yellow;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(400, 200);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(640, 80);
            this.label8.TabIndex = 7;
            this.label8.Text = "Geräte werden verbunden, bitte warten...";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label8.Visible = false;
            // 
            // cmd_abbrechen
            // 
            this.cmd_abbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_abbrechen.Location = new System.Drawing.Point(1016, 718);
            this.cmd_abbrechen.Name = "cmd_abbrechen";
            this.cmd_abbrechen.Size = new System.Drawing.Size(115, 32);
            this.cmd_abbrechen.TabIndex = 5;
            this.cmd_abbrechen.Text = "Abbrechen";
            this.cmd_abbrechen.UseVisualStyleBackColor = true;
            this.cmd_abbrechen.Click += new System.EventHandler(this.cmd_abbrechen_Click);
            // 
            // cmd_close
            // 
            this.cmd_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_close.Location = new System.Drawing.Point(1137, 718);
            this.cmd_close.Name = "cmd_close";
            this.cmd_close.Size = new System.Drawing.Size(115, 32);
            this.cmd_close.TabIndex = 6;
            this.cmd_close.Text = "Beenden";
            this.cmd_close.UseVisualStyleBackColor = true;
            this.cmd_close.Click += new System.EventHandler(this.cmd_close_Click);
            // 
            // trm_device
            // 
            this.trm_device.Interval = 1000;
            this.trm_device.Tick += new System.EventHandler(this.trm_device_Tick);
            // 
            // frm_pruefsystem
            // 
            // feste Positionen: Label_configuration setzt groupBox2 ungeskaliert
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1264, 761);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.cmd_abbrechen);
            this.Controls.Add(this.cmd_close);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frm_pruefsystem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Prüfsystem";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_pruefsystem_FormClosing);
            this.Load += new System.EventHandler(this.frm_pruefsystem_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
