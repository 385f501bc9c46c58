namespace GUI
{
    partial class frm_edit_toleranzen
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_datei = new System.Windows.Forms.ComboBox();
            this.dgv_schritte = new System.Windows.Forms.DataGridView();
            this.col_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Beschreibung = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_min = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_max = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_wert = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button1 = new System.Windows.Forms.Button();
            this.cmd_ok = new System.Windows.Forms.Button();
            this.cmd_abbrechen = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_schritte)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Datei:";
            // 
            // cmb_datei
            // 
            this.cmb_datei.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_datei.Location = new System.Drawing.Point(60, 12);
            this.cmb_datei.Name = "cmb_datei";
            this.cmb_datei.Size = new System.Drawing.Size(280, 21);
            this.cmb_datei.TabIndex = 0;
            this.cmb_datei.SelectedIndexChanged += new System.EventHandler(this.cmb_datei_SelectedIndexChanged);
            // 
            // dgv_schritte
            // 
            this.dgv_schritte.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_schritte.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_schritte.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_ID,
            this.col_Beschreibung,
            this.col_min,
            this.col_max,
            this.col_wert});
            this.dgv_schritte.Location = new System.Drawing.Point(12, 45);
            this.dgv_schritte.Name = "dgv_schritte";
            this.dgv_schritte.Size = new System.Drawing.Size(960, 470);
            this.dgv_schritte.TabIndex = 1;
            // 
            // col_ID
            // 
            this.col_ID.HeaderText = "ID";
            this.col_ID.Name = "col_ID";
            this.col_ID.Width = 90;
            // 
            // col_Beschreibung
            // 
            this.col_Beschreibung.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_Beschreibung.HeaderText = "Beschreibung";
            this.col_Beschreibung.Name = "col_Beschreibung";
            // 
            // col_min
            // 
            this.col_min.HeaderText = "min";
            this.col_min.Name = "col_min";
            this.col_min.Width = 80;
            // 
            // col_max
            // 
            this.col_max.HeaderText = "max";
            this.col_max.Name = "col_max";
            this.col_max.Width = 80;
            // 
            // col_wert
            // 
            this.col_wert.HeaderText = "wert";
            this.col_wert.Name = "col_wert";
            this.col_wert.Width = 70;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.Location = new System.Drawing.Point(12, 525);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 25);
            this.button1.TabIndex = 2;
            this.button1.Text = "Zurücksetzen";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // cmd_ok
            // 
            this.cmd_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_ok.Location = new System.Drawing.Point(792, 525);
            this.cmd_ok.Name = "cmd_ok";
            this.cmd_ok.Size = new System.Drawing.Size(85, 25);
            this.cmd_ok.TabIndex = 3;
            this.cmd_ok.Text = "OK";
            this.cmd_ok.Click += new System.EventHandler(this.cmd_ok_Click);
            // 
            // cmd_abbrechen
            // 
            this.cmd_abbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmd_abbrechen.Location = new System.Drawing.Point(887, 525);
            this.cmd_abbrechen.Name = "cmd_abbrechen";
            this.cmd_abbrechen.Size = new System.Drawing.Size(85, 25);
            this.cmd_abbrechen.TabIndex = 4;
            this.cmd_abbrechen.Text = "Abbrechen";
            this.cmd_abbrechen.Click += new System.EventHandler(this.cmd_abbrechen_Click);
            // 
            // frm_edit_toleranzen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmd_abbrechen;
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmb_datei);
            this.Controls.Add(this.dgv_schritte);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.cmd_ok);
            this.Controls.Add(this.cmd_abbrechen);
            this.MinimizeBox = false;
            this.Name = "frm_edit_toleranzen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Prüftoleranzen";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_schritte)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_datei;
        private System.Windows.Forms.DataGridView dgv_schritte;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Beschreibung;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_min;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_max;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_wert;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button cmd_ok;
        private System.Windows.Forms.Button cmd_abbrechen;
    }
}
