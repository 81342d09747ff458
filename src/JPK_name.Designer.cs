namespace LORMERIA
{
    partial class JPK_name
    {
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_nip = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_pass = new System.Windows.Forms.TextBox();
            this.ch_plik = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.bt_ok = new System.Windows.Forms.Button();
            this.bt_end = new System.Windows.Forms.Button();
            this.lab_wait = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(400, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "Rejestracja licencji programu";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "NIP użytkownika:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_nip
            // 
            this.tb_nip.Location = new System.Drawing.Point(138, 48);
            this.tb_nip.MaxLength = 20;
            this.tb_nip.Name = "tb_nip";
            this.tb_nip.Size = new System.Drawing.Size(150, 20);
            this.tb_nip.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 20);
            this.label3.TabIndex = 3;
            this.label3.Text = "Hasło:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_pass
            // 
            this.tb_pass.Location = new System.Drawing.Point(138, 76);
            this.tb_pass.Name = "tb_pass";
            this.tb_pass.PasswordChar = '*';
            this.tb_pass.Size = new System.Drawing.Size(150, 20);
            this.tb_pass.TabIndex = 4;
            // 
            // ch_plik
            // 
            this.ch_plik.Location = new System.Drawing.Point(138, 102);
            this.ch_plik.Name = "ch_plik";
            this.ch_plik.Size = new System.Drawing.Size(270, 20);
            this.ch_plik.TabIndex = 5;
            this.ch_plik.Text = "dane licencji z pliku";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(400, 32);
            this.label4.TabIndex = 6;
            this.label4.Text = "Podaj NIP i hasło otrzymane od producenta, a następnie naciśnij OK.";
            // 
            // bt_ok
            // 
            this.bt_ok.Location = new System.Drawing.Point(138, 168);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(95, 23);
            this.bt_ok.TabIndex = 7;
            this.bt_ok.Text = "OK";
            this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
            // 
            // bt_end
            // 
            this.bt_end.Location = new System.Drawing.Point(317, 168);
            this.bt_end.Name = "bt_end";
            this.bt_end.Size = new System.Drawing.Size(95, 23);
            this.bt_end.TabIndex = 8;
            this.bt_end.Text = "Zakończ";
            this.bt_end.Click += new System.EventHandler(this.bt_end_Click);
            // 
            // lab_wait
            // 
            this.lab_wait.ForeColor = System.Drawing.Color.Red;
            this.lab_wait.Location = new System.Drawing.Point(12, 198);
            this.lab_wait.Name = "lab_wait";
            this.lab_wait.Size = new System.Drawing.Size(400, 20);
            this.lab_wait.TabIndex = 9;
            this.lab_wait.Visible = false;
            // 
            // JPK_name
            // 
            this.AcceptButton = this.bt_ok;
            this.CancelButton = this.bt_end;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(424, 226);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tb_nip);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tb_pass);
            this.Controls.Add(this.ch_plik);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.bt_ok);
            this.Controls.Add(this.bt_end);
            this.Controls.Add(this.lab_wait);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JPK_name";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Licencja";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
