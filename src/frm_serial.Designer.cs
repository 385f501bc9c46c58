namespace GUI
{
    partial class frm_serial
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
            this.lbl_serial = new System.Windows.Forms.Label();
            this.txt_serial = new System.Windows.Forms.TextBox();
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
            this.cmb_modul_typ.TabIndex = 1;
            // 
            // lbl_serial
            // 
            this.lbl_serial.AutoSize = true;
            this.lbl_serial.Location = new System.Drawing.Point(12, 48);
            this.lbl_serial.Name = "lbl_serial";
            this.lbl_serial.Text = "Seriennummer:";
            // 
            // txt_serial
            // 
            this.txt_serial.Location = new System.Drawing.Point(130, 45);
            this.txt_serial.Name = "txt_serial";
            this.txt_serial.Size = new System.Drawing.Size(220, 20);
            this.txt_serial.TabIndex = 0;
            // 
            // cmd_ok
            // 
            this.cmd_ok.Location = new System.Drawing.Point(194, 85);
            this.cmd_ok.Name = "cmd_ok";
            this.cmd_ok.Size = new System.Drawing.Size(75, 23);
            this.cmd_ok.TabIndex = 2;
            this.cmd_ok.Text = "OK";
            this.cmd_ok.Click += new System.EventHandler(this.cmd_ok_Click);
            // 
            // cmd_abbrechen
            // 
            this.cmd_abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmd_abbrechen.Location = new System.Drawing.Point(275, 85);
            this.cmd_abbrechen.Name = "cmd_abbrechen";
            this.cmd_abbrechen.Size = new System.Drawing.Size(75, 23);
            this.cmd_abbrechen.TabIndex = 3;
            this.cmd_abbrechen.Text = "Abbrechen";
            // 
            // frm_serial
            // 
            this.AcceptButton = this.cmd_ok;
            this.CancelButton = this.cmd_abbrechen;
            this.ClientSize = new System.Drawing.Size(364, 122);
            this.Controls.Add(this.lbl_modul_typ);
            this.Controls.Add(this.cmb_modul_typ);
            this.Controls.Add(this.lbl_serial);
            this.Controls.Add(this.txt_serial);
            this.Controls.Add(this.cmd_ok);
            this.Controls.Add(this.cmd_abbrechen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_serial";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Seriennummer";
            this.Load += new System.EventHandler(this.frm_serial_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_modul_typ;
        private System.Windows.Forms.ComboBox cmb_modul_typ;
        private System.Windows.Forms.Label lbl_serial;
        private System.Windows.Forms.TextBox txt_serial;
        private System.Windows.Forms.Button cmd_ok;
        private System.Windows.Forms.Button cmd_abbrechen;
    }
}
