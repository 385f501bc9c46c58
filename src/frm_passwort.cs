/*
 * Password prompt that reports OK only for an exact match with the main window's password, and
 * Cancel otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GUI
{
    // Passwortabfrage vor den Einstellungen: OK nur, wenn die Eingabe dem Passwort entspricht
    public partial class frm_passwort : Form
    {
        private frm_pruefsystem hauptfenster;

        private Label label1;

        private TextBox txt_passwort;

        private Button cmd_ok;

        private Button cmd_abbrechen;

        public frm_passwort(frm_pruefsystem hauptfenster)
        {
            InitializeComponent();
            this.hauptfenster = hauptfenster;
        }

        private void cmd_ok_Click(object sender, EventArgs e)
        {
            // A wrong entry also yields Cancel, so the caller cannot tell a mistyped password from
            // an abort.
            if (txt_passwort.Text == hauptfenster.passwd)
                DialogResult = DialogResult.OK;
            else
                DialogResult = DialogResult.Cancel;
        }

        private void cmd_abbrechen_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txt_passwort = new TextBox();
            this.cmd_ok = new Button();
            this.cmd_abbrechen = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Passwort:";
            // 
            // txt_passwort
            // 
            this.txt_passwort.Location = new Point(90, 12);
            this.txt_passwort.Name = "txt_passwort";
            this.txt_passwort.Size = new Size(180, 20);
            this.txt_passwort.TabIndex = 0;
            this.txt_passwort.UseSystemPasswordChar = true;
            // 
            // cmd_ok
            // 
            this.cmd_ok.Location = new Point(90, 45);
            this.cmd_ok.Name = "cmd_ok";
            this.cmd_ok.Size = new Size(85, 25);
            this.cmd_ok.TabIndex = 1;
            this.cmd_ok.Text = "OK";
            this.cmd_ok.Click += new EventHandler(this.cmd_ok_Click);
            // 
            // cmd_abbrechen
            // 
            this.cmd_abbrechen.Location = new Point(185, 45);
            this.cmd_abbrechen.Name = "cmd_abbrechen";
            this.cmd_abbrechen.Size = new Size(85, 25);
            this.cmd_abbrechen.TabIndex = 2;
            this.cmd_abbrechen.Text = "Abbrechen";
            this.cmd_abbrechen.Click += new EventHandler(this.cmd_abbrechen_Click);
            // 
            // frm_passwort
            // 
            this.AcceptButton = this.cmd_ok;
            this.CancelButton = this.cmd_abbrechen;
            this.ClientSize = new Size(284, 82);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_passwort);
            this.Controls.Add(this.cmd_ok);
            this.Controls.Add(this.cmd_abbrechen);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_passwort";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Passwort";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
