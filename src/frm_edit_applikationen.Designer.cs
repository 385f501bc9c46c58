namespace GUI
{
    partial class frm_edit_applikationen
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
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_datei = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_app1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_app2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_app3 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_app4 = new System.Windows.Forms.TextBox();
            this.cmd_ok = new System.Windows.Forms.Button();
            this.cmd_abbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "Datei:";
            this.label1.Name = "label1";
            // 
            // cmb_datei
            // 
            this.cmb_datei.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_datei.Location = new System.Drawing.Point(60, 12);
            this.cmb_datei.Size = new System.Drawing.Size(250, 21);
            this.cmb_datei.TabIndex = 0;
            this.cmb_datei.SelectedIndexChanged += new System.EventHandler(this.cmb_datei_SelectedIndexChanged);
            this.cmb_datei.Name = "cmb_datei";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 50);
            this.label2.Text = "App1:";
            this.label2.Name = "label2";
            // 
            // txt_app1
            // 
            this.txt_app1.Location = new System.Drawing.Point(60, 47);
            this.txt_app1.Size = new System.Drawing.Size(460, 20);
            this.txt_app1.TabIndex = 1;
            this.txt_app1.Name = "txt_app1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 77);
            this.label3.Text = "App2:";
            this.label3.Name = "label3";
            // 
            // txt_app2
            // 
            this.txt_app2.Location = new System.Drawing.Point(60, 74);
            this.txt_app2.Size = new System.Drawing.Size(460, 20);
            this.txt_app2.TabIndex = 2;
            this.txt_app2.Name = "txt_app2";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 104);
            this.label4.Text = "App3:";
            this.label4.Name = "label4";
            // 
            // txt_app3
            // 
            this.txt_app3.Location = new System.Drawing.Point(60, 101);
            this.txt_app3.Size = new System.Drawing.Size(460, 20);
            this.txt_app3.TabIndex = 3;
            this.txt_app3.Name = "txt_app3";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 131);
            this.label5.Text = "App4:";
            this.label5.Name = "label5";
            // 
            // txt_app4
            // 
            this.txt_app4.Location = new System.Drawing.Point(60, 128);
            this.txt_app4.Size = new System.Drawing.Size(460, 20);
            this.txt_app4.TabIndex = 4;
            this.txt_app4.Name = "txt_app4";
            // 
            // cmd_ok
            // 
            this.cmd_ok.Location = new System.Drawing.Point(340, 163);
            this.cmd_ok.Size = new System.Drawing.Size(85, 25);
            this.cmd_ok.TabIndex = 5;
            this.cmd_ok.Text = "OK";
            this.cmd_ok.Click += new System.EventHandler(this.cmd_ok_Click);
            this.cmd_ok.Name = "cmd_ok";
            // 
            // cmd_abbrechen
            // 
            this.cmd_abbrechen.Location = new System.Drawing.Point(435, 163);
            this.cmd_abbrechen.Size = new System.Drawing.Size(85, 25);
            this.cmd_abbrechen.TabIndex = 6;
            this.cmd_abbrechen.Text = "Abbrechen";
            this.cmd_abbrechen.Click += new System.EventHandler(this.cmd_abbrechen_Click);
            this.cmd_abbrechen.Name = "cmd_abbrechen";
            // 
            // frm_edit_applikationen
            // 
            this.AcceptButton = this.cmd_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmd_abbrechen;
            this.ClientSize = new System.Drawing.Size(534, 200);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmb_datei);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_app1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_app2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_app3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_app4);
            this.Controls.Add(this.cmd_ok);
            this.Controls.Add(this.cmd_abbrechen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_edit_applikationen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Prüfapplikationen";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_datei;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_app1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_app2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_app3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_app4;
        private System.Windows.Forms.Button cmd_ok;
        private System.Windows.Forms.Button cmd_abbrechen;
    }
}
