namespace GUI
{
    partial class Frm_edit_geraete_ip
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
            this.txt_geraet_0 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_geraet_1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_geraet_2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_geraet_3 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_geraet_4 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_geraet_5 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_geraet_6 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_geraet_7 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_geraet_10 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmb_netzgeraet = new System.Windows.Forms.ComboBox();
            this.chk_gateway = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.num_gw_freq = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.num_gw_do = new System.Windows.Forms.NumericUpDown();
            this.cmd_ok = new System.Windows.Forms.Button();
            this.cmd_abbrechen = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.num_gw_freq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_gw_do)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "Netzgerät (ein Gerät):";
            this.label1.Name = "label1";
            // 
            // txt_geraet_0
            // 
            this.txt_geraet_0.Location = new System.Drawing.Point(190, 12);
            this.txt_geraet_0.Size = new System.Drawing.Size(230, 20);
            this.txt_geraet_0.TabIndex = 0;
            this.txt_geraet_0.Name = "txt_geraet_0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Text = "Multimeter:";
            this.label2.Name = "label2";
            // 
            // txt_geraet_1
            // 
            this.txt_geraet_1.Location = new System.Drawing.Point(190, 39);
            this.txt_geraet_1.Size = new System.Drawing.Size(230, 20);
            this.txt_geraet_1.TabIndex = 1;
            this.txt_geraet_1.Name = "txt_geraet_1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Text = "Matrix 96x8:";
            this.label3.Name = "label3";
            // 
            // txt_geraet_2
            // 
            this.txt_geraet_2.Location = new System.Drawing.Point(190, 66);
            this.txt_geraet_2.Size = new System.Drawing.Size(230, 20);
            this.txt_geraet_2.TabIndex = 2;
            this.txt_geraet_2.Name = "txt_geraet_2";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Text = "Matrix IO-Controller:";
            this.label4.Name = "label4";
            // 
            // txt_geraet_3
            // 
            this.txt_geraet_3.Location = new System.Drawing.Point(190, 93);
            this.txt_geraet_3.Size = new System.Drawing.Size(230, 20);
            this.txt_geraet_3.TabIndex = 3;
            this.txt_geraet_3.Name = "txt_geraet_3";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 123);
            this.label5.Text = "Frequenzgenerator Schrank:";
            this.label5.Name = "label5";
            // 
            // txt_geraet_4
            // 
            this.txt_geraet_4.Location = new System.Drawing.Point(190, 120);
            this.txt_geraet_4.Size = new System.Drawing.Size(230, 20);
            this.txt_geraet_4.TabIndex = 4;
            this.txt_geraet_4.Name = "txt_geraet_4";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 150);
            this.label6.Text = "Frequenzgenerator Adapter:";
            this.label6.Name = "label6";
            // 
            // txt_geraet_5
            // 
            this.txt_geraet_5.Location = new System.Drawing.Point(190, 147);
            this.txt_geraet_5.Size = new System.Drawing.Size(230, 20);
            this.txt_geraet_5.TabIndex = 5;
            this.txt_geraet_5.Name = "txt_geraet_5";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 177);
            this.label7.Text = "Netzgerät CH1:";
            this.label7.Name = "label7";
            // 
            // txt_geraet_6
            // 
            this.txt_geraet_6.Location = new System.Drawing.Point(190, 174);
            this.txt_geraet_6.Size = new System.Drawing.Size(230, 20);
            this.txt_geraet_6.TabIndex = 6;
            this.txt_geraet_6.Name = "txt_geraet_6";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 204);
            this.label8.Text = "Netzgerät CH2:";
            this.label8.Name = "label8";
            // 
            // txt_geraet_7
            // 
            this.txt_geraet_7.Location = new System.Drawing.Point(190, 201);
            this.txt_geraet_7.Size = new System.Drawing.Size(230, 20);
            this.txt_geraet_7.TabIndex = 7;
            this.txt_geraet_7.Name = "txt_geraet_7";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 231);
            this.label9.Text = "Gateway:";
            this.label9.Name = "label9";
            // 
            // txt_geraet_10
            // 
            this.txt_geraet_10.Location = new System.Drawing.Point(190, 228);
            this.txt_geraet_10.Size = new System.Drawing.Size(230, 20);
            this.txt_geraet_10.TabIndex = 8;
            this.txt_geraet_10.Name = "txt_geraet_10";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 258);
            this.label10.Text = "Netzgerät:";
            this.label10.Name = "label10";
            // 
            // cmb_netzgeraet
            // 
            this.cmb_netzgeraet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_netzgeraet.Items.AddRange(new object[] {
            "ein Gerät",
            "zwei Kanäle (CH1/CH2)"});
            this.cmb_netzgeraet.Location = new System.Drawing.Point(190, 255);
            this.cmb_netzgeraet.Size = new System.Drawing.Size(230, 21);
            this.cmb_netzgeraet.TabIndex = 9;
            this.cmb_netzgeraet.Name = "cmb_netzgeraet";
            // 
            // chk_gateway
            // 
            this.chk_gateway.AutoSize = true;
            this.chk_gateway.Location = new System.Drawing.Point(190, 282);
            this.chk_gateway.TabIndex = 10;
            this.chk_gateway.Text = "Gateway-Variante";
            this.chk_gateway.Name = "chk_gateway";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 315);
            this.label11.Text = "Gateway: Adresse Frequenzgen.:";
            this.label11.Name = "label11";
            // 
            // num_gw_freq
            // 
            this.num_gw_freq.Location = new System.Drawing.Point(190, 312);
            this.num_gw_freq.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.num_gw_freq.Size = new System.Drawing.Size(80, 20);
            this.num_gw_freq.TabIndex = 11;
            this.num_gw_freq.Name = "num_gw_freq";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 342);
            this.label12.Text = "Gateway: Adresse DO:";
            this.label12.Name = "label12";
            // 
            // num_gw_do
            // 
            this.num_gw_do.Location = new System.Drawing.Point(190, 339);
            this.num_gw_do.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.num_gw_do.Size = new System.Drawing.Size(80, 20);
            this.num_gw_do.TabIndex = 12;
            this.num_gw_do.Name = "num_gw_do";
            // 
            // cmd_ok
            // 
            this.cmd_ok.Location = new System.Drawing.Point(240, 374);
            this.cmd_ok.Size = new System.Drawing.Size(85, 25);
            this.cmd_ok.TabIndex = 13;
            this.cmd_ok.Text = "OK";
            this.cmd_ok.Click += new System.EventHandler(this.cmd_ok_Click);
            this.cmd_ok.Name = "cmd_ok";
            // 
            // cmd_abbrechen
            // 
            this.cmd_abbrechen.Location = new System.Drawing.Point(335, 374);
            this.cmd_abbrechen.Size = new System.Drawing.Size(85, 25);
            this.cmd_abbrechen.TabIndex = 14;
            this.cmd_abbrechen.Text = "Abbrechen";
            this.cmd_abbrechen.Click += new System.EventHandler(this.cmd_abbrechen_Click);
            this.cmd_abbrechen.Name = "cmd_abbrechen";
            // 
            // Frm_edit_geraete_ip
            // 
            this.AcceptButton = this.cmd_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmd_abbrechen;
            this.ClientSize = new System.Drawing.Size(434, 411);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_geraet_0);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_geraet_1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_geraet_2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_geraet_3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_geraet_4);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txt_geraet_5);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txt_geraet_6);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txt_geraet_7);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txt_geraet_10);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cmb_netzgeraet);
            this.Controls.Add(this.chk_gateway);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.num_gw_freq);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.num_gw_do);
            this.Controls.Add(this.cmd_ok);
            this.Controls.Add(this.cmd_abbrechen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_edit_geraete_ip";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Geräteadressen";
            ((System.ComponentModel.ISupportInitialize)(this.num_gw_freq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_gw_do)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_geraet_0;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_geraet_1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_geraet_2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_geraet_3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_geraet_4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_geraet_5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_geraet_6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt_geraet_7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txt_geraet_10;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmb_netzgeraet;
        private System.Windows.Forms.CheckBox chk_gateway;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown num_gw_freq;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown num_gw_do;
        private System.Windows.Forms.Button cmd_ok;
        private System.Windows.Forms.Button cmd_abbrechen;
    }
}
