namespace GUI
{
    partial class frm_edit_config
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
            this.chk_einheiten = new System.Windows.Forms.CheckBox();
            this.chk_artikelnummer = new System.Windows.Forms.CheckBox();
            this.chk_artikelnummer_auto = new System.Windows.Forms.CheckBox();
            this.chk_auftragsnummer = new System.Windows.Forms.CheckBox();
            this.chk_auftragsnummer_auto = new System.Windows.Forms.CheckBox();
            this.chk_mengen_eingabe = new System.Windows.Forms.CheckBox();
            this.chk_simple_auftrag = new System.Windows.Forms.CheckBox();
            this.chk_benutzername = new System.Windows.Forms.CheckBox();
            this.cmd_ok = new System.Windows.Forms.Button();
            this.cmd_abbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chk_einheiten
            // 
            this.chk_einheiten.AutoSize = true;
            this.chk_einheiten.Location = new System.Drawing.Point(12, 12);
            this.chk_einheiten.TabIndex = 0;
            this.chk_einheiten.Text = "Einheiten";
            this.chk_einheiten.Name = "chk_einheiten";
            // 
            // chk_artikelnummer
            // 
            this.chk_artikelnummer.AutoSize = true;
            this.chk_artikelnummer.Location = new System.Drawing.Point(12, 37);
            this.chk_artikelnummer.TabIndex = 1;
            this.chk_artikelnummer.Text = "Artikelnummer eingeben";
            this.chk_artikelnummer.Name = "chk_artikelnummer";
            // 
            // chk_artikelnummer_auto
            // 
            this.chk_artikelnummer_auto.AutoSize = true;
            this.chk_artikelnummer_auto.Location = new System.Drawing.Point(12, 62);
            this.chk_artikelnummer_auto.TabIndex = 2;
            this.chk_artikelnummer_auto.Text = "Artikelnummer automatisch";
            this.chk_artikelnummer_auto.Name = "chk_artikelnummer_auto";
            // 
            // chk_auftragsnummer
            // 
            this.chk_auftragsnummer.AutoSize = true;
            this.chk_auftragsnummer.Location = new System.Drawing.Point(12, 87);
            this.chk_auftragsnummer.TabIndex = 3;
            this.chk_auftragsnummer.Text = "Auftragsnummer eingeben";
            this.chk_auftragsnummer.Name = "chk_auftragsnummer";
            // 
            // chk_auftragsnummer_auto
            // 
            this.chk_auftragsnummer_auto.AutoSize = true;
            this.chk_auftragsnummer_auto.Location = new System.Drawing.Point(12, 112);
            this.chk_auftragsnummer_auto.TabIndex = 4;
            this.chk_auftragsnummer_auto.Text = "Auftragsnummer automatisch";
            this.chk_auftragsnummer_auto.Name = "chk_auftragsnummer_auto";
            // 
            // chk_mengen_eingabe
            // 
            this.chk_mengen_eingabe.AutoSize = true;
            this.chk_mengen_eingabe.Location = new System.Drawing.Point(12, 137);
            this.chk_mengen_eingabe.TabIndex = 5;
            this.chk_mengen_eingabe.Text = "Menge eingeben";
            this.chk_mengen_eingabe.Name = "chk_mengen_eingabe";
            // 
            // chk_simple_auftrag
            // 
            this.chk_simple_auftrag.AutoSize = true;
            this.chk_simple_auftrag.Location = new System.Drawing.Point(12, 162);
            this.chk_simple_auftrag.TabIndex = 6;
            this.chk_simple_auftrag.Text = "Einfacher Auftrag (nur Seriennummer)";
            this.chk_simple_auftrag.Name = "chk_simple_auftrag";
            // 
            // chk_benutzername
            // 
            this.chk_benutzername.AutoSize = true;
            this.chk_benutzername.Location = new System.Drawing.Point(12, 187);
            this.chk_benutzername.TabIndex = 7;
            this.chk_benutzername.Text = "Benutzername eingeben";
            this.chk_benutzername.Name = "chk_benutzername";
            // 
            // cmd_ok
            // 
            this.cmd_ok.Location = new System.Drawing.Point(80, 222);
            this.cmd_ok.Size = new System.Drawing.Size(85, 25);
            this.cmd_ok.TabIndex = 8;
            this.cmd_ok.Text = "OK";
            this.cmd_ok.Click += new System.EventHandler(this.cmd_ok_Click);
            this.cmd_ok.Name = "cmd_ok";
            // 
            // cmd_abbrechen
            // 
            this.cmd_abbrechen.Location = new System.Drawing.Point(175, 222);
            this.cmd_abbrechen.Size = new System.Drawing.Size(85, 25);
            this.cmd_abbrechen.TabIndex = 9;
            this.cmd_abbrechen.Text = "Abbrechen";
            this.cmd_abbrechen.Click += new System.EventHandler(this.cmd_abbrechen_Click);
            this.cmd_abbrechen.Name = "cmd_abbrechen";
            // 
            // frm_edit_config
            // 
            this.AcceptButton = this.cmd_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmd_abbrechen;
            this.ClientSize = new System.Drawing.Size(274, 259);
            this.Controls.Add(this.chk_einheiten);
            this.Controls.Add(this.chk_artikelnummer);
            this.Controls.Add(this.chk_artikelnummer_auto);
            this.Controls.Add(this.chk_auftragsnummer);
            this.Controls.Add(this.chk_auftragsnummer_auto);
            this.Controls.Add(this.chk_mengen_eingabe);
            this.Controls.Add(this.chk_simple_auftrag);
            this.Controls.Add(this.chk_benutzername);
            this.Controls.Add(this.cmd_ok);
            this.Controls.Add(this.cmd_abbrechen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_edit_config";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Allgemeine Konfiguration";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox chk_einheiten;
        private System.Windows.Forms.CheckBox chk_artikelnummer;
        private System.Windows.Forms.CheckBox chk_artikelnummer_auto;
        private System.Windows.Forms.CheckBox chk_auftragsnummer;
        private System.Windows.Forms.CheckBox chk_auftragsnummer_auto;
        private System.Windows.Forms.CheckBox chk_mengen_eingabe;
        private System.Windows.Forms.CheckBox chk_simple_auftrag;
        private System.Windows.Forms.CheckBox chk_benutzername;
        private System.Windows.Forms.Button cmd_ok;
        private System.Windows.Forms.Button cmd_abbrechen;
    }
}
