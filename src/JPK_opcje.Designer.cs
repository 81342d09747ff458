namespace LORMERIA
{
    partial class JPK_opcje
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
            this.lab_adr1 = new System.Windows.Forms.Label();
            this.tb_adr1 = new System.Windows.Forms.TextBox();
            this.lab_adr2 = new System.Windows.Forms.Label();
            this.tb_adr2 = new System.Windows.Forms.TextBox();
            this.lab_adr3 = new System.Windows.Forms.Label();
            this.tb_adr3 = new System.Windows.Forms.TextBox();
            this.lab_nip = new System.Windows.Forms.Label();
            this.tb_nip = new System.Windows.Forms.TextBox();
            this.lab_krs = new System.Windows.Forms.Label();
            this.tb_krs = new System.Windows.Forms.TextBox();
            this.lab_regon = new System.Windows.Forms.Label();
            this.tb_regon = new System.Windows.Forms.TextBox();
            this.lab_kodkraju = new System.Windows.Forms.Label();
            this.tb_kodkraju = new System.Windows.Forms.TextBox();
            this.lab_urzad = new System.Windows.Forms.Label();
            this.tb_urzad = new System.Windows.Forms.TextBox();
            this.lab_wojewodztwo = new System.Windows.Forms.Label();
            this.tb_wojewodztwo = new System.Windows.Forms.TextBox();
            this.lab_powiat = new System.Windows.Forms.Label();
            this.tb_powiat = new System.Windows.Forms.TextBox();
            this.lab_gmina = new System.Windows.Forms.Label();
            this.tb_gmina = new System.Windows.Forms.TextBox();
            this.lab_ulica = new System.Windows.Forms.Label();
            this.tb_ulica = new System.Windows.Forms.TextBox();
            this.lab_nrdomu = new System.Windows.Forms.Label();
            this.tb_nrdomu = new System.Windows.Forms.TextBox();
            this.lab_nrlokalu = new System.Windows.Forms.Label();
            this.tb_nrlokalu = new System.Windows.Forms.TextBox();
            this.lab_miasto = new System.Windows.Forms.Label();
            this.tb_miasto = new System.Windows.Forms.TextBox();
            this.lab_kod_pocz = new System.Windows.Forms.Label();
            this.tb_kod_pocz = new System.Windows.Forms.TextBox();
            this.lab_poczta = new System.Windows.Forms.Label();
            this.tb_poczta = new System.Windows.Forms.TextBox();
            this.lab_email = new System.Windows.Forms.Label();
            this.tb_email = new System.Windows.Forms.TextBox();
            this.lab_telefon = new System.Windows.Forms.Label();
            this.tb_telefon = new System.Windows.Forms.TextBox();
            this.lab_pkd = new System.Windows.Forms.Label();
            this.tb_pkd = new System.Windows.Forms.TextBox();
            this.lab_folder_out = new System.Windows.Forms.Label();
            this.tb_folder_out = new System.Windows.Forms.TextBox();
            this.lab_xls = new System.Windows.Forms.Label();
            this.cb_xls = new System.Windows.Forms.ComboBox();
            this.lab_podmiot = new System.Windows.Forms.Label();
            this.cb_podmiot = new System.Windows.Forms.ComboBox();
            this.lab_imie = new System.Windows.Forms.Label();
            this.tb_imie = new System.Windows.Forms.TextBox();
            this.lab_nazwisko = new System.Windows.Forms.Label();
            this.tb_nazwisko = new System.Windows.Forms.TextBox();
            this.lab_data_ur = new System.Windows.Forms.Label();
            this.tb_data_ur = new System.Windows.Forms.TextBox();
            this.bt_save = new System.Windows.Forms.Button();
            this.bt_cancel = new System.Windows.Forms.Button();
            this.bt_end = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lab_adr1
            // 
            this.lab_adr1.Location = new System.Drawing.Point(12, 12);
            this.lab_adr1.Name = "lab_adr1";
            this.lab_adr1.Size = new System.Drawing.Size(190, 20);
            this.lab_adr1.Text = "Nazwa - wiersz 1:";
            this.lab_adr1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_adr1
            // 
            this.tb_adr1.Location = new System.Drawing.Point(208, 12);
            this.tb_adr1.Name = "tb_adr1";
            this.tb_adr1.Size = new System.Drawing.Size(220, 20);
            this.tb_adr1.TabIndex = 0;
            // 
            // lab_adr2
            // 
            this.lab_adr2.Location = new System.Drawing.Point(12, 38);
            this.lab_adr2.Name = "lab_adr2";
            this.lab_adr2.Size = new System.Drawing.Size(190, 20);
            this.lab_adr2.Text = "Nazwa - wiersz 2:";
            this.lab_adr2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_adr2
            // 
            this.tb_adr2.Location = new System.Drawing.Point(208, 38);
            this.tb_adr2.Name = "tb_adr2";
            this.tb_adr2.Size = new System.Drawing.Size(220, 20);
            this.tb_adr2.TabIndex = 1;
            // 
            // lab_adr3
            // 
            this.lab_adr3.Location = new System.Drawing.Point(12, 64);
            this.lab_adr3.Name = "lab_adr3";
            this.lab_adr3.Size = new System.Drawing.Size(190, 20);
            this.lab_adr3.Text = "Nazwa - wiersz 3:";
            this.lab_adr3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_adr3
            // 
            this.tb_adr3.Location = new System.Drawing.Point(208, 64);
            this.tb_adr3.Name = "tb_adr3";
            this.tb_adr3.Size = new System.Drawing.Size(220, 20);
            this.tb_adr3.TabIndex = 2;
            // 
            // lab_nip
            // 
            this.lab_nip.Location = new System.Drawing.Point(12, 90);
            this.lab_nip.Name = "lab_nip";
            this.lab_nip.Size = new System.Drawing.Size(190, 20);
            this.lab_nip.Text = "NIP:";
            this.lab_nip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_nip
            // 
            this.tb_nip.Location = new System.Drawing.Point(208, 90);
            this.tb_nip.Name = "tb_nip";
            this.tb_nip.Size = new System.Drawing.Size(220, 20);
            this.tb_nip.TabIndex = 3;
            // 
            // lab_krs
            // 
            this.lab_krs.Location = new System.Drawing.Point(12, 116);
            this.lab_krs.Name = "lab_krs";
            this.lab_krs.Size = new System.Drawing.Size(190, 20);
            this.lab_krs.Text = "KRS:";
            this.lab_krs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_krs
            // 
            this.tb_krs.Location = new System.Drawing.Point(208, 116);
            this.tb_krs.Name = "tb_krs";
            this.tb_krs.Size = new System.Drawing.Size(220, 20);
            this.tb_krs.TabIndex = 4;
            // 
            // lab_regon
            // 
            this.lab_regon.Location = new System.Drawing.Point(12, 142);
            this.lab_regon.Name = "lab_regon";
            this.lab_regon.Size = new System.Drawing.Size(190, 20);
            this.lab_regon.Text = "REGON:";
            this.lab_regon.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_regon
            // 
            this.tb_regon.Location = new System.Drawing.Point(208, 142);
            this.tb_regon.Name = "tb_regon";
            this.tb_regon.Size = new System.Drawing.Size(220, 20);
            this.tb_regon.TabIndex = 5;
            // 
            // lab_kodkraju
            // 
            this.lab_kodkraju.Location = new System.Drawing.Point(12, 168);
            this.lab_kodkraju.Name = "lab_kodkraju";
            this.lab_kodkraju.Size = new System.Drawing.Size(190, 20);
            this.lab_kodkraju.Text = "Kod kraju:";
            this.lab_kodkraju.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_kodkraju
            // 
            this.tb_kodkraju.Location = new System.Drawing.Point(208, 168);
            this.tb_kodkraju.Name = "tb_kodkraju";
            this.tb_kodkraju.Size = new System.Drawing.Size(220, 20);
            this.tb_kodkraju.TabIndex = 6;
            // 
            // lab_urzad
            // 
            this.lab_urzad.Location = new System.Drawing.Point(12, 194);
            this.lab_urzad.Name = "lab_urzad";
            this.lab_urzad.Size = new System.Drawing.Size(190, 20);
            this.lab_urzad.Text = "Kod urzędu skarbowego:";
            this.lab_urzad.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_urzad
            // 
            this.tb_urzad.Location = new System.Drawing.Point(208, 194);
            this.tb_urzad.Name = "tb_urzad";
            this.tb_urzad.Size = new System.Drawing.Size(220, 20);
            this.tb_urzad.TabIndex = 7;
            // 
            // lab_wojewodztwo
            // 
            this.lab_wojewodztwo.Location = new System.Drawing.Point(12, 220);
            this.lab_wojewodztwo.Name = "lab_wojewodztwo";
            this.lab_wojewodztwo.Size = new System.Drawing.Size(190, 20);
            this.lab_wojewodztwo.Text = "Województwo:";
            this.lab_wojewodztwo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_wojewodztwo
            // 
            this.tb_wojewodztwo.Location = new System.Drawing.Point(208, 220);
            this.tb_wojewodztwo.Name = "tb_wojewodztwo";
            this.tb_wojewodztwo.Size = new System.Drawing.Size(220, 20);
            this.tb_wojewodztwo.TabIndex = 8;
            // 
            // lab_powiat
            // 
            this.lab_powiat.Location = new System.Drawing.Point(12, 246);
            this.lab_powiat.Name = "lab_powiat";
            this.lab_powiat.Size = new System.Drawing.Size(190, 20);
            this.lab_powiat.Text = "Powiat:";
            this.lab_powiat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_powiat
            // 
            this.tb_powiat.Location = new System.Drawing.Point(208, 246);
            this.tb_powiat.Name = "tb_powiat";
            this.tb_powiat.Size = new System.Drawing.Size(220, 20);
            this.tb_powiat.TabIndex = 9;
            // 
            // lab_gmina
            // 
            this.lab_gmina.Location = new System.Drawing.Point(12, 272);
            this.lab_gmina.Name = "lab_gmina";
            this.lab_gmina.Size = new System.Drawing.Size(190, 20);
            this.lab_gmina.Text = "Gmina:";
            this.lab_gmina.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_gmina
            // 
            this.tb_gmina.Location = new System.Drawing.Point(208, 272);
            this.tb_gmina.Name = "tb_gmina";
            this.tb_gmina.Size = new System.Drawing.Size(220, 20);
            this.tb_gmina.TabIndex = 10;
            // 
            // lab_ulica
            // 
            this.lab_ulica.Location = new System.Drawing.Point(12, 298);
            this.lab_ulica.Name = "lab_ulica";
            this.lab_ulica.Size = new System.Drawing.Size(190, 20);
            this.lab_ulica.Text = "Ulica:";
            this.lab_ulica.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_ulica
            // 
            this.tb_ulica.Location = new System.Drawing.Point(208, 298);
            this.tb_ulica.Name = "tb_ulica";
            this.tb_ulica.Size = new System.Drawing.Size(220, 20);
            this.tb_ulica.TabIndex = 11;
            // 
            // lab_nrdomu
            // 
            this.lab_nrdomu.Location = new System.Drawing.Point(12, 324);
            this.lab_nrdomu.Name = "lab_nrdomu";
            this.lab_nrdomu.Size = new System.Drawing.Size(190, 20);
            this.lab_nrdomu.Text = "Nr domu:";
            this.lab_nrdomu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_nrdomu
            // 
            this.tb_nrdomu.Location = new System.Drawing.Point(208, 324);
            this.tb_nrdomu.Name = "tb_nrdomu";
            this.tb_nrdomu.Size = new System.Drawing.Size(220, 20);
            this.tb_nrdomu.TabIndex = 12;
            // 
            // lab_nrlokalu
            // 
            this.lab_nrlokalu.Location = new System.Drawing.Point(452, 12);
            this.lab_nrlokalu.Name = "lab_nrlokalu";
            this.lab_nrlokalu.Size = new System.Drawing.Size(190, 20);
            this.lab_nrlokalu.Text = "Nr lokalu:";
            this.lab_nrlokalu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_nrlokalu
            // 
            this.tb_nrlokalu.Location = new System.Drawing.Point(648, 12);
            this.tb_nrlokalu.Name = "tb_nrlokalu";
            this.tb_nrlokalu.Size = new System.Drawing.Size(220, 20);
            this.tb_nrlokalu.TabIndex = 13;
            // 
            // lab_miasto
            // 
            this.lab_miasto.Location = new System.Drawing.Point(452, 38);
            this.lab_miasto.Name = "lab_miasto";
            this.lab_miasto.Size = new System.Drawing.Size(190, 20);
            this.lab_miasto.Text = "Miejscowość:";
            this.lab_miasto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_miasto
            // 
            this.tb_miasto.Location = new System.Drawing.Point(648, 38);
            this.tb_miasto.Name = "tb_miasto";
            this.tb_miasto.Size = new System.Drawing.Size(220, 20);
            this.tb_miasto.TabIndex = 14;
            // 
            // lab_kod_pocz
            // 
            this.lab_kod_pocz.Location = new System.Drawing.Point(452, 64);
            this.lab_kod_pocz.Name = "lab_kod_pocz";
            this.lab_kod_pocz.Size = new System.Drawing.Size(190, 20);
            this.lab_kod_pocz.Text = "Kod pocztowy:";
            this.lab_kod_pocz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_kod_pocz
            // 
            this.tb_kod_pocz.Location = new System.Drawing.Point(648, 64);
            this.tb_kod_pocz.Name = "tb_kod_pocz";
            this.tb_kod_pocz.Size = new System.Drawing.Size(220, 20);
            this.tb_kod_pocz.TabIndex = 15;
            // 
            // lab_poczta
            // 
            this.lab_poczta.Location = new System.Drawing.Point(452, 90);
            this.lab_poczta.Name = "lab_poczta";
            this.lab_poczta.Size = new System.Drawing.Size(190, 20);
            this.lab_poczta.Text = "Poczta:";
            this.lab_poczta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_poczta
            // 
            this.tb_poczta.Location = new System.Drawing.Point(648, 90);
            this.tb_poczta.Name = "tb_poczta";
            this.tb_poczta.Size = new System.Drawing.Size(220, 20);
            this.tb_poczta.TabIndex = 16;
            // 
            // lab_email
            // 
            this.lab_email.Location = new System.Drawing.Point(452, 116);
            this.lab_email.Name = "lab_email";
            this.lab_email.Size = new System.Drawing.Size(190, 20);
            this.lab_email.Text = "E-mail:";
            this.lab_email.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_email
            // 
            this.tb_email.Location = new System.Drawing.Point(648, 116);
            this.tb_email.Name = "tb_email";
            this.tb_email.Size = new System.Drawing.Size(220, 20);
            this.tb_email.TabIndex = 17;
            // 
            // lab_telefon
            // 
            this.lab_telefon.Location = new System.Drawing.Point(452, 142);
            this.lab_telefon.Name = "lab_telefon";
            this.lab_telefon.Size = new System.Drawing.Size(190, 20);
            this.lab_telefon.Text = "Telefon:";
            this.lab_telefon.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_telefon
            // 
            this.tb_telefon.Location = new System.Drawing.Point(648, 142);
            this.tb_telefon.Name = "tb_telefon";
            this.tb_telefon.Size = new System.Drawing.Size(220, 20);
            this.tb_telefon.TabIndex = 18;
            // 
            // lab_pkd
            // 
            this.lab_pkd.Location = new System.Drawing.Point(452, 168);
            this.lab_pkd.Name = "lab_pkd";
            this.lab_pkd.Size = new System.Drawing.Size(190, 20);
            this.lab_pkd.Text = "PKD:";
            this.lab_pkd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_pkd
            // 
            this.tb_pkd.Location = new System.Drawing.Point(648, 168);
            this.tb_pkd.Name = "tb_pkd";
            this.tb_pkd.Size = new System.Drawing.Size(220, 20);
            this.tb_pkd.TabIndex = 19;
            // 
            // lab_folder_out
            // 
            this.lab_folder_out.Location = new System.Drawing.Point(452, 194);
            this.lab_folder_out.Name = "lab_folder_out";
            this.lab_folder_out.Size = new System.Drawing.Size(190, 20);
            this.lab_folder_out.Text = "Folder plików wynikowych:";
            this.lab_folder_out.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_folder_out
            // 
            this.tb_folder_out.Location = new System.Drawing.Point(648, 194);
            this.tb_folder_out.Name = "tb_folder_out";
            this.tb_folder_out.Size = new System.Drawing.Size(220, 20);
            this.tb_folder_out.TabIndex = 20;
            // 
            // lab_xls
            // 
            this.lab_xls.Location = new System.Drawing.Point(452, 220);
            this.lab_xls.Name = "lab_xls";
            this.lab_xls.Size = new System.Drawing.Size(190, 20);
            this.lab_xls.Text = "Zapis tabel do Excela:";
            this.lab_xls.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_xls
            // 
            this.cb_xls.Location = new System.Drawing.Point(648, 220);
            this.cb_xls.Name = "cb_xls";
            this.cb_xls.Size = new System.Drawing.Size(220, 20);
            this.cb_xls.TabIndex = 21;
            this.cb_xls.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_xls.Items.AddRange(new object[] { "TAK", "NIE" });
            // 
            // lab_podmiot
            // 
            this.lab_podmiot.Location = new System.Drawing.Point(452, 246);
            this.lab_podmiot.Name = "lab_podmiot";
            this.lab_podmiot.Size = new System.Drawing.Size(190, 20);
            this.lab_podmiot.Text = "Podmiot (P firma, F osoba fizyczna):";
            this.lab_podmiot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_podmiot
            // 
            this.cb_podmiot.Location = new System.Drawing.Point(648, 246);
            this.cb_podmiot.Name = "cb_podmiot";
            this.cb_podmiot.Size = new System.Drawing.Size(220, 20);
            this.cb_podmiot.TabIndex = 22;
            this.cb_podmiot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_podmiot.Items.AddRange(new object[] { "P", "F" });
            // 
            // lab_imie
            // 
            this.lab_imie.Location = new System.Drawing.Point(452, 272);
            this.lab_imie.Name = "lab_imie";
            this.lab_imie.Size = new System.Drawing.Size(190, 20);
            this.lab_imie.Text = "Imię:";
            this.lab_imie.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_imie
            // 
            this.tb_imie.Location = new System.Drawing.Point(648, 272);
            this.tb_imie.Name = "tb_imie";
            this.tb_imie.Size = new System.Drawing.Size(220, 20);
            this.tb_imie.TabIndex = 23;
            // 
            // lab_nazwisko
            // 
            this.lab_nazwisko.Location = new System.Drawing.Point(452, 298);
            this.lab_nazwisko.Name = "lab_nazwisko";
            this.lab_nazwisko.Size = new System.Drawing.Size(190, 20);
            this.lab_nazwisko.Text = "Nazwisko:";
            this.lab_nazwisko.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_nazwisko
            // 
            this.tb_nazwisko.Location = new System.Drawing.Point(648, 298);
            this.tb_nazwisko.Name = "tb_nazwisko";
            this.tb_nazwisko.Size = new System.Drawing.Size(220, 20);
            this.tb_nazwisko.TabIndex = 24;
            // 
            // lab_data_ur
            // 
            this.lab_data_ur.Location = new System.Drawing.Point(452, 324);
            this.lab_data_ur.Name = "lab_data_ur";
            this.lab_data_ur.Size = new System.Drawing.Size(190, 20);
            this.lab_data_ur.Text = "Data urodzenia (rrrr-mm-dd):";
            this.lab_data_ur.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_data_ur
            // 
            this.tb_data_ur.Location = new System.Drawing.Point(648, 324);
            this.tb_data_ur.Name = "tb_data_ur";
            this.tb_data_ur.Size = new System.Drawing.Size(220, 20);
            this.tb_data_ur.TabIndex = 25;
            // 
            // bt_save
            // 
            this.bt_save.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_save.Location = new System.Drawing.Point(496, 356);
            this.bt_save.Name = "bt_save";
            this.bt_save.Size = new System.Drawing.Size(95, 23);
            this.bt_save.TabIndex = 82;
            this.bt_save.Text = "Zapisz";
            this.bt_save.UseVisualStyleBackColor = false;
            this.bt_save.Click += new System.EventHandler(this.bt_save_Click);
            // 
            // bt_cancel
            // 
            this.bt_cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_cancel.Location = new System.Drawing.Point(596, 356);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(95, 23);
            this.bt_cancel.TabIndex = 83;
            this.bt_cancel.Text = "Anuluj";
            this.bt_cancel.UseVisualStyleBackColor = false;
            this.bt_cancel.Click += new System.EventHandler(this.bt_cancel_Click);
            // 
            // bt_end
            // 
            this.bt_end.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_end.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_end.Location = new System.Drawing.Point(696, 356);
            this.bt_end.Name = "bt_end";
            this.bt_end.Size = new System.Drawing.Size(95, 23);
            this.bt_end.TabIndex = 84;
            this.bt_end.Text = "Zakończ program";
            this.bt_end.UseVisualStyleBackColor = false;
            this.bt_end.Click += new System.EventHandler(this.bt_end_Click);
            // 
            // JPK_opcje
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(880, 390);
            this.Controls.Add(this.lab_adr1);
            this.Controls.Add(this.tb_adr1);
            this.Controls.Add(this.lab_adr2);
            this.Controls.Add(this.tb_adr2);
            this.Controls.Add(this.lab_adr3);
            this.Controls.Add(this.tb_adr3);
            this.Controls.Add(this.lab_nip);
            this.Controls.Add(this.tb_nip);
            this.Controls.Add(this.lab_krs);
            this.Controls.Add(this.tb_krs);
            this.Controls.Add(this.lab_regon);
            this.Controls.Add(this.tb_regon);
            this.Controls.Add(this.lab_kodkraju);
            this.Controls.Add(this.tb_kodkraju);
            this.Controls.Add(this.lab_urzad);
            this.Controls.Add(this.tb_urzad);
            this.Controls.Add(this.lab_wojewodztwo);
            this.Controls.Add(this.tb_wojewodztwo);
            this.Controls.Add(this.lab_powiat);
            this.Controls.Add(this.tb_powiat);
            this.Controls.Add(this.lab_gmina);
            this.Controls.Add(this.tb_gmina);
            this.Controls.Add(this.lab_ulica);
            this.Controls.Add(this.tb_ulica);
            this.Controls.Add(this.lab_nrdomu);
            this.Controls.Add(this.tb_nrdomu);
            this.Controls.Add(this.lab_nrlokalu);
            this.Controls.Add(this.tb_nrlokalu);
            this.Controls.Add(this.lab_miasto);
            this.Controls.Add(this.tb_miasto);
            this.Controls.Add(this.lab_kod_pocz);
            this.Controls.Add(this.tb_kod_pocz);
            this.Controls.Add(this.lab_poczta);
            this.Controls.Add(this.tb_poczta);
            this.Controls.Add(this.lab_email);
            this.Controls.Add(this.tb_email);
            this.Controls.Add(this.lab_telefon);
            this.Controls.Add(this.tb_telefon);
            this.Controls.Add(this.lab_pkd);
            this.Controls.Add(this.tb_pkd);
            this.Controls.Add(this.lab_folder_out);
            this.Controls.Add(this.tb_folder_out);
            this.Controls.Add(this.lab_xls);
            this.Controls.Add(this.cb_xls);
            this.Controls.Add(this.lab_podmiot);
            this.Controls.Add(this.cb_podmiot);
            this.Controls.Add(this.lab_imie);
            this.Controls.Add(this.tb_imie);
            this.Controls.Add(this.lab_nazwisko);
            this.Controls.Add(this.tb_nazwisko);
            this.Controls.Add(this.lab_data_ur);
            this.Controls.Add(this.tb_data_ur);
            this.Controls.Add(this.bt_save);
            this.Controls.Add(this.bt_cancel);
            this.Controls.Add(this.bt_end);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JPK_opcje";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Opcje - dane firmy i ustawienia";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.JPK_opcje_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lab_adr1;
        private System.Windows.Forms.TextBox tb_adr1;
        private System.Windows.Forms.Label lab_adr2;
        private System.Windows.Forms.TextBox tb_adr2;
        private System.Windows.Forms.Label lab_adr3;
        private System.Windows.Forms.TextBox tb_adr3;
        private System.Windows.Forms.Label lab_nip;
        private System.Windows.Forms.TextBox tb_nip;
        private System.Windows.Forms.Label lab_krs;
        private System.Windows.Forms.TextBox tb_krs;
        private System.Windows.Forms.Label lab_regon;
        private System.Windows.Forms.TextBox tb_regon;
        private System.Windows.Forms.Label lab_kodkraju;
        private System.Windows.Forms.TextBox tb_kodkraju;
        private System.Windows.Forms.Label lab_urzad;
        private System.Windows.Forms.TextBox tb_urzad;
        private System.Windows.Forms.Label lab_wojewodztwo;
        private System.Windows.Forms.TextBox tb_wojewodztwo;
        private System.Windows.Forms.Label lab_powiat;
        private System.Windows.Forms.TextBox tb_powiat;
        private System.Windows.Forms.Label lab_gmina;
        private System.Windows.Forms.TextBox tb_gmina;
        private System.Windows.Forms.Label lab_ulica;
        private System.Windows.Forms.TextBox tb_ulica;
        private System.Windows.Forms.Label lab_nrdomu;
        private System.Windows.Forms.TextBox tb_nrdomu;
        private System.Windows.Forms.Label lab_nrlokalu;
        private System.Windows.Forms.TextBox tb_nrlokalu;
        private System.Windows.Forms.Label lab_miasto;
        private System.Windows.Forms.TextBox tb_miasto;
        private System.Windows.Forms.Label lab_kod_pocz;
        private System.Windows.Forms.TextBox tb_kod_pocz;
        private System.Windows.Forms.Label lab_poczta;
        private System.Windows.Forms.TextBox tb_poczta;
        private System.Windows.Forms.Label lab_email;
        private System.Windows.Forms.TextBox tb_email;
        private System.Windows.Forms.Label lab_telefon;
        private System.Windows.Forms.TextBox tb_telefon;
        private System.Windows.Forms.Label lab_pkd;
        private System.Windows.Forms.TextBox tb_pkd;
        private System.Windows.Forms.Label lab_folder_out;
        private System.Windows.Forms.TextBox tb_folder_out;
        private System.Windows.Forms.Label lab_xls;
        private System.Windows.Forms.ComboBox cb_xls;
        private System.Windows.Forms.Label lab_podmiot;
        private System.Windows.Forms.ComboBox cb_podmiot;
        private System.Windows.Forms.Label lab_imie;
        private System.Windows.Forms.TextBox tb_imie;
        private System.Windows.Forms.Label lab_nazwisko;
        private System.Windows.Forms.TextBox tb_nazwisko;
        private System.Windows.Forms.Label lab_data_ur;
        private System.Windows.Forms.TextBox tb_data_ur;
        private System.Windows.Forms.Button bt_save;
        private System.Windows.Forms.Button bt_cancel;
        private System.Windows.Forms.Button bt_end;
    }
}
