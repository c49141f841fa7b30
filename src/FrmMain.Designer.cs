namespace MilkLivePDAClient
{
    partial class FrmMain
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
            this.btnStaj = new System.Windows.Forms.Button();
            this.btnVzorek1 = new System.Windows.Forms.Button();
            this.btnVzorek2 = new System.Windows.Forms.Button();
            this.btnVzorek3 = new System.Windows.Forms.Button();
            this.btnUzavrit = new System.Windows.Forms.Button();
            this.btnSync = new System.Windows.Forms.Button();
            this.btnNastaveni = new System.Windows.Forms.Button();
            this.btnKonec = new System.Windows.Forms.Button();
            this.lbCaption = new System.Windows.Forms.Label();
            this.lbStaj = new System.Windows.Forms.Label();
            this.cbNadoj = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.LinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // btnStaj
            // 
            this.btnStaj.BackColor = System.Drawing.Color.LightSteelBlue;
            this.btnStaj.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnStaj.Location = new System.Drawing.Point(3, 48);
            this.btnStaj.Name = "btnStaj";
            this.btnStaj.Size = new System.Drawing.Size(232, 28);
            this.btnStaj.TabIndex = 1;
            this.btnStaj.Text = "Výběr stáje";
            this.btnStaj.Click += new System.EventHandler(this.btnStaj_Click);
            // 
            // btnVzorek1
            // 
            this.btnVzorek1.BackColor = System.Drawing.Color.LightGreen;
            this.btnVzorek1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnVzorek1.Location = new System.Drawing.Point(3, 84);
            this.btnVzorek1.Name = "btnVzorek1";
            this.btnVzorek1.Size = new System.Drawing.Size(232, 26);
            this.btnVzorek1.TabIndex = 2;
            this.btnVzorek1.Tag = "1";
            this.btnVzorek1.Text = "1. vzorek";
            this.btnVzorek1.Click += new System.EventHandler(this.btnVzorek_Click);
            // 
            // btnVzorek2
            // 
            this.btnVzorek2.BackColor = System.Drawing.Color.LightGreen;
            this.btnVzorek2.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnVzorek2.Location = new System.Drawing.Point(3, 114);
            this.btnVzorek2.Name = "btnVzorek2";
            this.btnVzorek2.Size = new System.Drawing.Size(232, 26);
            this.btnVzorek2.TabIndex = 3;
            this.btnVzorek2.Tag = "2";
            this.btnVzorek2.Text = "2. vzorek";
            this.btnVzorek2.Click += new System.EventHandler(this.btnVzorek_Click);
            // 
            // btnVzorek3
            // 
            this.btnVzorek3.BackColor = System.Drawing.Color.LightGreen;
            this.btnVzorek3.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnVzorek3.Location = new System.Drawing.Point(3, 144);
            this.btnVzorek3.Name = "btnVzorek3";
            this.btnVzorek3.Size = new System.Drawing.Size(232, 26);
            this.btnVzorek3.TabIndex = 4;
            this.btnVzorek3.Tag = "3";
            this.btnVzorek3.Text = "3. vzorek";
            this.btnVzorek3.Click += new System.EventHandler(this.btnVzorek_Click);
            // 
            // btnUzavrit
            // 
            this.btnUzavrit.BackColor = System.Drawing.Color.Yellow;
            this.btnUzavrit.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnUzavrit.Location = new System.Drawing.Point(3, 200);
            this.btnUzavrit.Name = "btnUzavrit";
            this.btnUzavrit.Size = new System.Drawing.Size(232, 26);
            this.btnUzavrit.TabIndex = 5;
            this.btnUzavrit.Text = "Uzavřít stáj";
            this.btnUzavrit.Click += new System.EventHandler(this.btnUzavrit_Click);
            // 
            // btnSync
            // 
            this.btnSync.BackColor = System.Drawing.Color.LightSteelBlue;
            this.btnSync.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnSync.Location = new System.Drawing.Point(3, 230);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(232, 26);
            this.btnSync.TabIndex = 6;
            this.btnSync.Text = "Synchronizace";
            this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // btnNastaveni
            // 
            this.btnNastaveni.BackColor = System.Drawing.Color.LightGray;
            this.btnNastaveni.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnNastaveni.Location = new System.Drawing.Point(138, 264);
            this.btnNastaveni.Name = "btnNastaveni";
            this.btnNastaveni.Size = new System.Drawing.Size(99, 32);
            this.btnNastaveni.TabIndex = 7;
            this.btnNastaveni.Text = "Nastavení";
            this.btnNastaveni.Click += new System.EventHandler(this.btnNastaveni_Click);
            // 
            // btnKonec
            // 
            this.btnKonec.BackColor = System.Drawing.Color.LightCoral;
            this.btnKonec.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnKonec.Location = new System.Drawing.Point(3, 264);
            this.btnKonec.Name = "btnKonec";
            this.btnKonec.Size = new System.Drawing.Size(68, 32);
            this.btnKonec.TabIndex = 8;
            this.btnKonec.Text = "Konec";
            this.btnKonec.Click += new System.EventHandler(this.btnKonec_Click);
            // 
            // lbCaption
            // 
            this.lbCaption.BackColor = System.Drawing.Color.Black;
            this.lbCaption.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lbCaption.ForeColor = System.Drawing.Color.White;
            this.lbCaption.Location = new System.Drawing.Point(0, 0);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(210, 20);
            this.lbCaption.Text = "MilkLive";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbStaj
            // 
            this.lbStaj.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lbStaj.Location = new System.Drawing.Point(4, 26);
            this.lbStaj.Name = "lbStaj";
            this.lbStaj.Size = new System.Drawing.Size(232, 20);
            this.lbStaj.Text = "Není vybrána stáj";
            this.lbStaj.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbNadoj
            // 
            this.cbNadoj.Location = new System.Drawing.Point(4, 172);
            this.cbNadoj.Name = "cbNadoj";
            this.cbNadoj.Size = new System.Drawing.Size(232, 20);
            this.cbNadoj.TabIndex = 9;
            this.cbNadoj.Text = "automatický nádoj";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Black;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(0, 303);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(240, 17);
            this.label4.TabIndex = 45;
            this.label4.Text = "MilkLivePDAClient - RalleZa s.r.o. (c) 2016";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(0, 80);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 1);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.panel2.Location = new System.Drawing.Point(0, 196);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 1);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.btnStaj);
            this.Controls.Add(this.btnVzorek1);
            this.Controls.Add(this.btnVzorek2);
            this.Controls.Add(this.btnVzorek3);
            this.Controls.Add(this.btnUzavrit);
            this.Controls.Add(this.btnSync);
            this.Controls.Add(this.btnNastaveni);
            this.Controls.Add(this.btnKonec);
            this.Controls.Add(this.cbNadoj);
            this.Controls.Add(this.lbStaj);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.Text = "MilkLive";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnStaj;
        private System.Windows.Forms.Button btnVzorek1;
        private System.Windows.Forms.Button btnVzorek2;
        private System.Windows.Forms.Button btnVzorek3;
        private System.Windows.Forms.Button btnUzavrit;
        private System.Windows.Forms.Button btnSync;
        private System.Windows.Forms.Button btnNastaveni;
        private System.Windows.Forms.Button btnKonec;
        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.Label lbStaj;
        private System.Windows.Forms.CheckBox cbNadoj;
        private System.Windows.Forms.LinkLabel label4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
    }
}
