namespace GUI
{
    partial class frm_erfassung
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbl_modul_typ = new System.Windows.Forms.Label();
            this.cmb_modul_typ = new System.Windows.Forms.ComboBox();
            this.lbl_artikelnummer = new System.Windows.Forms.Label();
            this.txt_artikelnummer = new System.Windows.Forms.TextBox();
            this.lbl_auftragsnummer = new System.Windows.Forms.Label();
            this.txt_auftragsnummer = new System.Windows.Forms.TextBox();
            this.lbl_menge = new System.Windows.Forms.Label();
            this.txt_menge = new System.Windows.Forms.TextBox();
            this.lbl_benutzer = new System.Windows.Forms.Label();
            this.txt_benutzer = new System.Windows.Forms.TextBox();
            this.cmd_ok = new System.Windows.Forms.Button();
            this.cmd_abbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_modul_typ
            // 
            this.lbl_modul_typ.AutoSize = true;
            this.lbl_modul_typ.Location = new System.Drawing.Point(12, 18);
            this.lbl_modul_typ.Name = "lbl_modul_typ";
            this.lbl_modul_typ.Text = "Modultyp:";
            // 
            // cmb_modul_typ
            // 
            this.cmb_modul_typ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_modul_typ.Location = new System.Drawing.Point(130, 15);
            this.cmb_modul_typ.Name = "cmb_modul_typ";
            this.cmb_modul_typ.Size = new System.Drawing.Size(220, 21);
            this.cmb_modul_typ.TabIndex = 0;
            this.cmb_modul_typ.SelectedIndexChanged += new System.EventHandler(this.cmb_modul_typ_SelectedIndexChanged);
            // 
            // lbl_artikelnummer
            // 
            this.lbl_artikelnummer.AutoSize = true;
            this.lbl_artikelnummer.Location = new System.Drawing.Point(12, 48);
            this.lbl_artikelnummer.Name = "lbl_artikelnummer";
            this.lbl_artikelnummer.Text = "Artikelnummer:";
            // 
            // txt_artikelnummer
            // 
            this.txt_artikelnummer.Location = new System.Drawing.Point(130, 45);
            this.txt_artikelnummer.Name = "txt_artikelnummer";
            this.txt_artikelnummer.Size = new System.Drawing.Size(220, 20);
            this.txt_artikelnummer.TabIndex = 1;
            // 
            // lbl_auftragsnummer
            // 
            this.lbl_auftragsnummer.AutoSize = true;
            this.lbl_auftragsnummer.Location = new System.Drawing.Point(12, 78);
            this.lbl_auftragsnummer.Name = "lbl_auftragsnummer";
            this.lbl_auftragsnummer.Text = "Auftragsnummer:";
            // 
            // txt_auftragsnummer
            // 
            this.txt_auftragsnummer.Location = new System.Drawing.Point(130, 75);
            this.txt_auftragsnummer.Name = "txt_auftragsnummer";
            this.txt_auftragsnummer.Size = new System.Drawing.Size(220, 20);
            this.txt_auftragsnummer.TabIndex = 2;
            // 
            // lbl_menge
            // 
            this.lbl_menge.AutoSize = true;
            this.lbl_menge.Location = new System.Drawing.Point(12, 108);
            this.lbl_menge.Name = "lbl_menge";
            this.lbl_menge.Text = "Menge:";
            // 
            // txt_menge
            // 
            this.txt_menge.Location = new System.Drawing.Point(130, 105);
            this.txt_menge.Name = "txt_menge";
            this.txt_menge.Size = new System.Drawing.Size(220, 20);
            this.txt_menge.TabIndex = 3;
            // 
            // lbl_benutzer
            // 
            this.lbl_benutzer.AutoSize = true;
            this.lbl_benutzer.Location = new System.Drawing.Point(12, 138);
            this.lbl_benutzer.Name = "lbl_benutzer";
            this.lbl_benutzer.Text = "Benutzername:";
            // 
            // txt_benutzer
            // 
            this.txt_benutzer.Location = new System.Drawing.Point(130, 135);
            this.txt_benutzer.Name = "txt_benutzer";
            this.txt_benutzer.Size = new System.Drawing.Size(220, 20);
            this.txt_benutzer.TabIndex = 4;
            // 
            // cmd_ok
            // 
            this.cmd_ok.Location = new System.Drawing.Point(194, 175);
            this.cmd_ok.Name = "cmd_ok";
            this.cmd_ok.Size = new System.Drawing.Size(75, 23);
            this.cmd_ok.TabIndex = 5;
            this.cmd_ok.Text = "OK";
            this.cmd_ok.Click += new System.EventHandler(this.cmd_ok_Click);
            // 
            // cmd_abbrechen
            // 
            this.cmd_abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmd_abbrechen.Location = new System.Drawing.Point(275, 175);
            this.cmd_abbrechen.Name = "cmd_abbrechen";
            this.cmd_abbrechen.Size = new System.Drawing.Size(75, 23);
            this.cmd_abbrechen.TabIndex = 6;
            this.cmd_abbrechen.Text = "Abbrechen";
            // 
            // frm_erfassung
            // 
            this.AcceptButton = this.cmd_ok;
            this.CancelButton = this.cmd_abbrechen;
            this.ClientSize = new System.Drawing.Size(364, 212);
            this.Controls.Add(this.lbl_modul_typ);
            this.Controls.Add(this.cmb_modul_typ);
            this.Controls.Add(this.lbl_artikelnummer);
            this.Controls.Add(this.txt_artikelnummer);
            this.Controls.Add(this.lbl_auftragsnummer);
            this.Controls.Add(this.txt_auftragsnummer);
            this.Controls.Add(this.lbl_menge);
            this.Controls.Add(this.txt_menge);
            this.Controls.Add(this.lbl_benutzer);
            this.Controls.Add(this.txt_benutzer);
            this.Controls.Add(this.cmd_ok);
            this.Controls.Add(this.cmd_abbrechen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_erfassung";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Neuer Auftrag";
            this.Load += new System.EventHandler(this.frm_erfassung_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_modul_typ;
        private System.Windows.Forms.ComboBox cmb_modul_typ;
        private System.Windows.Forms.Label lbl_artikelnummer;
        private System.Windows.Forms.TextBox txt_artikelnummer;
        private System.Windows.Forms.Label lbl_auftragsnummer;
        private System.Windows.Forms.TextBox txt_auftragsnummer;
        private System.Windows.Forms.Label lbl_menge;
        private System.Windows.Forms.TextBox txt_menge;
        private System.Windows.Forms.Label lbl_benutzer;
        private System.Windows.Forms.TextBox txt_benutzer;
        private System.Windows.Forms.Button cmd_ok;
        private System.Windows.Forms.Button cmd_abbrechen;
    }
}
