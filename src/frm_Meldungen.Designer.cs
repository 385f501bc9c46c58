namespace GUI
{
    partial class frm_Meldungen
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
            this.lbl_titel = new System.Windows.Forms.Label();
            this.lbl_info = new System.Windows.Forms.Label();
            this.cmd_ok = new System.Windows.Forms.Button();
            this.cmd_abbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_titel
            // 
            this.lbl_titel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.lbl_titel.Location = new System.Drawing.Point(12, 12);
            this.lbl_titel.Name = "lbl_titel";
            this.lbl_titel.Size = new System.Drawing.Size(436, 40);
            this.lbl_titel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_info
            // 
            this.lbl_info.Location = new System.Drawing.Point(12, 60);
            this.lbl_info.Name = "lbl_info";
            this.lbl_info.Size = new System.Drawing.Size(436, 80);
            // 
            // cmd_ok
            // 
            this.cmd_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmd_ok.Location = new System.Drawing.Point(292, 150);
            this.cmd_ok.Name = "cmd_ok";
            this.cmd_ok.Size = new System.Drawing.Size(75, 23);
            this.cmd_ok.TabIndex = 0;
            this.cmd_ok.Text = "OK";
            // 
            // cmd_abbrechen
            // 
            this.cmd_abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmd_abbrechen.Location = new System.Drawing.Point(373, 150);
            this.cmd_abbrechen.Name = "cmd_abbrechen";
            this.cmd_abbrechen.Size = new System.Drawing.Size(75, 23);
            this.cmd_abbrechen.TabIndex = 1;
            this.cmd_abbrechen.Text = "Abbrechen";
            // 
            // frm_Meldungen
            // 
            this.AcceptButton = this.cmd_ok;
            this.CancelButton = this.cmd_abbrechen;
            this.ClientSize = new System.Drawing.Size(460, 185);
            this.Controls.Add(this.lbl_titel);
            this.Controls.Add(this.lbl_info);
            this.Controls.Add(this.cmd_ok);
            this.Controls.Add(this.cmd_abbrechen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_Meldungen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbl_titel;
        private System.Windows.Forms.Label lbl_info;
        private System.Windows.Forms.Button cmd_ok;
        private System.Windows.Forms.Button cmd_abbrechen;
    }
}
