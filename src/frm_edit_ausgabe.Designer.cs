namespace GUI
{
    partial class frm_edit_ausgabe
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.chk_unterschrift = new System.Windows.Forms.CheckBox();
            this.chk_database = new System.Windows.Forms.CheckBox();
            this.chk_datei = new System.Windows.Forms.CheckBox();
            this.chk_net_dump = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_db_adresse = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_db_user = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_db_pass = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_db_name = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_db_port = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_speicherort = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_ausgabe_name = new System.Windows.Forms.TextBox();
            this.chk_datei_vorhanden = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_net_dump_ip = new System.Windows.Forms.TextBox();
            this.cmd_ok = new System.Windows.Forms.Button();
            this.cmd_abbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chk_unterschrift
            // 
            this.chk_unterschrift.AutoSize = true;
            this.chk_unterschrift.Location = new System.Drawing.Point(12, 12);
            this.chk_unterschrift.TabIndex = 0;
            this.chk_unterschrift.Text = "Unterschrift";
            this.chk_unterschrift.Name = "chk_unterschrift";
            // 
            // chk_database
            // 
            this.chk_database.AutoSize = true;
            this.chk_database.Location = new System.Drawing.Point(12, 37);
            this.chk_database.TabIndex = 1;
            this.chk_database.Text = "Ausgabe in Datenbank";
            this.chk_database.Name = "chk_database";
            // 
            // chk_datei
            // 
            this.chk_datei.AutoSize = true;
            this.chk_datei.Location = new System.Drawing.Point(12, 62);
            this.chk_datei.TabIndex = 2;
            this.chk_datei.Text = "Ausgabe in Datei";
            this.chk_datei.Name = "chk_datei";
            // 
            // chk_net_dump
            // 
            this.chk_net_dump.AutoSize = true;
            this.chk_net_dump.Location = new System.Drawing.Point(12, 87);
            this.chk_net_dump.TabIndex = 3;
            this.chk_net_dump.Text = "Netzwerkmitschnitt (PCAP)";
            this.chk_net_dump.Name = "chk_net_dump";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 123);
            this.label1.Text = "Datenbank Adresse:";
            this.label1.Name = "label1";
            // 
            // txt_db_adresse
            // 
            this.txt_db_adresse.Location = new System.Drawing.Point(150, 120);
            this.txt_db_adresse.Size = new System.Drawing.Size(270, 20);
            this.txt_db_adresse.TabIndex = 4;
            this.txt_db_adresse.Name = "txt_db_adresse";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 150);
            this.label2.Text = "Datenbank Benutzer:";
            this.label2.Name = "label2";
            // 
            // txt_db_user
            // 
            this.txt_db_user.Location = new System.Drawing.Point(150, 147);
            this.txt_db_user.Size = new System.Drawing.Size(270, 20);
            this.txt_db_user.TabIndex = 5;
            this.txt_db_user.Name = "txt_db_user";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 177);
            this.label3.Text = "Datenbank Passwort:";
            this.label3.Name = "label3";
            // 
            // txt_db_pass
            // 
            this.txt_db_pass.Location = new System.Drawing.Point(150, 174);
            this.txt_db_pass.Size = new System.Drawing.Size(270, 20);
            this.txt_db_pass.TabIndex = 6;
            this.txt_db_pass.Name = "txt_db_pass";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 204);
            this.label4.Text = "Datenbank Name:";
            this.label4.Name = "label4";
            // 
            // txt_db_name
            // 
            this.txt_db_name.Location = new System.Drawing.Point(150, 201);
            this.txt_db_name.Size = new System.Drawing.Size(270, 20);
            this.txt_db_name.TabIndex = 7;
            this.txt_db_name.Name = "txt_db_name";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 231);
            this.label5.Text = "Datenbank Port:";
            this.label5.Name = "label5";
            // 
            // txt_db_port
            // 
            this.txt_db_port.Location = new System.Drawing.Point(150, 228);
            this.txt_db_port.Size = new System.Drawing.Size(270, 20);
            this.txt_db_port.TabIndex = 8;
            this.txt_db_port.Name = "txt_db_port";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 266);
            this.label6.Text = "Datei Speicherort:";
            this.label6.Name = "label6";
            // 
            // txt_speicherort
            // 
            this.txt_speicherort.Location = new System.Drawing.Point(150, 263);
            this.txt_speicherort.Size = new System.Drawing.Size(270, 20);
            this.txt_speicherort.TabIndex = 9;
            this.txt_speicherort.Name = "txt_speicherort";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 293);
            this.label7.Text = "Datei Ausgabename:";
            this.label7.Name = "label7";
            // 
            // txt_ausgabe_name
            // 
            this.txt_ausgabe_name.Location = new System.Drawing.Point(150, 290);
            this.txt_ausgabe_name.Size = new System.Drawing.Size(270, 20);
            this.txt_ausgabe_name.TabIndex = 10;
            this.txt_ausgabe_name.Name = "txt_ausgabe_name";
            // 
            // chk_datei_vorhanden
            // 
            this.chk_datei_vorhanden.AutoSize = true;
            this.chk_datei_vorhanden.Location = new System.Drawing.Point(150, 317);
            this.chk_datei_vorhanden.TabIndex = 11;
            this.chk_datei_vorhanden.Text = "Datei muss vorhanden sein";
            this.chk_datei_vorhanden.Name = "chk_datei_vorhanden";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 353);
            this.label8.Text = "PCAP IP-Adresse:";
            this.label8.Name = "label8";
            // 
            // txt_net_dump_ip
            // 
            this.txt_net_dump_ip.Location = new System.Drawing.Point(150, 350);
            this.txt_net_dump_ip.Size = new System.Drawing.Size(270, 20);
            this.txt_net_dump_ip.TabIndex = 12;
            this.txt_net_dump_ip.Name = "txt_net_dump_ip";
            // 
            // cmd_ok
            // 
            this.cmd_ok.Location = new System.Drawing.Point(240, 385);
            this.cmd_ok.Size = new System.Drawing.Size(85, 25);
            this.cmd_ok.TabIndex = 13;
            this.cmd_ok.Text = "OK";
            this.cmd_ok.Click += new System.EventHandler(this.cmd_ok_Click);
            this.cmd_ok.Name = "cmd_ok";
            // 
            // cmd_abbrechen
            // 
            this.cmd_abbrechen.Location = new System.Drawing.Point(335, 385);
            this.cmd_abbrechen.Size = new System.Drawing.Size(85, 25);
            this.cmd_abbrechen.TabIndex = 14;
            this.cmd_abbrechen.Text = "Abbrechen";
            this.cmd_abbrechen.Click += new System.EventHandler(this.cmd_abbrechen_Click);
            this.cmd_abbrechen.Name = "cmd_abbrechen";
            // 
            // frm_edit_ausgabe
            // 
            this.AcceptButton = this.cmd_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmd_abbrechen;
            this.ClientSize = new System.Drawing.Size(434, 422);
            this.Controls.Add(this.chk_unterschrift);
            this.Controls.Add(this.chk_database);
            this.Controls.Add(this.chk_datei);
            this.Controls.Add(this.chk_net_dump);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_db_adresse);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_db_user);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_db_pass);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_db_name);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_db_port);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txt_speicherort);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txt_ausgabe_name);
            this.Controls.Add(this.chk_datei_vorhanden);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txt_net_dump_ip);
            this.Controls.Add(this.cmd_ok);
            this.Controls.Add(this.cmd_abbrechen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_edit_ausgabe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ausgabe Prüfbericht";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox chk_unterschrift;
        private System.Windows.Forms.CheckBox chk_database;
        private System.Windows.Forms.CheckBox chk_datei;
        private System.Windows.Forms.CheckBox chk_net_dump;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_db_adresse;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_db_user;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_db_pass;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_db_name;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_db_port;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_speicherort;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_ausgabe_name;
        private System.Windows.Forms.CheckBox chk_datei_vorhanden;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_net_dump_ip;
        private System.Windows.Forms.Button cmd_ok;
        private System.Windows.Forms.Button cmd_abbrechen;
    }
}
