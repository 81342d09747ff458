using System;
using System.IO;
using System.Xml.XPath;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.Windows.Forms;
using System.Management;
using System.Reflection;
using System.Configuration;

namespace LORMERIA
{
	public class JPK_main : System.Windows.Forms.Form
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.panel1 = new System.Windows.Forms.Panel();
            this.lab_adr = new System.Windows.Forms.Label();
            this.lab_ver = new System.Windows.Forms.Label();
            this.bt_www = new System.Windows.Forms.Button();
            this.bt_opc = new System.Windows.Forms.Button();
            this.bt_end = new System.Windows.Forms.Button();
            this.bt_sf = new System.Windows.Forms.Button();
            this.bt_v7 = new System.Windows.Forms.Button();
            this.bt_v7k = new System.Windows.Forms.Button();
            this.bt_v7ko = new System.Windows.Forms.Button();
            this.bt_v3 = new System.Windows.Forms.Button();
            this.bt_v7o = new System.Windows.Forms.Button();
            this.bt_sf23 = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.lab_adr);
            this.panel1.Controls.Add(this.lab_ver);
            this.panel1.Location = new System.Drawing.Point(7, 350);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(865, 24);
            this.panel1.TabIndex = 0;
            // 
            // lab_adr
            // 
            this.lab_adr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_adr.ForeColor = System.Drawing.Color.Red;
            this.lab_adr.Location = new System.Drawing.Point(3, 5);
            this.lab_adr.Name = "lab_adr";
            this.lab_adr.Size = new System.Drawing.Size(777, 15);
            this.lab_adr.TabIndex = 56;
            this.lab_adr.Text = "demo";
            this.lab_adr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lab_ver
            // 
            this.lab_ver.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_ver.BackColor = System.Drawing.Color.Transparent;
            this.lab_ver.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lab_ver.Location = new System.Drawing.Point(786, 5);
            this.lab_ver.Name = "lab_ver";
            this.lab_ver.Size = new System.Drawing.Size(75, 14);
            this.lab_ver.TabIndex = 55;
            this.lab_ver.Text = "v.1.00a";
            this.lab_ver.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bt_www
            // 
            this.bt_www.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_www.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_www.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_www.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_www.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_www.Location = new System.Drawing.Point(777, 322);
            this.bt_www.Name = "bt_www";
            this.bt_www.Size = new System.Drawing.Size(95, 23);
            this.bt_www.TabIndex = 186;
            this.bt_www.Text = "www.vendor.example";
            this.bt_www.UseVisualStyleBackColor = false;
            this.bt_www.Click += new System.EventHandler(this.bt_www_Click);
            // 
            // bt_opc
            // 
            this.bt_opc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_opc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_opc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_opc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_opc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_opc.Location = new System.Drawing.Point(777, 31);
            this.bt_opc.Name = "bt_opc";
            this.bt_opc.Size = new System.Drawing.Size(95, 23);
            this.bt_opc.TabIndex = 185;
            this.bt_opc.Text = "Opcje";
            this.bt_opc.UseVisualStyleBackColor = false;
            this.bt_opc.Click += new System.EventHandler(this.bt_opc_Click);
            // 
            // bt_end
            // 
            this.bt_end.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_end.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bt_end.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_end.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_end.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_end.Location = new System.Drawing.Point(777, 5);
            this.bt_end.Name = "bt_end";
            this.bt_end.Size = new System.Drawing.Size(95, 23);
            this.bt_end.TabIndex = 184;
            this.bt_end.Text = "Zakończ";
            this.bt_end.UseVisualStyleBackColor = false;
            this.bt_end.Click += new System.EventHandler(this.bt_end_Click);
            // 
            // bt_sf
            // 
            this.bt_sf.BackColor = System.Drawing.SystemColors.Info;
            this.bt_sf.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_sf.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_sf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_sf.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bt_sf.Location = new System.Drawing.Point(519, 5);
            this.bt_sf.Name = "bt_sf";
            this.bt_sf.Size = new System.Drawing.Size(250, 250);
            this.bt_sf.TabIndex = 190;
            this.bt_sf.Text = "Sprawozdanie finansowe";
            this.bt_sf.UseVisualStyleBackColor = false;
            this.bt_sf.Click += new System.EventHandler(this.bt_sf_Click);
            // 
            // bt_v7
            // 
            this.bt_v7.BackColor = System.Drawing.SystemColors.Info;
            this.bt_v7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_v7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_v7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_v7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_v7.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bt_v7.Location = new System.Drawing.Point(7, 5);
            this.bt_v7.Name = "bt_v7";
            this.bt_v7.Size = new System.Drawing.Size(250, 249);
            this.bt_v7.TabIndex = 189;
            this.bt_v7.Text = "JPK_V7M ";
            this.bt_v7.UseVisualStyleBackColor = false;
            this.bt_v7.Click += new System.EventHandler(this.bt_v7_Click);
            // 
            // bt_v7k
            // 
            this.bt_v7k.BackColor = System.Drawing.SystemColors.Info;
            this.bt_v7k.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_v7k.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_v7k.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_v7k.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_v7k.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bt_v7k.Location = new System.Drawing.Point(263, 5);
            this.bt_v7k.Name = "bt_v7k";
            this.bt_v7k.Size = new System.Drawing.Size(250, 249);
            this.bt_v7k.TabIndex = 191;
            this.bt_v7k.Text = "JPK_V7K ";
            this.bt_v7k.UseVisualStyleBackColor = false;
            this.bt_v7k.Click += new System.EventHandler(this.bt_v7k_Click);
            // 
            // bt_v7ko
            // 
            this.bt_v7ko.BackColor = System.Drawing.SystemColors.Info;
            this.bt_v7ko.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_v7ko.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_v7ko.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_v7ko.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_v7ko.Location = new System.Drawing.Point(263, 258);
            this.bt_v7ko.Name = "bt_v7ko";
            this.bt_v7ko.Size = new System.Drawing.Size(250, 42);
            this.bt_v7ko.TabIndex = 194;
            this.bt_v7ko.Text = "JPK_V7K od_2020 do 2021";
            this.bt_v7ko.UseVisualStyleBackColor = false;
            this.bt_v7ko.Click += new System.EventHandler(this.bt_v7ko_Click);
            // 
            // bt_v3
            // 
            this.bt_v3.BackColor = System.Drawing.SystemColors.Info;
            this.bt_v3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_v3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_v3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_v3.Location = new System.Drawing.Point(7, 303);
            this.bt_v3.Name = "bt_v3";
            this.bt_v3.Size = new System.Drawing.Size(506, 43);
            this.bt_v3.TabIndex = 193;
            this.bt_v3.Text = "JPK_VAT(3) od_2018 do_września 2020";
            this.bt_v3.UseVisualStyleBackColor = false;
            this.bt_v3.Click += new System.EventHandler(this.bt_v3_Click);
            // 
            // bt_v7o
            // 
            this.bt_v7o.BackColor = System.Drawing.SystemColors.Info;
            this.bt_v7o.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_v7o.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_v7o.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_v7o.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_v7o.Location = new System.Drawing.Point(7, 258);
            this.bt_v7o.Name = "bt_v7o";
            this.bt_v7o.Size = new System.Drawing.Size(250, 42);
            this.bt_v7o.TabIndex = 192;
            this.bt_v7o.Text = "JPK_V7M od_2020 do 2021";
            this.bt_v7o.UseVisualStyleBackColor = false;
            this.bt_v7o.Click += new System.EventHandler(this.bt_v7o_Click);
            // 
            // bt_sf23
            // 
            this.bt_sf23.BackColor = System.Drawing.SystemColors.Info;
            this.bt_sf23.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Yellow;
            this.bt_sf23.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.bt_sf23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_sf23.Location = new System.Drawing.Point(519, 258);
            this.bt_sf23.Name = "bt_sf23";
            this.bt_sf23.Size = new System.Drawing.Size(250, 88);
            this.bt_sf23.TabIndex = 195;
            this.bt_sf23.Text = "Sprawozdanie finansowe\r\ndo roku 2023 włącznie";
            this.bt_sf23.UseVisualStyleBackColor = false;
            this.bt_sf23.Click += new System.EventHandler(this.bt_sf23_Click);
            // 
            // JPK_main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(877, 376);
            this.Controls.Add(this.bt_sf23);
            this.Controls.Add(this.bt_v7ko);
            this.Controls.Add(this.bt_v3);
            this.Controls.Add(this.bt_v7o);
            this.Controls.Add(this.bt_v7k);
            this.Controls.Add(this.bt_sf);
            this.Controls.Add(this.bt_v7);
            this.Controls.Add(this.bt_www);
            this.Controls.Add(this.bt_opc);
            this.Controls.Add(this.bt_end);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(800, 200);
            this.Name = "JPK_main";
            this.Text = "Obsługa plików JPK";
            this.Activated += new System.EventHandler(this.JPK_main_Activated);
            // Shown too, for desktops that never activate the window (no window manager); the
            // first flag keeps the start work to one run.
            this.Shown += new System.EventHandler(this.JPK_main_Activated);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.JPK_main_KeyPress);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
		}

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lab_adr;
		private System.Windows.Forms.Label lab_ver;
		private System.Windows.Forms.Button bt_www;
		private System.Windows.Forms.Button bt_opc;
		private System.Windows.Forms.Button bt_end;
		private System.Windows.Forms.Button bt_v7;
		private System.Windows.Forms.Button bt_sf;
		private System.Windows.Forms.Button bt_v7k;
		private System.Windows.Forms.Button bt_v7ko;
		private System.Windows.Forms.Button bt_v3;
		private System.Windows.Forms.Button bt_v7o;
		private System.Windows.Forms.Button bt_sf23;

		private string prog_name = "LORMERIA";
		private DataTable tab_par = new DataTable();
		private DataTable tab_firms = new DataTable();
		private bool first = true;
		public DataRow rek_par;
        public bool to22 = true;
		private bool czy_close;
		public string state = "START";
		private MenuStrip menuMain = new MenuStrip();
		public string spec_start = "";
		private Configuration config;
		private string jpk_adr1 = "demo";
		private string jpk_adr2 = "demo";
		private string jpk_adr3 = "demo";
		private string jpk_nip = "1111111111";
		private string jpk_krs = "0000111111";
		private string jpk_kodkraju = "PL";
		private string jpk_regon = "123456789";
		private string jpk_urzad = "1111";
		private string jpk_wojewodztwo = "";
		private string jpk_powiat = "";
		private string jpk_gmina = "";
		private string jpk_ulica = "";
		private string jpk_nrdomu = "";
		private string jpk_nrlokalu = "";
		private string jpk_miasto = "Kacze Doły";
		private string jpk_kod_pocz = "";
		private string jpk_poczta = "";
		private string jpk_email = "";
		private string jpk_telefon = "";
		private string jpk_pkd = "";
		private string jpk_folder_out = "c:\\temp_cv";
        private string jpk_ksh_dir = "c:\\temp_cv";
        private string jpk_xls = "NIE";
        private string jpk_podmiot = "P";
        private string jpk_imie = "Pchła";
        private string jpk_nazwisko = "Szachrajka";
        private string jpk_data_ur = "1900-01-01";
        private string tryb = "";
        private string conf_pth = "";
        private string file_pth = "";
        zmienne_jpk all_jpk = new zmienne_jpk();
        const System.Windows.Forms.Keys CopyKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
        const System.Windows.Forms.Keys PasteKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V;
        
        private static string prog_wer = "7.42";
		
		public JPK_main(string[] args )
		{
            System.Globalization.CultureInfo ski = (System.Globalization.CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            ski.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
            ski.DateTimeFormat.LongDatePattern = "yyyy-MM-dd HH:mm:ss";
            Thread.CurrentThread.CurrentCulture = ski;
            string zz = "";
            for (int i = 0; i < args.Length; i++)
            {
                zz = zz + args[i] + Environment.NewLine;
            }
            if (args.Length <= 0 == false)
            {
                if ( args[0].Contains("KSH_DEC_M") || args[0].Contains("KSH_DEC_K") || args[0].Contains("KSH_DEC"))
                {
                    tryb = args[0];
                    conf_pth = args[1];
                    file_pth = args[2];
                    to22 = true;
                    if (tryb.Length == 11)
                    {
                        if (tryb.Substring(9, 2) == "21")
                        {
                            to22 = false;
                        }
                        tryb = tryb.Substring(0, 9);
                    }
                }
            }
            Opacity = 50;
			// Required for Windows Form Designer support
			
			InitializeComponent();

            Opacity = 100;
			init();
			lab_ver.Text = "v." + prog_wer;
		}

        
		
		void init()
        {
            string ppp = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "JPK.config");
            ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap() { ExeConfigFilename = ppp };
            config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
            get_cfg();
        }
        
        void get_cfg()
        {
            bool change = false;
            try
            {
                jpk_adr1 = config.AppSettings.Settings["jpk_adr1"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_adr1", jpk_adr1);
                change = true;
            }
            try
            {
                jpk_adr2 = config.AppSettings.Settings["jpk_adr2"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_adr2", jpk_adr2);
                change = true;
            }
            try
            {
                jpk_adr3 = config.AppSettings.Settings["jpk_adr3"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_adr3", jpk_adr3);
                change = true;
            }
            try
            {
                jpk_nip = config.AppSettings.Settings["jpk_nip"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_nip", jpk_nip);
                change = true;
            }
            try
            {
                jpk_krs = config.AppSettings.Settings["jpk_krs"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_krs", jpk_krs);
                change = true;
            }
            try
            {
                jpk_kodkraju = config.AppSettings.Settings["jpk_kodkraju"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_kodkraju", jpk_kodkraju);
                change = true;
            }
            try
            {
                jpk_regon = config.AppSettings.Settings["jpk_regon"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_regon", jpk_regon);
                change = true;
            }
            try
            {
                jpk_urzad = config.AppSettings.Settings["jpk_urzad"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_urzad", jpk_urzad);
                change = true;
            }
            try
            {
                jpk_wojewodztwo = config.AppSettings.Settings["jpk_wojewodztwo"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_wojewodztwo", jpk_wojewodztwo);
                change = true;
            }
            try
            {
                jpk_powiat = config.AppSettings.Settings["jpk_powiat"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_powiat", jpk_powiat);
                change = true;
            }
            try
            {
                jpk_gmina = config.AppSettings.Settings["jpk_gmina"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_gmina", jpk_gmina);
                change = true;
            }
            try
            {
                jpk_ulica = config.AppSettings.Settings["jpk_ulica"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_ulica", jpk_ulica);
                change = true;
            }
            try
            {
                jpk_nrdomu = config.AppSettings.Settings["jpk_nrdomu"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_nrdomu", jpk_nrdomu);
                change = true;
            }
            try
            {
                jpk_nrlokalu = config.AppSettings.Settings["jpk_nrlokalu"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_nrlokalu", jpk_nrlokalu);
                change = true;
            }
            try
            {
                jpk_miasto = config.AppSettings.Settings["jpk_miasto"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_miasto", jpk_miasto);
                change = true;
            }
            try
            {
                jpk_kod_pocz = config.AppSettings.Settings["jpk_kod_pocz"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_kod_pocz", jpk_kod_pocz);
                change = true;
            }
            try
            {
                jpk_poczta = config.AppSettings.Settings["jpk_poczta"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_poczta", jpk_poczta);
                change = true;
            }
            try
            {
                jpk_email = config.AppSettings.Settings["jpk_email"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_email", jpk_email);
                change = true;
            }
            try
            {
                jpk_telefon = config.AppSettings.Settings["jpk_telefon"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_telefon", jpk_telefon);
                change = true;
            }
            try
            {
                jpk_folder_out = config.AppSettings.Settings["jpk_folder_out"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_folder_out", jpk_folder_out);
                change = true;
            }
            try
            {
                jpk_pkd = config.AppSettings.Settings["jpk_pkd"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_pkd", jpk_pkd);
                change = true;
            }
            try
            {
                jpk_xls = config.AppSettings.Settings["jpk_xls"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_xls", jpk_xls);
                change = true;
            }
            try
            {
                jpk_podmiot = config.AppSettings.Settings["jpk_podmiot"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_podmiot", jpk_podmiot);
                change = true;
            }
            try
            {
                jpk_imie = config.AppSettings.Settings["jpk_imie"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_imie", jpk_imie);
                change = true;
            }
            try
            {
                jpk_nazwisko = config.AppSettings.Settings["jpk_nazwisko"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_nazwisko", jpk_nazwisko);
                change = true;
            }
            try
            {
                jpk_data_ur = config.AppSettings.Settings["jpk_data_ur"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_data_ur", jpk_data_ur);
                change = true;
            }
            if (change)
            {
                config.Save();
            }
            if (conf_pth.Length > 0)
            {
                string[] lines = System.IO.File.ReadAllLines(System.IO.Path.Combine(conf_pth, "JPK.config"));
                jpk_regon = get_key_value(lines, "jpk_regon");
                jpk_urzad = get_key_value(lines, "jpk_urzad");
                jpk_wojewodztwo = get_key_value(lines, "jpk_wojewodztwo");
                jpk_powiat = get_key_value(lines, "jpk_powiat");
                jpk_gmina = get_key_value(lines, "jpk_gmina");
                jpk_ulica = get_key_value(lines, "jpk_ulica");
                jpk_nrdomu = get_key_value(lines, "jpk_nrdomu");
                jpk_nrlokalu = get_key_value(lines, "jpk_nrlokalu");
                jpk_miasto = get_key_value(lines, "jpk_miasto");
                jpk_kod_pocz = get_key_value(lines, "jpk_kod_pocz");
                jpk_poczta = get_key_value(lines, "jpk_poczta");
                jpk_folder_out = get_key_value(lines, "jpk_folder_out");
                jpk_ksh_dir = get_key_value(lines, "jpk_ksh_dir");
                jpk_xls = get_key_value(lines, "jpk_xls");
                jpk_adr1 = get_key_value(lines, "jpk_adr1");
                jpk_adr2 = get_key_value(lines, "jpk_adr2");
                jpk_adr3 = get_key_value(lines, "jpk_adr3");
                jpk_nip = get_key_value(lines, "jpk_nip");
                jpk_email = get_key_value(lines, "jpk_email");
                jpk_pkd = get_key_value(lines, "jpk_pkd");
                jpk_krs = get_key_value(lines, "jpk_krs");
                jpk_kodkraju = get_key_value(lines, "jpk_kodkraju");
                jpk_telefon = get_key_value(lines, "jpk_telefon");
                jpk_podmiot = get_key_value(lines, "jpk_podmiot");
                jpk_imie = get_key_value(lines, "jpk_imie");
                jpk_nazwisko = get_key_value(lines, "jpk_nazwisko");
                jpk_data_ur = get_key_value(lines, "jpk_data_ur");
            }
            all_jpk.jpk_regon = jpk_regon;
            all_jpk.jpk_urzad = jpk_urzad;
            all_jpk.jpk_wojewodztwo = jpk_wojewodztwo;
            all_jpk.jpk_powiat = jpk_powiat;
            all_jpk.jpk_gmina = jpk_gmina;
            all_jpk.jpk_ulica = jpk_ulica;
            all_jpk.jpk_nrdomu = jpk_nrdomu;
            all_jpk.jpk_nrlokalu = jpk_nrlokalu;
            all_jpk.jpk_miasto = jpk_miasto;
            all_jpk.jpk_kod_pocz = jpk_kod_pocz;
            all_jpk.jpk_poczta = jpk_poczta;
            all_jpk.jpk_folder_out = jpk_folder_out;
            all_jpk.jpk_ksh_dir = jpk_ksh_dir;
            all_jpk.jpk_xls = jpk_xls;
            all_jpk.jpk_adr1 = jpk_adr1;
            all_jpk.jpk_adr2 = jpk_adr2;
            all_jpk.jpk_adr3 = jpk_adr3;
            all_jpk.jpk_nip = jpk_nip;
            all_jpk.jpk_email = jpk_email;
            all_jpk.jpk_pkd = jpk_pkd;
            all_jpk.jpk_krs = jpk_krs;
            all_jpk.jpk_kodkraju = jpk_kodkraju;
            all_jpk.jpk_telefon = jpk_telefon;
            all_jpk.jpk_podmiot = jpk_podmiot;
            all_jpk.jpk_imie = jpk_imie;
            all_jpk.jpk_nazwisko = jpk_nazwisko;
            all_jpk.jpk_data_ur = jpk_data_ur;
            lab_adr.Text = jpk_adr1 + " " + jpk_adr2 + " " + jpk_adr3 + ", NIP: " + jpk_nip;
            if (jpk_podmiot == "F")
            {
                lab_adr.Text = jpk_imie + " " + jpk_nazwisko + ", Dat.ur." + jpk_data_ur + ", NIP: " + jpk_nip;
            }
        }
        string get_key_value(string[] lines, string key)
        {
            string val = "";
            string what = "add key=\"" + key + "\"";
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                if (line.Contains(what))
                {
                    int pz1 = line.IndexOf("value=\"");
                    // an empty value may be saved as <add key="..." /> with no value at all
                    if (pz1 < 0) break;
                    int pz2 = line.IndexOf("\" />");
                    val = line.Substring(pz1 + 7, pz2 - pz1 - 7);
                    break;
                }
            }
            return val;
        }

		void bt_opc_Click(object sender, EventArgs e)
		{
            JPK_opcje fr = new JPK_opcje(config);
            fr.ShowDialog();
            if (fr.Tag.ToString() == "C")
            {
                this.Close();
            }
            get_cfg();

		}
	
		void bt_www_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.Form frm_web = new System.Windows.Forms.Form();
			frm_web.Width = 1024;
			frm_web.Height = 600;
			frm_web.AutoScroll = true;
			frm_web.HorizontalScroll.Enabled = true;
			frm_web.KeyPreview = true;
			frm_web.KeyPress += new KeyPressEventHandler(frm_web_KeyPress);
			System.Windows.Forms.WebBrowser wb1 = new System.Windows.Forms.WebBrowser();
			string s;
			s = "http://www.vendor.example/index.php";
			
			frm_web.Text = "Strona producenta";
			wb1.Navigate(s);
			wb1.Dock = System.Windows.Forms.DockStyle.Fill;
			wb1.Width = 1024;
			wb1.Height = 600;
			wb1.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
			wb1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.wb1_PreviewKeyDown);
			frm_web.Controls.Add(wb1);
			frm_web.Show();
			wb1.Focus();
		}
		
		void wb1_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
		{
			System.Windows.Forms.Form frm = System.Windows.Forms.Form.ActiveForm;
			if (e.KeyCode == Keys.Escape)
			{
				frm.Dispose();
			}
		}
		
		void frm_web_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			System.Windows.Forms.Form frm = System.Windows.Forms.Form.ActiveForm;
			if (e.KeyChar == 27)
			{
				frm.Dispose();
			}
		}
		
		 void bt_end_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		
		void JPK_main_Activated(object sender, EventArgs e)
		{
			if (czy_close)
			{
				Close();	
			}
			if (first)
			{
				first = false;
				if (this.tryb == "KSH_DEC_M" || this.tryb == "KSH_DEC_K" || this.tryb == "KSH_DEC")
				{
					jpk_v7 frm = new jpk_v7(prog_name, prog_wer, (this.tryb == "KSH_DEC_K" ? "K" : "M"), file_pth, all_jpk, (to22 ? "22" : "21"));
					frm.ShowDialog();
				}
			}
			
		}
		
		void JPK_main_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == 27)
			{
				Close();
			}
		}
		
		void bt_v3_Click(object sender, EventArgs e)
		{
			jpk_v3 frm = new jpk_v3(prog_name, prog_wer);
			frm.ShowDialog();
		}
		
		void bt_v7_Click(object sender, EventArgs e)
		{
            jpk_v7 frm = new jpk_v7(prog_name, prog_wer, "M", "", all_jpk, "22");
			frm.ShowDialog();
		}
        void bt_v7k_Click(object sender, EventArgs e)
        {
            jpk_v7 frm = new jpk_v7(prog_name, prog_wer, "K", "", all_jpk, "22");
            frm.ShowDialog();
        }
		
		void bt_sf_Click(object sender, EventArgs e)
		{
            bool nowe = true;
            jpk_sf frm = new jpk_sf(prog_name, prog_wer, nowe);
			frm.ShowDialog();
		}

        void bt_sf23_Click(object sender, EventArgs e)
        {
            bool nowe = false;
            jpk_sf frm = new jpk_sf(prog_name, prog_wer, nowe);
            frm.ShowDialog();
        }

        void bt_v7o_Click(object sender, EventArgs e)
        {
            jpk_v7 frm = new jpk_v7(prog_name, prog_wer, "M", "", all_jpk, "21");
            frm.ShowDialog();
        }
        void bt_v7ko_Click(object sender, EventArgs e)
        {
            jpk_v7 frm = new jpk_v7(prog_name, prog_wer, "K", "", all_jpk, "21");
            frm.ShowDialog();
        }
    }
}
