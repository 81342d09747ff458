namespace LORMERIA
{
    partial class jpk_v3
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
            this.lab_rok = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.bt_clear = new System.Windows.Forms.Button();
            this.cb_format = new System.Windows.Forms.ComboBox();
            this.label48 = new System.Windows.Forms.Label();
            this.dtp_do = new System.Windows.Forms.DateTimePicker();
            this.label47 = new System.Windows.Forms.Label();
            this.dtp_od = new System.Windows.Forms.DateTimePicker();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tb_kor = new System.Windows.Forms.TextBox();
            this.rb_2 = new System.Windows.Forms.RadioButton();
            this.rb_1 = new System.Windows.Forms.RadioButton();
            this.label46 = new System.Windows.Forms.Label();
            this.bt_plik = new System.Windows.Forms.Button();
            this.panel_info = new System.Windows.Forms.Panel();
            this.label42 = new System.Windows.Forms.Label();
            this.tb_39 = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.tb_38 = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.tb_37 = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.tb_36 = new System.Windows.Forms.TextBox();
            this.tb_vat = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.tb_z_vat = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.tb_z_lp = new System.Windows.Forms.TextBox();
            this.tb_s_vat = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.tb_s_lp = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.tb_50 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tb_49 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.tb_48 = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.tb_47 = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.tb_46 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.tb_45 = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.tb_44 = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.tb_43 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tb_35 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tb_34 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tb_33 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tb_32 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tb_31 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tb_30 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tb_29 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.tb_28 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.tb_27 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.tb_26 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tb_25 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tb_24 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tb_23 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tb_22 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tb_21 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tb_20 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tb_19 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tb_18 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_17 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_16 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_15 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_14 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_13 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_12 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_11 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_10 = new System.Windows.Forms.TextBox();
            this.bt_save = new System.Windows.Forms.Button();
            this.tab_plk = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.rt_i1 = new System.Windows.Forms.RichTextBox();
            this.rt_p1 = new System.Windows.Forms.RichTextBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.rt_i2 = new System.Windows.Forms.RichTextBox();
            this.rt_p2 = new System.Windows.Forms.RichTextBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.rt_p7 = new System.Windows.Forms.RichTextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label56 = new System.Windows.Forms.Label();
            this.lab_do = new System.Windows.Forms.Label();
            this.lab_od = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.lab_em = new System.Windows.Forms.Label();
            this.lab_naz = new System.Windows.Forms.Label();
            this.lab_nip = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.rt_i3 = new System.Windows.Forms.RichTextBox();
            this.rt_p3 = new System.Windows.Forms.RichTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lab_adr = new System.Windows.Forms.Label();
            this.lab_ver = new System.Windows.Forms.Label();
            this.pgb1 = new System.Windows.Forms.ProgressBar();
            this.lb_opcje = new System.Windows.Forms.LinkLabel();
            this.bt_save7 = new System.Windows.Forms.Button();
            this.cb0_mies = new System.Windows.Forms.ComboBox();
            this.label54 = new System.Windows.Forms.Label();
            this.ch_FP = new System.Windows.Forms.CheckBox();
            this.panel2.SuspendLayout();
            this.panel_info.SuspendLayout();
            this.tab_plk.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lab_rok
            // 
            this.lab_rok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_rok.AutoSize = true;
            this.lab_rok.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lab_rok.Location = new System.Drawing.Point(884, 33);
            this.lab_rok.Name = "lab_rok";
            this.lab_rok.Size = new System.Drawing.Size(74, 31);
            this.lab_rok.TabIndex = 213;
            this.lab_rok.Text = "2017";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(170, 9);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(130, 13);
            this.label49.TabIndex = 212;
            this.label49.Text = "Format plików źródłowych";
            // 
            // bt_clear
            // 
            this.bt_clear.BackColor = System.Drawing.Color.White;
            this.bt_clear.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_clear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_clear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_clear.Location = new System.Drawing.Point(7, 4);
            this.bt_clear.Name = "bt_clear";
            this.bt_clear.Size = new System.Drawing.Size(23, 23);
            this.bt_clear.TabIndex = 211;
            this.bt_clear.Text = "C";
            this.bt_clear.UseVisualStyleBackColor = false;
            this.bt_clear.Click += new System.EventHandler(this.bt_clear_Click);
            // 
            // cb_format
            // 
            this.cb_format.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_format.FormattingEnabled = true;
            this.cb_format.Location = new System.Drawing.Point(303, 6);
            this.cb_format.Name = "cb_format";
            this.cb_format.Size = new System.Drawing.Size(124, 21);
            this.cb_format.TabIndex = 210;
            this.cb_format.SelectedIndexChanged += new System.EventHandler(this.cb_format_SelectedIndexChanged);
            this.cb_format.TextChanged += new System.EventHandler(this.cb_format_TextChanged);
            // 
            // label48
            // 
            this.label48.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(628, 48);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(22, 13);
            this.label48.TabIndex = 209;
            this.label48.Text = "od:";
            // 
            // dtp_do
            // 
            this.dtp_do.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtp_do.CustomFormat = "yyyy-MM-dd";
            this.dtp_do.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_do.Location = new System.Drawing.Point(782, 45);
            this.dtp_do.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtp_do.Name = "dtp_do";
            this.dtp_do.Size = new System.Drawing.Size(94, 20);
            this.dtp_do.TabIndex = 203;
            // 
            // label47
            // 
            this.label47.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(758, 48);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(22, 13);
            this.label47.TabIndex = 204;
            this.label47.Text = "do:";
            // 
            // dtp_od
            // 
            this.dtp_od.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtp_od.CustomFormat = "yyyy-MM-dd";
            this.dtp_od.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_od.Location = new System.Drawing.Point(657, 45);
            this.dtp_od.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtp_od.Name = "dtp_od";
            this.dtp_od.Size = new System.Drawing.Size(94, 20);
            this.dtp_od.TabIndex = 202;
            this.dtp_od.ValueChanged += new System.EventHandler(this.dtp_od_ValueChanged);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.tb_kor);
            this.panel2.Controls.Add(this.rb_2);
            this.panel2.Controls.Add(this.rb_1);
            this.panel2.Controls.Add(this.label46);
            this.panel2.Location = new System.Drawing.Point(626, 72);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(355, 23);
            this.panel2.TabIndex = 208;
            // 
            // tb_kor
            // 
            this.tb_kor.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tb_kor.Location = new System.Drawing.Point(339, 2);
            this.tb_kor.MaxLength = 2;
            this.tb_kor.Name = "tb_kor";
            this.tb_kor.Size = new System.Drawing.Size(14, 20);
            this.tb_kor.TabIndex = 3;
            this.tb_kor.Text = "0";
            this.tb_kor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // rb_2
            // 
            this.rb_2.AutoSize = true;
            this.rb_2.Location = new System.Drawing.Point(222, 3);
            this.rb_2.Name = "rb_2";
            this.rb_2.Size = new System.Drawing.Size(118, 17);
            this.rb_2.TabIndex = 2;
            this.rb_2.Text = "złożenie korekty nr:";
            this.rb_2.UseVisualStyleBackColor = true;
            this.rb_2.CheckedChanged += new System.EventHandler(this.rb_2_CheckedChanged);
            // 
            // rb_1
            // 
            this.rb_1.AutoSize = true;
            this.rb_1.Checked = true;
            this.rb_1.Location = new System.Drawing.Point(74, 3);
            this.rb_1.Name = "rb_1";
            this.rb_1.Size = new System.Drawing.Size(140, 17);
            this.rb_1.TabIndex = 1;
            this.rb_1.TabStop = true;
            this.rb_1.Text = "złożenie po raz pierwszy";
            this.rb_1.UseVisualStyleBackColor = true;
            this.rb_1.CheckedChanged += new System.EventHandler(this.rb_1_CheckedChanged);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(1, 5);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(67, 13);
            this.label46.TabIndex = 0;
            this.label46.Text = "Cel złoż.JPK";
            // 
            // bt_plik
            // 
            this.bt_plik.BackColor = System.Drawing.Color.White;
            this.bt_plik.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_plik.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_plik.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_plik.Location = new System.Drawing.Point(36, 4);
            this.bt_plik.Name = "bt_plik";
            this.bt_plik.Size = new System.Drawing.Size(130, 23);
            this.bt_plik.TabIndex = 207;
            this.bt_plik.Text = "Pobierz plik z dysku";
            this.bt_plik.UseVisualStyleBackColor = false;
            this.bt_plik.Click += new System.EventHandler(this.bt_plik_Click);
            // 
            // panel_info
            // 
            this.panel_info.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_info.AutoScroll = true;
            this.panel_info.BackColor = System.Drawing.Color.White;
            this.panel_info.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_info.Controls.Add(this.label42);
            this.panel_info.Controls.Add(this.tb_39);
            this.panel_info.Controls.Add(this.label43);
            this.panel_info.Controls.Add(this.tb_38);
            this.panel_info.Controls.Add(this.label44);
            this.panel_info.Controls.Add(this.tb_37);
            this.panel_info.Controls.Add(this.label45);
            this.panel_info.Controls.Add(this.tb_36);
            this.panel_info.Controls.Add(this.tb_vat);
            this.panel_info.Controls.Add(this.label41);
            this.panel_info.Controls.Add(this.label39);
            this.panel_info.Controls.Add(this.label40);
            this.panel_info.Controls.Add(this.label38);
            this.panel_info.Controls.Add(this.label37);
            this.panel_info.Controls.Add(this.tb_z_vat);
            this.panel_info.Controls.Add(this.label36);
            this.panel_info.Controls.Add(this.tb_z_lp);
            this.panel_info.Controls.Add(this.tb_s_vat);
            this.panel_info.Controls.Add(this.label35);
            this.panel_info.Controls.Add(this.tb_s_lp);
            this.panel_info.Controls.Add(this.label27);
            this.panel_info.Controls.Add(this.tb_50);
            this.panel_info.Controls.Add(this.label28);
            this.panel_info.Controls.Add(this.tb_49);
            this.panel_info.Controls.Add(this.label29);
            this.panel_info.Controls.Add(this.tb_48);
            this.panel_info.Controls.Add(this.label30);
            this.panel_info.Controls.Add(this.tb_47);
            this.panel_info.Controls.Add(this.label31);
            this.panel_info.Controls.Add(this.tb_46);
            this.panel_info.Controls.Add(this.label32);
            this.panel_info.Controls.Add(this.tb_45);
            this.panel_info.Controls.Add(this.label33);
            this.panel_info.Controls.Add(this.tb_44);
            this.panel_info.Controls.Add(this.label34);
            this.panel_info.Controls.Add(this.tb_43);
            this.panel_info.Controls.Add(this.label17);
            this.panel_info.Controls.Add(this.tb_35);
            this.panel_info.Controls.Add(this.label18);
            this.panel_info.Controls.Add(this.tb_34);
            this.panel_info.Controls.Add(this.label19);
            this.panel_info.Controls.Add(this.tb_33);
            this.panel_info.Controls.Add(this.label20);
            this.panel_info.Controls.Add(this.tb_32);
            this.panel_info.Controls.Add(this.label21);
            this.panel_info.Controls.Add(this.tb_31);
            this.panel_info.Controls.Add(this.label22);
            this.panel_info.Controls.Add(this.tb_30);
            this.panel_info.Controls.Add(this.label23);
            this.panel_info.Controls.Add(this.tb_29);
            this.panel_info.Controls.Add(this.label24);
            this.panel_info.Controls.Add(this.tb_28);
            this.panel_info.Controls.Add(this.label25);
            this.panel_info.Controls.Add(this.tb_27);
            this.panel_info.Controls.Add(this.label26);
            this.panel_info.Controls.Add(this.tb_26);
            this.panel_info.Controls.Add(this.label15);
            this.panel_info.Controls.Add(this.tb_25);
            this.panel_info.Controls.Add(this.label16);
            this.panel_info.Controls.Add(this.tb_24);
            this.panel_info.Controls.Add(this.label13);
            this.panel_info.Controls.Add(this.tb_23);
            this.panel_info.Controls.Add(this.label14);
            this.panel_info.Controls.Add(this.tb_22);
            this.panel_info.Controls.Add(this.label11);
            this.panel_info.Controls.Add(this.tb_21);
            this.panel_info.Controls.Add(this.label12);
            this.panel_info.Controls.Add(this.tb_20);
            this.panel_info.Controls.Add(this.label9);
            this.panel_info.Controls.Add(this.tb_19);
            this.panel_info.Controls.Add(this.label10);
            this.panel_info.Controls.Add(this.tb_18);
            this.panel_info.Controls.Add(this.label7);
            this.panel_info.Controls.Add(this.tb_17);
            this.panel_info.Controls.Add(this.label8);
            this.panel_info.Controls.Add(this.tb_16);
            this.panel_info.Controls.Add(this.label5);
            this.panel_info.Controls.Add(this.tb_15);
            this.panel_info.Controls.Add(this.label6);
            this.panel_info.Controls.Add(this.tb_14);
            this.panel_info.Controls.Add(this.label3);
            this.panel_info.Controls.Add(this.tb_13);
            this.panel_info.Controls.Add(this.label4);
            this.panel_info.Controls.Add(this.tb_12);
            this.panel_info.Controls.Add(this.label2);
            this.panel_info.Controls.Add(this.tb_11);
            this.panel_info.Controls.Add(this.label1);
            this.panel_info.Controls.Add(this.tb_10);
            this.panel_info.Location = new System.Drawing.Point(624, 95);
            this.panel_info.Name = "panel_info";
            this.panel_info.Size = new System.Drawing.Size(355, 463);
            this.panel_info.TabIndex = 206;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label42.Location = new System.Drawing.Point(3, 760);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(41, 16);
            this.label42.TabIndex = 87;
            this.label42.Text = "K_39";
            // 
            // tb_39
            // 
            this.tb_39.Location = new System.Drawing.Point(53, 759);
            this.tb_39.Name = "tb_39";
            this.tb_39.ReadOnly = true;
            this.tb_39.Size = new System.Drawing.Size(100, 20);
            this.tb_39.TabIndex = 86;
            this.tb_39.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label43.Location = new System.Drawing.Point(3, 734);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(41, 16);
            this.label43.TabIndex = 85;
            this.label43.Text = "K_38";
            // 
            // tb_38
            // 
            this.tb_38.Location = new System.Drawing.Point(53, 733);
            this.tb_38.Name = "tb_38";
            this.tb_38.ReadOnly = true;
            this.tb_38.Size = new System.Drawing.Size(100, 20);
            this.tb_38.TabIndex = 84;
            this.tb_38.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label44.Location = new System.Drawing.Point(3, 708);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(41, 16);
            this.label44.TabIndex = 83;
            this.label44.Text = "K_37";
            // 
            // tb_37
            // 
            this.tb_37.Location = new System.Drawing.Point(53, 707);
            this.tb_37.Name = "tb_37";
            this.tb_37.ReadOnly = true;
            this.tb_37.Size = new System.Drawing.Size(100, 20);
            this.tb_37.TabIndex = 82;
            this.tb_37.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label45.Location = new System.Drawing.Point(3, 682);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(41, 16);
            this.label45.TabIndex = 81;
            this.label45.Text = "K_36";
            // 
            // tb_36
            // 
            this.tb_36.Location = new System.Drawing.Point(53, 681);
            this.tb_36.Name = "tb_36";
            this.tb_36.ReadOnly = true;
            this.tb_36.Size = new System.Drawing.Size(100, 20);
            this.tb_36.TabIndex = 80;
            this.tb_36.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tb_vat
            // 
            this.tb_vat.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tb_vat.Location = new System.Drawing.Point(172, 421);
            this.tb_vat.Name = "tb_vat";
            this.tb_vat.ReadOnly = true;
            this.tb_vat.Size = new System.Drawing.Size(147, 29);
            this.tb_vat.TabIndex = 79;
            this.tb_vat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label41.Location = new System.Drawing.Point(169, 400);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(56, 16);
            this.label41.TabIndex = 78;
            this.label41.Text = "WYNIK";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label39.Location = new System.Drawing.Point(169, 344);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(90, 16);
            this.label39.TabIndex = 77;
            this.label39.Text = "liczba wierszy";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label40.Location = new System.Drawing.Point(178, 370);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(35, 16);
            this.label40.TabIndex = 76;
            this.label40.Text = "VAT";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label38.Location = new System.Drawing.Point(169, 266);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(90, 16);
            this.label38.TabIndex = 75;
            this.label38.Text = "liczba wierszy";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label37.Location = new System.Drawing.Point(178, 292);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(35, 16);
            this.label37.TabIndex = 74;
            this.label37.Text = "VAT";
            // 
            // tb_z_vat
            // 
            this.tb_z_vat.Location = new System.Drawing.Point(219, 369);
            this.tb_z_vat.Name = "tb_z_vat";
            this.tb_z_vat.ReadOnly = true;
            this.tb_z_vat.Size = new System.Drawing.Size(100, 20);
            this.tb_z_vat.TabIndex = 73;
            this.tb_z_vat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label36.Location = new System.Drawing.Point(169, 325);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(57, 16);
            this.label36.TabIndex = 72;
            this.label36.Text = "ZAKUP";
            // 
            // tb_z_lp
            // 
            this.tb_z_lp.Location = new System.Drawing.Point(265, 343);
            this.tb_z_lp.Name = "tb_z_lp";
            this.tb_z_lp.ReadOnly = true;
            this.tb_z_lp.Size = new System.Drawing.Size(54, 20);
            this.tb_z_lp.TabIndex = 71;
            this.tb_z_lp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tb_s_vat
            // 
            this.tb_s_vat.Location = new System.Drawing.Point(219, 291);
            this.tb_s_vat.Name = "tb_s_vat";
            this.tb_s_vat.ReadOnly = true;
            this.tb_s_vat.Size = new System.Drawing.Size(100, 20);
            this.tb_s_vat.TabIndex = 70;
            this.tb_s_vat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label35.Location = new System.Drawing.Point(169, 247);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(88, 16);
            this.label35.TabIndex = 69;
            this.label35.Text = "SPRZEDAŻ";
            // 
            // tb_s_lp
            // 
            this.tb_s_lp.Location = new System.Drawing.Point(265, 265);
            this.tb_s_lp.Name = "tb_s_lp";
            this.tb_s_lp.ReadOnly = true;
            this.tb_s_lp.Size = new System.Drawing.Size(54, 20);
            this.tb_s_lp.TabIndex = 68;
            this.tb_s_lp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label27.Location = new System.Drawing.Point(169, 187);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(41, 16);
            this.label27.TabIndex = 67;
            this.label27.Text = "K_50";
            // 
            // tb_50
            // 
            this.tb_50.Location = new System.Drawing.Point(219, 186);
            this.tb_50.Name = "tb_50";
            this.tb_50.ReadOnly = true;
            this.tb_50.Size = new System.Drawing.Size(100, 20);
            this.tb_50.TabIndex = 66;
            this.tb_50.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label28.Location = new System.Drawing.Point(169, 161);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(41, 16);
            this.label28.TabIndex = 65;
            this.label28.Text = "K_49";
            // 
            // tb_49
            // 
            this.tb_49.Location = new System.Drawing.Point(219, 160);
            this.tb_49.Name = "tb_49";
            this.tb_49.ReadOnly = true;
            this.tb_49.Size = new System.Drawing.Size(100, 20);
            this.tb_49.TabIndex = 64;
            this.tb_49.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label29.Location = new System.Drawing.Point(169, 135);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(41, 16);
            this.label29.TabIndex = 63;
            this.label29.Text = "K_48";
            // 
            // tb_48
            // 
            this.tb_48.Location = new System.Drawing.Point(219, 134);
            this.tb_48.Name = "tb_48";
            this.tb_48.ReadOnly = true;
            this.tb_48.Size = new System.Drawing.Size(100, 20);
            this.tb_48.TabIndex = 62;
            this.tb_48.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label30.Location = new System.Drawing.Point(169, 109);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(41, 16);
            this.label30.TabIndex = 61;
            this.label30.Text = "K_47";
            // 
            // tb_47
            // 
            this.tb_47.Location = new System.Drawing.Point(219, 108);
            this.tb_47.Name = "tb_47";
            this.tb_47.ReadOnly = true;
            this.tb_47.Size = new System.Drawing.Size(100, 20);
            this.tb_47.TabIndex = 60;
            this.tb_47.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label31.Location = new System.Drawing.Point(169, 83);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(41, 16);
            this.label31.TabIndex = 59;
            this.label31.Text = "K_46";
            // 
            // tb_46
            // 
            this.tb_46.Location = new System.Drawing.Point(219, 82);
            this.tb_46.Name = "tb_46";
            this.tb_46.ReadOnly = true;
            this.tb_46.Size = new System.Drawing.Size(100, 20);
            this.tb_46.TabIndex = 58;
            this.tb_46.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label32.Location = new System.Drawing.Point(169, 57);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(41, 16);
            this.label32.TabIndex = 57;
            this.label32.Text = "K_45";
            // 
            // tb_45
            // 
            this.tb_45.Location = new System.Drawing.Point(219, 56);
            this.tb_45.Name = "tb_45";
            this.tb_45.ReadOnly = true;
            this.tb_45.Size = new System.Drawing.Size(100, 20);
            this.tb_45.TabIndex = 56;
            this.tb_45.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label33.Location = new System.Drawing.Point(169, 31);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(41, 16);
            this.label33.TabIndex = 55;
            this.label33.Text = "K_44";
            // 
            // tb_44
            // 
            this.tb_44.Location = new System.Drawing.Point(219, 30);
            this.tb_44.Name = "tb_44";
            this.tb_44.ReadOnly = true;
            this.tb_44.Size = new System.Drawing.Size(100, 20);
            this.tb_44.TabIndex = 54;
            this.tb_44.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label34.Location = new System.Drawing.Point(169, 5);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(41, 16);
            this.label34.TabIndex = 53;
            this.label34.Text = "K_43";
            // 
            // tb_43
            // 
            this.tb_43.Location = new System.Drawing.Point(219, 4);
            this.tb_43.Name = "tb_43";
            this.tb_43.ReadOnly = true;
            this.tb_43.Size = new System.Drawing.Size(100, 20);
            this.tb_43.TabIndex = 52;
            this.tb_43.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label17.Location = new System.Drawing.Point(3, 656);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 16);
            this.label17.TabIndex = 51;
            this.label17.Text = "K_35";
            // 
            // tb_35
            // 
            this.tb_35.Location = new System.Drawing.Point(53, 655);
            this.tb_35.Name = "tb_35";
            this.tb_35.ReadOnly = true;
            this.tb_35.Size = new System.Drawing.Size(100, 20);
            this.tb_35.TabIndex = 50;
            this.tb_35.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label18.Location = new System.Drawing.Point(3, 630);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(41, 16);
            this.label18.TabIndex = 49;
            this.label18.Text = "K_34";
            // 
            // tb_34
            // 
            this.tb_34.Location = new System.Drawing.Point(53, 629);
            this.tb_34.Name = "tb_34";
            this.tb_34.ReadOnly = true;
            this.tb_34.Size = new System.Drawing.Size(100, 20);
            this.tb_34.TabIndex = 48;
            this.tb_34.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label19.Location = new System.Drawing.Point(3, 604);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(41, 16);
            this.label19.TabIndex = 47;
            this.label19.Text = "K_33";
            // 
            // tb_33
            // 
            this.tb_33.Location = new System.Drawing.Point(53, 603);
            this.tb_33.Name = "tb_33";
            this.tb_33.ReadOnly = true;
            this.tb_33.Size = new System.Drawing.Size(100, 20);
            this.tb_33.TabIndex = 46;
            this.tb_33.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label20.Location = new System.Drawing.Point(3, 578);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(41, 16);
            this.label20.TabIndex = 45;
            this.label20.Text = "K_32";
            // 
            // tb_32
            // 
            this.tb_32.Location = new System.Drawing.Point(53, 577);
            this.tb_32.Name = "tb_32";
            this.tb_32.ReadOnly = true;
            this.tb_32.Size = new System.Drawing.Size(100, 20);
            this.tb_32.TabIndex = 44;
            this.tb_32.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label21.Location = new System.Drawing.Point(3, 552);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(41, 16);
            this.label21.TabIndex = 43;
            this.label21.Text = "K_31";
            // 
            // tb_31
            // 
            this.tb_31.Location = new System.Drawing.Point(53, 551);
            this.tb_31.Name = "tb_31";
            this.tb_31.ReadOnly = true;
            this.tb_31.Size = new System.Drawing.Size(100, 20);
            this.tb_31.TabIndex = 42;
            this.tb_31.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label22.Location = new System.Drawing.Point(3, 526);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(41, 16);
            this.label22.TabIndex = 41;
            this.label22.Text = "K_30";
            // 
            // tb_30
            // 
            this.tb_30.Location = new System.Drawing.Point(53, 525);
            this.tb_30.Name = "tb_30";
            this.tb_30.ReadOnly = true;
            this.tb_30.Size = new System.Drawing.Size(100, 20);
            this.tb_30.TabIndex = 40;
            this.tb_30.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label23.Location = new System.Drawing.Point(3, 500);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(41, 16);
            this.label23.TabIndex = 39;
            this.label23.Text = "K_29";
            // 
            // tb_29
            // 
            this.tb_29.Location = new System.Drawing.Point(53, 499);
            this.tb_29.Name = "tb_29";
            this.tb_29.ReadOnly = true;
            this.tb_29.Size = new System.Drawing.Size(100, 20);
            this.tb_29.TabIndex = 38;
            this.tb_29.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label24.Location = new System.Drawing.Point(3, 474);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(41, 16);
            this.label24.TabIndex = 37;
            this.label24.Text = "K_28";
            // 
            // tb_28
            // 
            this.tb_28.Location = new System.Drawing.Point(53, 473);
            this.tb_28.Name = "tb_28";
            this.tb_28.ReadOnly = true;
            this.tb_28.Size = new System.Drawing.Size(100, 20);
            this.tb_28.TabIndex = 36;
            this.tb_28.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label25.Location = new System.Drawing.Point(3, 448);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(41, 16);
            this.label25.TabIndex = 35;
            this.label25.Text = "K_27";
            // 
            // tb_27
            // 
            this.tb_27.Location = new System.Drawing.Point(53, 447);
            this.tb_27.Name = "tb_27";
            this.tb_27.ReadOnly = true;
            this.tb_27.Size = new System.Drawing.Size(100, 20);
            this.tb_27.TabIndex = 34;
            this.tb_27.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label26.Location = new System.Drawing.Point(3, 422);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(41, 16);
            this.label26.TabIndex = 33;
            this.label26.Text = "K_26";
            // 
            // tb_26
            // 
            this.tb_26.Location = new System.Drawing.Point(53, 421);
            this.tb_26.Name = "tb_26";
            this.tb_26.ReadOnly = true;
            this.tb_26.Size = new System.Drawing.Size(100, 20);
            this.tb_26.TabIndex = 32;
            this.tb_26.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label15.Location = new System.Drawing.Point(3, 396);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(41, 16);
            this.label15.TabIndex = 31;
            this.label15.Text = "K_25";
            // 
            // tb_25
            // 
            this.tb_25.Location = new System.Drawing.Point(53, 395);
            this.tb_25.Name = "tb_25";
            this.tb_25.ReadOnly = true;
            this.tb_25.Size = new System.Drawing.Size(100, 20);
            this.tb_25.TabIndex = 30;
            this.tb_25.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label16.Location = new System.Drawing.Point(3, 370);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(41, 16);
            this.label16.TabIndex = 29;
            this.label16.Text = "K_24";
            // 
            // tb_24
            // 
            this.tb_24.Location = new System.Drawing.Point(53, 369);
            this.tb_24.Name = "tb_24";
            this.tb_24.ReadOnly = true;
            this.tb_24.Size = new System.Drawing.Size(100, 20);
            this.tb_24.TabIndex = 28;
            this.tb_24.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label13.Location = new System.Drawing.Point(3, 344);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 16);
            this.label13.TabIndex = 27;
            this.label13.Text = "K_23";
            // 
            // tb_23
            // 
            this.tb_23.Location = new System.Drawing.Point(53, 343);
            this.tb_23.Name = "tb_23";
            this.tb_23.ReadOnly = true;
            this.tb_23.Size = new System.Drawing.Size(100, 20);
            this.tb_23.TabIndex = 26;
            this.tb_23.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label14.Location = new System.Drawing.Point(3, 318);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 16);
            this.label14.TabIndex = 25;
            this.label14.Text = "K_22";
            // 
            // tb_22
            // 
            this.tb_22.Location = new System.Drawing.Point(53, 317);
            this.tb_22.Name = "tb_22";
            this.tb_22.ReadOnly = true;
            this.tb_22.Size = new System.Drawing.Size(100, 20);
            this.tb_22.TabIndex = 24;
            this.tb_22.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label11.Location = new System.Drawing.Point(3, 292);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 16);
            this.label11.TabIndex = 23;
            this.label11.Text = "K_21";
            // 
            // tb_21
            // 
            this.tb_21.Location = new System.Drawing.Point(53, 291);
            this.tb_21.Name = "tb_21";
            this.tb_21.ReadOnly = true;
            this.tb_21.Size = new System.Drawing.Size(100, 20);
            this.tb_21.TabIndex = 22;
            this.tb_21.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label12.Location = new System.Drawing.Point(3, 266);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 16);
            this.label12.TabIndex = 21;
            this.label12.Text = "K_20";
            // 
            // tb_20
            // 
            this.tb_20.Location = new System.Drawing.Point(53, 265);
            this.tb_20.Name = "tb_20";
            this.tb_20.ReadOnly = true;
            this.tb_20.Size = new System.Drawing.Size(100, 20);
            this.tb_20.TabIndex = 20;
            this.tb_20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label9.Location = new System.Drawing.Point(3, 240);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 16);
            this.label9.TabIndex = 19;
            this.label9.Text = "K_19";
            // 
            // tb_19
            // 
            this.tb_19.Location = new System.Drawing.Point(53, 239);
            this.tb_19.Name = "tb_19";
            this.tb_19.ReadOnly = true;
            this.tb_19.Size = new System.Drawing.Size(100, 20);
            this.tb_19.TabIndex = 18;
            this.tb_19.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label10.Location = new System.Drawing.Point(3, 214);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 16);
            this.label10.TabIndex = 17;
            this.label10.Text = "K_18";
            // 
            // tb_18
            // 
            this.tb_18.Location = new System.Drawing.Point(53, 213);
            this.tb_18.Name = "tb_18";
            this.tb_18.ReadOnly = true;
            this.tb_18.Size = new System.Drawing.Size(100, 20);
            this.tb_18.TabIndex = 16;
            this.tb_18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.Location = new System.Drawing.Point(3, 188);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 16);
            this.label7.TabIndex = 15;
            this.label7.Text = "K_17";
            // 
            // tb_17
            // 
            this.tb_17.Location = new System.Drawing.Point(53, 187);
            this.tb_17.Name = "tb_17";
            this.tb_17.ReadOnly = true;
            this.tb_17.Size = new System.Drawing.Size(100, 20);
            this.tb_17.TabIndex = 14;
            this.tb_17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label8.Location = new System.Drawing.Point(3, 162);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 16);
            this.label8.TabIndex = 13;
            this.label8.Text = "K_16";
            // 
            // tb_16
            // 
            this.tb_16.Location = new System.Drawing.Point(53, 161);
            this.tb_16.Name = "tb_16";
            this.tb_16.ReadOnly = true;
            this.tb_16.Size = new System.Drawing.Size(100, 20);
            this.tb_16.TabIndex = 12;
            this.tb_16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(3, 136);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 16);
            this.label5.TabIndex = 11;
            this.label5.Text = "K_15";
            // 
            // tb_15
            // 
            this.tb_15.Location = new System.Drawing.Point(53, 135);
            this.tb_15.Name = "tb_15";
            this.tb_15.ReadOnly = true;
            this.tb_15.Size = new System.Drawing.Size(100, 20);
            this.tb_15.TabIndex = 10;
            this.tb_15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new System.Drawing.Point(3, 110);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 16);
            this.label6.TabIndex = 9;
            this.label6.Text = "K_14";
            // 
            // tb_14
            // 
            this.tb_14.Location = new System.Drawing.Point(53, 109);
            this.tb_14.Name = "tb_14";
            this.tb_14.ReadOnly = true;
            this.tb_14.Size = new System.Drawing.Size(100, 20);
            this.tb_14.TabIndex = 8;
            this.tb_14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(3, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 16);
            this.label3.TabIndex = 7;
            this.label3.Text = "K_13";
            // 
            // tb_13
            // 
            this.tb_13.Location = new System.Drawing.Point(53, 83);
            this.tb_13.Name = "tb_13";
            this.tb_13.ReadOnly = true;
            this.tb_13.Size = new System.Drawing.Size(100, 20);
            this.tb_13.TabIndex = 6;
            this.tb_13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(3, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 16);
            this.label4.TabIndex = 5;
            this.label4.Text = "K_12";
            // 
            // tb_12
            // 
            this.tb_12.Location = new System.Drawing.Point(53, 57);
            this.tb_12.Name = "tb_12";
            this.tb_12.ReadOnly = true;
            this.tb_12.Size = new System.Drawing.Size(100, 20);
            this.tb_12.TabIndex = 4;
            this.tb_12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(3, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "K_11";
            // 
            // tb_11
            // 
            this.tb_11.Location = new System.Drawing.Point(53, 30);
            this.tb_11.Name = "tb_11";
            this.tb_11.ReadOnly = true;
            this.tb_11.Size = new System.Drawing.Size(100, 20);
            this.tb_11.TabIndex = 2;
            this.tb_11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "K_10";
            // 
            // tb_10
            // 
            this.tb_10.Location = new System.Drawing.Point(53, 4);
            this.tb_10.Name = "tb_10";
            this.tb_10.ReadOnly = true;
            this.tb_10.Size = new System.Drawing.Size(100, 20);
            this.tb_10.TabIndex = 0;
            this.tb_10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // bt_save
            // 
            this.bt_save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_save.BackColor = System.Drawing.Color.White;
            this.bt_save.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_save.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_save.Location = new System.Drawing.Point(433, 4);
            this.bt_save.Name = "bt_save";
            this.bt_save.Size = new System.Drawing.Size(180, 23);
            this.bt_save.TabIndex = 205;
            this.bt_save.Text = "Zapisz wynikowy plik JPK_VAT (3)";
            this.bt_save.UseVisualStyleBackColor = false;
            this.bt_save.Click += new System.EventHandler(this.bt_save_Click);
            // 
            // tab_plk
            // 
            this.tab_plk.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tab_plk.Controls.Add(this.tabPage3);
            this.tab_plk.Controls.Add(this.tabPage4);
            this.tab_plk.Controls.Add(this.tabPage5);
            this.tab_plk.Location = new System.Drawing.Point(5, 51);
            this.tab_plk.Name = "tab_plk";
            this.tab_plk.SelectedIndex = 0;
            this.tab_plk.Size = new System.Drawing.Size(612, 533);
            this.tab_plk.TabIndex = 201;
            this.tab_plk.SelectedIndexChanged += new System.EventHandler(this.tab_plk_SelectedIndexChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.rt_i1);
            this.tabPage3.Controls.Add(this.rt_p1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(604, 507);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "JPK_VAT - plik 1";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // rt_i1
            // 
            this.rt_i1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rt_i1.Location = new System.Drawing.Point(6, 412);
            this.rt_i1.Name = "rt_i1";
            this.rt_i1.ReadOnly = true;
            this.rt_i1.Size = new System.Drawing.Size(592, 84);
            this.rt_i1.TabIndex = 2;
            this.rt_i1.Text = "";
            // 
            // rt_p1
            // 
            this.rt_p1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rt_p1.Location = new System.Drawing.Point(6, 6);
            this.rt_p1.Name = "rt_p1";
            this.rt_p1.Size = new System.Drawing.Size(592, 400);
            this.rt_p1.TabIndex = 1;
            this.rt_p1.Text = "";
            this.rt_p1.TextChanged += new System.EventHandler(this.rt_p1_TextChanged);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.rt_i2);
            this.tabPage4.Controls.Add(this.rt_p2);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(604, 507);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "JPK_VAT - plik 2";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // rt_i2
            // 
            this.rt_i2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rt_i2.Location = new System.Drawing.Point(6, 414);
            this.rt_i2.Name = "rt_i2";
            this.rt_i2.ReadOnly = true;
            this.rt_i2.Size = new System.Drawing.Size(592, 84);
            this.rt_i2.TabIndex = 4;
            this.rt_i2.Text = "";
            // 
            // rt_p2
            // 
            this.rt_p2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rt_p2.Location = new System.Drawing.Point(6, 6);
            this.rt_p2.Name = "rt_p2";
            this.rt_p2.Size = new System.Drawing.Size(592, 402);
            this.rt_p2.TabIndex = 3;
            this.rt_p2.Text = "";
            this.rt_p2.TextChanged += new System.EventHandler(this.rt_p2_TextChanged);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.rt_p7);
            this.tabPage5.Controls.Add(this.panel3);
            this.tabPage5.Controls.Add(this.rt_i3);
            this.tabPage5.Controls.Add(this.rt_p3);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(604, 507);
            this.tabPage5.TabIndex = 2;
            this.tabPage5.Text = "JPK_VAT - wynikowy (suma plików nr: 1 i 2)";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // rt_p7
            // 
            this.rt_p7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rt_p7.Location = new System.Drawing.Point(374, 185);
            this.rt_p7.Name = "rt_p7";
            this.rt_p7.Size = new System.Drawing.Size(205, 179);
            this.rt_p7.TabIndex = 6;
            this.rt_p7.Text = "";
            this.rt_p7.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.label56);
            this.panel3.Controls.Add(this.lab_do);
            this.panel3.Controls.Add(this.lab_od);
            this.panel3.Controls.Add(this.label53);
            this.panel3.Controls.Add(this.lab_em);
            this.panel3.Controls.Add(this.lab_naz);
            this.panel3.Controls.Add(this.lab_nip);
            this.panel3.Controls.Add(this.label52);
            this.panel3.Controls.Add(this.label51);
            this.panel3.Controls.Add(this.label50);
            this.panel3.Location = new System.Drawing.Point(298, 386);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(300, 115);
            this.panel3.TabIndex = 5;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(173, 6);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(22, 13);
            this.label56.TabIndex = 9;
            this.label56.Text = "do:";
            // 
            // lab_do
            // 
            this.lab_do.AutoSize = true;
            this.lab_do.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lab_do.Location = new System.Drawing.Point(193, 4);
            this.lab_do.Name = "lab_do";
            this.lab_do.Size = new System.Drawing.Size(102, 24);
            this.lab_do.TabIndex = 8;
            this.lab_do.Text = "0000-00-00";
            // 
            // lab_od
            // 
            this.lab_od.AutoSize = true;
            this.lab_od.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lab_od.Location = new System.Drawing.Point(73, 4);
            this.lab_od.Name = "lab_od";
            this.lab_od.Size = new System.Drawing.Size(102, 24);
            this.lab_od.TabIndex = 7;
            this.lab_od.Text = "0000-00-00";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(3, 6);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(35, 13);
            this.label53.TabIndex = 6;
            this.label53.Text = "Okres";
            // 
            // lab_em
            // 
            this.lab_em.AutoSize = true;
            this.lab_em.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lab_em.Location = new System.Drawing.Point(73, 87);
            this.lab_em.Name = "lab_em";
            this.lab_em.Size = new System.Drawing.Size(133, 24);
            this.lab_em.TabIndex = 5;
            this.lab_em.Text = "ala@makota.pl";
            // 
            // lab_naz
            // 
            this.lab_naz.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lab_naz.Location = new System.Drawing.Point(73, 54);
            this.lab_naz.Name = "lab_naz";
            this.lab_naz.Size = new System.Drawing.Size(222, 38);
            this.lab_naz.TabIndex = 4;
            this.lab_naz.Text = "MaKota Sp.z o.o.";
            // 
            // lab_nip
            // 
            this.lab_nip.AutoSize = true;
            this.lab_nip.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lab_nip.Location = new System.Drawing.Point(73, 32);
            this.lab_nip.Name = "lab_nip";
            this.lab_nip.Size = new System.Drawing.Size(128, 24);
            this.lab_nip.TabIndex = 3;
            this.lab_nip.Text = "000-00-00-000";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(3, 95);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(61, 13);
            this.label52.TabIndex = 2;
            this.label52.Text = "Adres email";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(3, 58);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(64, 13);
            this.label51.TabIndex = 1;
            this.label51.Text = "Nazwa firmy";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(3, 40);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(25, 13);
            this.label50.TabIndex = 0;
            this.label50.Text = "NIP";
            // 
            // rt_i3
            // 
            this.rt_i3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rt_i3.Location = new System.Drawing.Point(6, 385);
            this.rt_i3.Name = "rt_i3";
            this.rt_i3.ReadOnly = true;
            this.rt_i3.Size = new System.Drawing.Size(286, 116);
            this.rt_i3.TabIndex = 4;
            this.rt_i3.Text = "";
            // 
            // rt_p3
            // 
            this.rt_p3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rt_p3.Location = new System.Drawing.Point(6, 6);
            this.rt_p3.Name = "rt_p3";
            this.rt_p3.ReadOnly = true;
            this.rt_p3.Size = new System.Drawing.Size(592, 374);
            this.rt_p3.TabIndex = 3;
            this.rt_p3.Text = "";
            this.rt_p3.TextChanged += new System.EventHandler(this.rt_p3_TextChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.lab_adr);
            this.panel1.Controls.Add(this.lab_ver);
            this.panel1.Location = new System.Drawing.Point(3, 585);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(937, 24);
            this.panel1.TabIndex = 214;
            // 
            // lab_adr
            // 
            this.lab_adr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_adr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lab_adr.ForeColor = System.Drawing.Color.Blue;
            this.lab_adr.Location = new System.Drawing.Point(3, 5);
            this.lab_adr.Name = "lab_adr";
            this.lab_adr.Size = new System.Drawing.Size(849, 15);
            this.lab_adr.TabIndex = 56;
            this.lab_adr.Text = "demo";
            this.lab_adr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lab_ver
            // 
            this.lab_ver.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_ver.BackColor = System.Drawing.Color.Transparent;
            this.lab_ver.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lab_ver.Location = new System.Drawing.Point(858, 5);
            this.lab_ver.Name = "lab_ver";
            this.lab_ver.Size = new System.Drawing.Size(75, 14);
            this.lab_ver.TabIndex = 55;
            this.lab_ver.Text = "v.1.00a";
            this.lab_ver.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pgb1
            // 
            this.pgb1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pgb1.Location = new System.Drawing.Point(5, 33);
            this.pgb1.Name = "pgb1";
            this.pgb1.Size = new System.Drawing.Size(976, 10);
            this.pgb1.TabIndex = 215;
            this.pgb1.Visible = false;
            // 
            // lb_opcje
            // 
            this.lb_opcje.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_opcje.AutoSize = true;
            this.lb_opcje.Location = new System.Drawing.Point(946, 591);
            this.lb_opcje.Name = "lb_opcje";
            this.lb_opcje.Size = new System.Drawing.Size(33, 13);
            this.lb_opcje.TabIndex = 233;
            this.lb_opcje.TabStop = true;
            this.lb_opcje.Text = "opcje";
            this.lb_opcje.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_opcje_LinkClicked);
            // 
            // bt_save7
            // 
            this.bt_save7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_save7.BackColor = System.Drawing.Color.White;
            this.bt_save7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_save7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_save7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_save7.Location = new System.Drawing.Point(797, 561);
            this.bt_save7.Name = "bt_save7";
            this.bt_save7.Size = new System.Drawing.Size(182, 23);
            this.bt_save7.TabIndex = 234;
            this.bt_save7.Text = "Zapisz w formacie  JPK_V7M";
            this.bt_save7.UseVisualStyleBackColor = false;
            this.bt_save7.Click += new System.EventHandler(this.bt_save7_Click);
            // 
            // cb0_mies
            // 
            this.cb0_mies.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb0_mies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb0_mies.FormattingEnabled = true;
            this.cb0_mies.Location = new System.Drawing.Point(752, 6);
            this.cb0_mies.Name = "cb0_mies";
            this.cb0_mies.Size = new System.Drawing.Size(124, 21);
            this.cb0_mies.TabIndex = 235;
            this.cb0_mies.SelectedIndexChanged += new System.EventHandler(this.cb0_mies_SelectedIndexChanged);
            // 
            // label54
            // 
            this.label54.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(654, 9);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(89, 13);
            this.label54.TabIndex = 236;
            this.label54.Text = "Dotyczy miesiąca";
            // 
            // ch_FP
            // 
            this.ch_FP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ch_FP.AutoSize = true;
            this.ch_FP.Checked = true;
            this.ch_FP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ch_FP.Location = new System.Drawing.Point(623, 565);
            this.ch_FP.Name = "ch_FP";
            this.ch_FP.Size = new System.Drawing.Size(162, 17);
            this.ch_FP.TabIndex = 237;
            this.ch_FP.Text = "wszystkim fakturom nadaj FP";
            this.ch_FP.UseVisualStyleBackColor = true;
            // 
            // jpk_v3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(984, 611);
            this.Controls.Add(this.ch_FP);
            this.Controls.Add(this.label54);
            this.Controls.Add(this.cb0_mies);
            this.Controls.Add(this.lab_rok);
            this.Controls.Add(this.bt_save7);
            this.Controls.Add(this.lb_opcje);
            this.Controls.Add(this.pgb1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label49);
            this.Controls.Add(this.bt_clear);
            this.Controls.Add(this.cb_format);
            this.Controls.Add(this.label48);
            this.Controls.Add(this.dtp_do);
            this.Controls.Add(this.label47);
            this.Controls.Add(this.dtp_od);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.bt_plik);
            this.Controls.Add(this.panel_info);
            this.Controls.Add(this.bt_save);
            this.Controls.Add(this.tab_plk);
            this.KeyPreview = true;
            this.Name = "jpk_v3";
            this.Text = "JPK_VAT (3) - wersja od 2018 do 2020";
            this.Activated += new System.EventHandler(this.jpk_v3_Activated);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.jpk_v3_KeyPress);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel_info.ResumeLayout(false);
            this.panel_info.PerformLayout();
            this.tab_plk.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lab_rok;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Button bt_clear;
        protected System.Windows.Forms.ComboBox cb_format;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.DateTimePicker dtp_do;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.DateTimePicker dtp_od;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox tb_kor;
        private System.Windows.Forms.RadioButton rb_2;
        private System.Windows.Forms.RadioButton rb_1;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Button bt_plik;
        private System.Windows.Forms.Panel panel_info;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox tb_39;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox tb_38;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox tb_37;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox tb_36;
        private System.Windows.Forms.TextBox tb_vat;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox tb_z_vat;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox tb_z_lp;
        private System.Windows.Forms.TextBox tb_s_vat;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox tb_s_lp;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox tb_50;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox tb_49;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox tb_48;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox tb_47;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox tb_46;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox tb_45;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox tb_44;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox tb_43;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tb_35;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tb_34;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox tb_33;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox tb_32;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox tb_31;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox tb_30;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox tb_29;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox tb_28;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox tb_27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox tb_26;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tb_25;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tb_24;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tb_23;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tb_22;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tb_21;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tb_20;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tb_19;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tb_18;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tb_17;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tb_16;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tb_15;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tb_14;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_13;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tb_12;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_11;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_10;
        protected System.Windows.Forms.Button bt_save;
        protected System.Windows.Forms.TabControl tab_plk;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.RichTextBox rt_i1;
        protected System.Windows.Forms.RichTextBox rt_p1;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.RichTextBox rt_i2;
        private System.Windows.Forms.RichTextBox rt_p2;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label lab_do;
        private System.Windows.Forms.Label lab_od;
        private System.Windows.Forms.Label label53;
        protected System.Windows.Forms.Label lab_em;
        protected System.Windows.Forms.Label lab_naz;
        protected System.Windows.Forms.Label lab_nip;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.RichTextBox rt_i3;
        protected System.Windows.Forms.RichTextBox rt_p3;
        private System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Label lab_adr;
        protected System.Windows.Forms.Label lab_ver;
        private System.Windows.Forms.ProgressBar pgb1;
        private System.Windows.Forms.LinkLabel lb_opcje;
        protected System.Windows.Forms.Button bt_save7;
        protected System.Windows.Forms.RichTextBox rt_p7;
        protected System.Windows.Forms.ComboBox cb0_mies;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.CheckBox ch_FP;
    }
}
