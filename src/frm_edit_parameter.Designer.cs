namespace GUI
{
    partial class frm_edit_parameter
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
            this.txt_modul_strom = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_I1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_I2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_I3 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_U1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_U2 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_U3 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_U4 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_ZMV_X_InnenR = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_U_high = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_U_low = new System.Windows.Forms.TextBox();
            this.cmd_ok = new System.Windows.Forms.Button();
            this.cmd_abbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "modul_strom:";
            this.label1.Name = "label1";
            // 
            // txt_modul_strom
            // 
            this.txt_modul_strom.Location = new System.Drawing.Point(120, 12);
            this.txt_modul_strom.Size = new System.Drawing.Size(150, 20);
            this.txt_modul_strom.TabIndex = 0;
            this.txt_modul_strom.Name = "txt_modul_strom";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Text = "I1:";
            this.label2.Name = "label2";
            // 
            // txt_I1
            // 
            this.txt_I1.Location = new System.Drawing.Point(120, 39);
            this.txt_I1.Size = new System.Drawing.Size(150, 20);
            this.txt_I1.TabIndex = 1;
            this.txt_I1.Name = "txt_I1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Text = "I2:";
            this.label3.Name = "label3";
            // 
            // txt_I2
            // 
            this.txt_I2.Location = new System.Drawing.Point(120, 66);
            this.txt_I2.Size = new System.Drawing.Size(150, 20);
            this.txt_I2.TabIndex = 2;
            this.txt_I2.Name = "txt_I2";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Text = "I3:";
            this.label4.Name = "label4";
            // 
            // txt_I3
            // 
            this.txt_I3.Location = new System.Drawing.Point(120, 93);
            this.txt_I3.Size = new System.Drawing.Size(150, 20);
            this.txt_I3.TabIndex = 3;
            this.txt_I3.Name = "txt_I3";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 123);
            this.label5.Text = "U1:";
            this.label5.Name = "label5";
            // 
            // txt_U1
            // 
            this.txt_U1.Location = new System.Drawing.Point(120, 120);
            this.txt_U1.Size = new System.Drawing.Size(150, 20);
            this.txt_U1.TabIndex = 4;
            this.txt_U1.Name = "txt_U1";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 150);
            this.label6.Text = "U2:";
            this.label6.Name = "label6";
            // 
            // txt_U2
            // 
            this.txt_U2.Location = new System.Drawing.Point(120, 147);
            this.txt_U2.Size = new System.Drawing.Size(150, 20);
            this.txt_U2.TabIndex = 5;
            this.txt_U2.Name = "txt_U2";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 177);
            this.label7.Text = "U3:";
            this.label7.Name = "label7";
            // 
            // txt_U3
            // 
            this.txt_U3.Location = new System.Drawing.Point(120, 174);
            this.txt_U3.Size = new System.Drawing.Size(150, 20);
            this.txt_U3.TabIndex = 6;
            this.txt_U3.Name = "txt_U3";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 204);
            this.label8.Text = "U4:";
            this.label8.Name = "label8";
            // 
            // txt_U4
            // 
            this.txt_U4.Location = new System.Drawing.Point(120, 201);
            this.txt_U4.Size = new System.Drawing.Size(150, 20);
            this.txt_U4.TabIndex = 7;
            this.txt_U4.Name = "txt_U4";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 231);
            this.label9.Text = "ZMV_X_InnenR:";
            this.label9.Name = "label9";
            // 
            // txt_ZMV_X_InnenR
            // 
            this.txt_ZMV_X_InnenR.Location = new System.Drawing.Point(120, 228);
            this.txt_ZMV_X_InnenR.Size = new System.Drawing.Size(150, 20);
            this.txt_ZMV_X_InnenR.TabIndex = 8;
            this.txt_ZMV_X_InnenR.Name = "txt_ZMV_X_InnenR";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 258);
            this.label10.Text = "U_high:";
            this.label10.Name = "label10";
            // 
            // txt_U_high
            // 
            this.txt_U_high.Location = new System.Drawing.Point(120, 255);
            this.txt_U_high.Size = new System.Drawing.Size(150, 20);
            this.txt_U_high.TabIndex = 9;
            this.txt_U_high.Name = "txt_U_high";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 285);
            this.label11.Text = "U_low:";
            this.label11.Name = "label11";
            // 
            // txt_U_low
            // 
            this.txt_U_low.Location = new System.Drawing.Point(120, 282);
            this.txt_U_low.Size = new System.Drawing.Size(150, 20);
            this.txt_U_low.TabIndex = 10;
            this.txt_U_low.Name = "txt_U_low";
            // 
            // cmd_ok
            // 
            this.cmd_ok.Location = new System.Drawing.Point(90, 317);
            this.cmd_ok.Size = new System.Drawing.Size(85, 25);
            this.cmd_ok.TabIndex = 11;
            this.cmd_ok.Text = "OK";
            this.cmd_ok.Click += new System.EventHandler(this.cmd_ok_Click);
            this.cmd_ok.Name = "cmd_ok";
            // 
            // cmd_abbrechen
            // 
            this.cmd_abbrechen.Location = new System.Drawing.Point(185, 317);
            this.cmd_abbrechen.Size = new System.Drawing.Size(85, 25);
            this.cmd_abbrechen.TabIndex = 12;
            this.cmd_abbrechen.Text = "Abbrechen";
            this.cmd_abbrechen.Click += new System.EventHandler(this.cmd_abbrechen_Click);
            this.cmd_abbrechen.Name = "cmd_abbrechen";
            // 
            // frm_edit_parameter
            // 
            this.AcceptButton = this.cmd_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmd_abbrechen;
            this.ClientSize = new System.Drawing.Size(284, 354);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_modul_strom);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_I1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_I2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_I3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_U1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txt_U2);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txt_U3);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txt_U4);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txt_ZMV_X_InnenR);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txt_U_high);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txt_U_low);
            this.Controls.Add(this.cmd_ok);
            this.Controls.Add(this.cmd_abbrechen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_edit_parameter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Prüfparameter";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_modul_strom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_I1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_I2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_I3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_U1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_U2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_U3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_U4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txt_ZMV_X_InnenR;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txt_U_high;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txt_U_low;
        private System.Windows.Forms.Button cmd_ok;
        private System.Windows.Forms.Button cmd_abbrechen;
    }
}
