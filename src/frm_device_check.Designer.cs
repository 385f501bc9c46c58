namespace GUI
{
    partial class frm_device_check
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
            this.lst_geraete = new System.Windows.Forms.ListView();
            this.col_geraet = new System.Windows.Forms.ColumnHeader();
            this.col_status = new System.Windows.Forms.ColumnHeader();
            this.lbl_adressen = new System.Windows.Forms.Label();
            this.lst_adressen = new System.Windows.Forms.ListBox();
            this.cmd_neu_verbinden = new System.Windows.Forms.Button();
            this.cmd_ok = new System.Windows.Forms.Button();
            this.cmd_abbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lst_geraete
            // 
            this.lst_geraete.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_geraet,
            this.col_status});
            this.lst_geraete.FullRowSelect = true;
            this.lst_geraete.Location = new System.Drawing.Point(12, 12);
            this.lst_geraete.Name = "lst_geraete";
            this.lst_geraete.Size = new System.Drawing.Size(400, 200);
            this.lst_geraete.TabIndex = 0;
            this.lst_geraete.View = System.Windows.Forms.View.Details;
            // 
            // col_geraet
            // 
            this.col_geraet.Text = "Gerät";
            this.col_geraet.Width = 240;
            // 
            // col_status
            // 
            this.col_status.Text = "Status";
            this.col_status.Width = 150;
            // 
            // lbl_adressen
            // 
            this.lbl_adressen.AutoSize = true;
            this.lbl_adressen.Location = new System.Drawing.Point(424, 12);
            this.lbl_adressen.Name = "lbl_adressen";
            this.lbl_adressen.Text = "Geräteadressen:";
            // 
            // lst_adressen
            // 
            this.lst_adressen.Location = new System.Drawing.Point(424, 30);
            this.lst_adressen.Name = "lst_adressen";
            this.lst_adressen.Size = new System.Drawing.Size(180, 182);
            this.lst_adressen.TabIndex = 1;
            // 
            // cmd_neu_verbinden
            // 
            this.cmd_neu_verbinden.Location = new System.Drawing.Point(12, 225);
            this.cmd_neu_verbinden.Name = "cmd_neu_verbinden";
            this.cmd_neu_verbinden.Size = new System.Drawing.Size(110, 23);
            this.cmd_neu_verbinden.TabIndex = 2;
            this.cmd_neu_verbinden.Text = "Neu verbinden";
            this.cmd_neu_verbinden.Click += new System.EventHandler(this.cmd_neu_verbinden_Click);
            // 
            // cmd_ok
            // 
            this.cmd_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmd_ok.Location = new System.Drawing.Point(448, 225);
            this.cmd_ok.Name = "cmd_ok";
            this.cmd_ok.Size = new System.Drawing.Size(75, 23);
            this.cmd_ok.TabIndex = 3;
            this.cmd_ok.Text = "OK";
            // 
            // cmd_abbrechen
            // 
            this.cmd_abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmd_abbrechen.Location = new System.Drawing.Point(529, 225);
            this.cmd_abbrechen.Name = "cmd_abbrechen";
            this.cmd_abbrechen.Size = new System.Drawing.Size(75, 23);
            this.cmd_abbrechen.TabIndex = 4;
            this.cmd_abbrechen.Text = "Abbrechen";
            // 
            // frm_device_check
            // 
            this.AcceptButton = this.cmd_ok;
            this.CancelButton = this.cmd_abbrechen;
            this.ClientSize = new System.Drawing.Size(616, 260);
            this.Controls.Add(this.lst_geraete);
            this.Controls.Add(this.lbl_adressen);
            this.Controls.Add(this.lst_adressen);
            this.Controls.Add(this.cmd_neu_verbinden);
            this.Controls.Add(this.cmd_ok);
            this.Controls.Add(this.cmd_abbrechen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_device_check";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Prüfgeräte";
            this.Load += new System.EventHandler(this.frm_device_check_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView lst_geraete;
        private System.Windows.Forms.ColumnHeader col_geraet;
        private System.Windows.Forms.ColumnHeader col_status;
        private System.Windows.Forms.Label lbl_adressen;
        private System.Windows.Forms.ListBox lst_adressen;
        private System.Windows.Forms.Button cmd_neu_verbinden;
        private System.Windows.Forms.Button cmd_ok;
        private System.Windows.Forms.Button cmd_abbrechen;
    }
}
