/*
 * A settings screen that copies values from the shared Configuration object into text boxes when
 * it loads and writes them back on save. On save, the IP and port are checked before saveConf
 * persists them and the form closes. The service tab deletes operational records through an
 * ODBCinterface kept on the passed-in pc object. The constructor stores conf and pc, and
 * FrmSettings_Load reads conf afterwards, so both must be supplied before the form is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net;


namespace MilkLivePDAClient
{
    public class FrmSettings : Form
    {

        /// <summary>
        /// Configuration shared with the caller: this form reads it on Load and writes it on Save.
        /// </summary>
        private Configuration conf;

        /// <summary>
        /// Its oiDoklady connection is reused by the delete action and created there when it is
        /// still null.
        /// </summary>
        private phCommSync pc;

        private System.ComponentModel.IContainer components = null;
        private Button btnSave;
        private Button btnStorno;
        private Button btnKeyb;
        private Label label1;
        private TextBox tbIP;
        private Label label2;
        private TextBox tbPort;
        private LinkLabel label4;
        private Label label9;
        private Panel panel1;
        private Button btnStaticFile;
        private TextBox tbStaticFile;
        private Label label21;
        private Button btnDokladyFile;
        private TextBox tbDokladyFile;
        private Label label7;
        private Button btnRemStavy;
        private Label label3;
        private TextBox tbCisTech;
        private TextBox tbDataPath;
        private Label label5;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private Label label6;

        #region Windows Form common

        /// <summary>
        /// resizeFonts runs after InitializeComponent because it needs the controls to exist.
        /// </summary>
        public FrmSettings(Configuration conf, phCommSync pc)
        {
            InitializeComponent();
            conf.StopAnimation(this, true);
            this.conf = conf;
            this.pc = pc;
            conf.resizeFonts(this);
        }

        /// <summary>
        /// Fills the fields each time the form loads; the port is an int in conf and is shown as
        /// text.
        /// </summary>
        private void FrmSettings_Load(object sender, EventArgs e)
        {
             this.tbStaticFile.Text = conf.staticFile;
             this.tbDokladyFile.Text = conf.dokladyFile;
             this.tbCisTech.Text = conf.cisloTechnika;
             this.tbIP.Text = conf.pdaServerIP;
             this.tbPort.Text = conf.pdaServerPort.ToString();
             this.Location = conf.corner;
             this.tbDataPath.Text = conf.dataPath;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts the IP, port and file paths on the Komunikace tab and the delete button on the
        /// Servis tab, and anchors the Save, Back and KB buttons below the tabs.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSave = new Button();
            this.btnStorno = new Button();
            this.label1 = new Label();
            this.tbIP = new TextBox();
            this.label2 = new Label();
            this.tbPort = new TextBox();
            this.btnKeyb = new Button();
            this.label4 = new LinkLabel();
            this.label9 = new Label();
            this.btnDokladyFile = new Button();
            this.tbDokladyFile = new TextBox();
            this.label7 = new Label();
            this.btnStaticFile = new Button();
            this.tbStaticFile = new TextBox();
            this.label21 = new Label();
            this.panel1 = new Panel();
            this.btnRemStavy = new Button();
            this.label3 = new Label();
            this.tbCisTech = new TextBox();
            this.tbDataPath = new TextBox();
            this.label5 = new Label();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.tabPage3 = new TabPage();
            this.label6 = new Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.LightGreen;
            this.btnSave.Font = new Font("Tahoma", 11F, FontStyle.Bold);
            this.btnSave.Location = new Point(97, 264);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(99, 32);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "Uložit";
            this.btnSave.Click += new EventHandler(this.btnSave_Click_1);
            // 
            // btnStorno
            // 
            this.btnStorno.BackColor = Color.LightCoral;
            this.btnStorno.Font = new Font("Tahoma", 11F, FontStyle.Bold);
            this.btnStorno.Location = new Point(3, 264);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new Size(68, 32);
            this.btnStorno.TabIndex = 11;
            this.btnStorno.Text = "< Zpět";
            this.btnStorno.Click += new EventHandler(this.btnStorno_Click);
            // 
            // label1
            // 
            this.label1.Location = new Point(4, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(30, 20);
            this.label1.Text = "IP:";
            // 
            // tbIP
            // 
            this.tbIP.Location = new Point(27, 6);
            this.tbIP.Name = "tbIP";
            this.tbIP.Size = new Size(109, 23);
            this.tbIP.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new Point(142, 9);
            this.label2.Name = "label2";
            this.label2.Size = new Size(40, 20);
            this.label2.Text = "Port:";
            // 
            // tbPort
            // 
            this.tbPort.Location = new Point(179, 6);
            this.tbPort.Name = "tbPort";
            this.tbPort.Size = new Size(52, 23);
            this.tbPort.TabIndex = 3;
            // 
            // btnKeyb
            // 
            this.btnKeyb.BackColor = Color.Black;
            this.btnKeyb.Font = new Font("Tahoma", 11F, FontStyle.Bold);
            this.btnKeyb.ForeColor = Color.FromArgb(224, 224, 224);
            this.btnKeyb.Location = new Point(202, 264);
            this.btnKeyb.Name = "btnKeyb";
            this.btnKeyb.Size = new Size(35, 32);
            this.btnKeyb.TabIndex = 38;
            this.btnKeyb.Text = "KB";
            this.btnKeyb.Click += new EventHandler(this.btnKeyb_Click_1);
            // 
            // label4
            // 
            this.label4.BackColor = Color.Black;
            this.label4.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(0, 303);
            this.label4.Name = "label4";
            this.label4.Size = new Size(240, 17);
            this.label4.TabIndex = 45;
            this.label4.Text = "MilkLivePDAClient - RalleZa s.r.o. (c) 2016";
            this.label4.TextAlign = ContentAlignment.TopRight;
            this.label4.Click += new EventHandler(this.label4_Click);
            // 
            // label9
            // 
            this.label9.BackColor = Color.Black;
            this.label9.Font = new Font("Tahoma", 11F, FontStyle.Bold);
            this.label9.ForeColor = Color.White;
            this.label9.Location = new Point(0, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(210, 20);
            this.label9.Text = "Konfigurace systému";
            this.label9.TextAlign = ContentAlignment.TopCenter;
            // 
            // btnDokladyFile
            // 
            this.btnDokladyFile.BackColor = Color.LightGray;
            this.btnDokladyFile.Location = new Point(204, 109);
            this.btnDokladyFile.Name = "btnDokladyFile";
            this.btnDokladyFile.Size = new Size(20, 23);
            this.btnDokladyFile.TabIndex = 7;
            this.btnDokladyFile.Text = "...";
            this.btnDokladyFile.Click += new EventHandler(this.btnDokladyFile_Click);
            // 
            // tbDokladyFile
            // 
            this.tbDokladyFile.Location = new Point(24, 109);
            this.tbDokladyFile.Name = "tbDokladyFile";
            this.tbDokladyFile.Size = new Size(177, 23);
            this.tbDokladyFile.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.Location = new Point(0, 89);
            this.label7.Name = "label7";
            this.label7.Size = new Size(198, 20);
            this.label7.Text = "Cesta k databázi se stavy:";
            // 
            // btnStaticFile
            // 
            this.btnStaticFile.BackColor = Color.LightGray;
            this.btnStaticFile.Location = new Point(204, 62);
            this.btnStaticFile.Name = "btnStaticFile";
            this.btnStaticFile.Size = new Size(20, 23);
            this.btnStaticFile.TabIndex = 3;
            this.btnStaticFile.Text = "...";
            this.btnStaticFile.Click += new EventHandler(this.btnStaticFile_Click);
            // 
            // tbStaticFile
            // 
            this.tbStaticFile.Location = new Point(24, 62);
            this.tbStaticFile.Name = "tbStaticFile";
            this.tbStaticFile.Size = new Size(177, 23);
            this.tbStaticFile.TabIndex = 2;
            // 
            // label21
            // 
            this.label21.Location = new Point(0, 42);
            this.label21.Name = "label21";
            this.label21.Size = new Size(198, 20);
            this.label21.Text = "Cesta k databázi s číselníky:";
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Black;
            this.panel1.Location = new Point(0, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(234, 1);
            // 
            // btnRemStavy
            // 
            this.btnRemStavy.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.btnRemStavy.Location = new Point(108, 63);
            this.btnRemStavy.Name = "btnRemStavy";
            this.btnRemStavy.Size = new Size(121, 25);
            this.btnRemStavy.TabIndex = 51;
            this.btnRemStavy.Text = "Odstranit stavy";
            this.btnRemStavy.Click += new EventHandler(this.btnRemStavy_Click);
            // 
            // label3
            // 
            this.label3.Location = new Point(7, 9);
            this.label3.Name = "label3";
            this.label3.Size = new Size(98, 20);
            this.label3.Text = "Číslo technika:";
            // 
            // tbCisTech
            // 
            this.tbCisTech.Location = new Point(111, 6);
            this.tbCisTech.Name = "tbCisTech";
            this.tbCisTech.Size = new Size(93, 23);
            this.tbCisTech.TabIndex = 3;
            // 
            // tbDataPath
            // 
            this.tbDataPath.Location = new Point(24, 156);
            this.tbDataPath.Name = "tbDataPath";
            this.tbDataPath.Size = new Size(177, 23);
            this.tbDataPath.TabIndex = 60;
            // 
            // label5
            // 
            this.label5.Location = new Point(0, 136);
            this.label5.Name = "label5";
            this.label5.Size = new Size(198, 20);
            this.label5.Text = "Cesta pro záložní soubory:";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new Point(0, 23);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(240, 229);
            this.tabControl1.TabIndex = 63;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = Color.WhiteSmoke;
            this.tabPage1.Controls.Add(this.tbCisTech);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Location = new Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new Size(232, 225);
            this.tabPage1.Text = "Nastavení";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = Color.WhiteSmoke;
            this.tabPage2.Controls.Add(this.tbIP);
            this.tabPage2.Controls.Add(this.tbDokladyFile);
            this.tabPage2.Controls.Add(this.panel1);
            this.tabPage2.Controls.Add(this.tbDataPath);
            this.tabPage2.Controls.Add(this.label21);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.tbStaticFile);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.btnDokladyFile);
            this.tabPage2.Controls.Add(this.btnStaticFile);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.tbPort);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Location = new Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new Size(232, 200);
            this.tabPage2.Text = "Komunikace";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = Color.LightCoral;
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Controls.Add(this.btnRemStavy);
            this.tabPage3.Location = new Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new Size(232, 225);
            this.tabPage3.Text = "Servis";
            // 
            // label6
            // 
            this.label6.Location = new Point(3, 6);
            this.label6.Name = "label6";
            this.label6.Size = new Size(226, 55);
            this.label6.Text = "Odstranění všechy zadaných dat \r\n(vzorků, obojků, čísel kufrů, ...). Číselník stájí zůstane zachován.";
            // 
            // FrmSettings
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btnKeyb);
            this.Controls.Add(this.btnStorno);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSettings";
            this.Text = "Konfigurace";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.FrmSettings_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Buttons

        private void btnSave_Click_1(object sender, EventArgs e)
        {
            // These four paths are copied into conf before validation, so they stay changed in
            // memory even if the IP or port check below returns early without saveConf.
            conf.dataPath = this.tbDataPath.Text;
            conf.cisloTechnika = this.tbCisTech.Text;
            conf.dokladyFile = this.tbDokladyFile.Text;
            conf.staticFile = this.tbStaticFile.Text;

            try
            {
                // An empty IP skips parsing and is stored as an empty string; any other text must
                // parse as an IP address, or the method shows a message and returns.
                if (this.tbIP.Text != "")
                    IPAddress.Parse(this.tbIP.Text);
                conf.pdaServerIP = this.tbIP.Text;
            }
            catch
            {
                MessageBox.Show("Chybný formát IP adresy hlavního serveru");
                return;
            }
            try
            {
                // Text such as "abc" throws in Parse, and "70000" fails the 1–65535 range check;
                // both land in the catch and abort the save.
                int port = Int32.Parse(this.tbPort.Text);
                if ( port < 1 || port > 65535)
                    throw new Exception();
                conf.pdaServerPort = port;
            }
            catch
            {
                MessageBox.Show("Chybný port hlavního serveru");
                return;
            }
            
            conf.saveConf();
            this.Close();
        }

       
        private void btnStorno_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnKeyb_Click_1(object sender, EventArgs e)
        {
            // The keyboard toggle is skipped whenever the OS version string contains "NT".
            if (System.Environment.OSVersion.ToString().Contains("NT"))
                return;
            conf.switchKeyb();
        }

        private void label4_Click(object sender, EventArgs e)
        {
            FrmDialog fd = new FrmDialog(conf, conf.version, conf.pdaServerIP + ":" + conf.pdaServerPort);
            fd.ShowDialog();
            fd.Dispose();
        }

        private void btnStaticFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            // Prefills the dialog with the current path; the text box changes only when the user
            // confirms with OK.
            fd.FileName = this.tbStaticFile.Text;
            fd.Filter = "Compact SQL database (*.sdf) |*.sdf";
            if (fd.ShowDialog() == DialogResult.OK)
                this.tbStaticFile.Text = fd.FileName;
            fd.Dispose();
        }

        private void btnDokladyFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.FileName = this.tbDokladyFile.Text;
            fd.Filter = "Compact SQL database (*.sdf) |*.sdf";
            if (fd.ShowDialog() == DialogResult.OK)
                this.tbDokladyFile.Text = fd.FileName;
            fd.Dispose();
        }

        private void btnRemStavy_Click(object sender, EventArgs e)
        {
            // Checks the saved conf.dokladyFile, not the text box, so an unsaved new path is
            // ignored here.
            if (!System.IO.File.Exists(conf.dokladyFile))
            {
                MessageBox.Show("Databáze s provozními daty neexistuje, není co mazat!", "Informace", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }
            if (MessageBox.Show("Opravdu chcete odstranit provozní data?", "Odstranění záznamů", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                try
                {
                    if (pc.oiDoklady == null)
                    {
                        // The created interface is stored on pc so later callers reuse it instead
                        // of opening another.
                        pc.oiDoklady = new ODBCinterface(conf.dokladyFile, false);
                    }
                    // The four DELETE statements run one by one; if any of them throws, the
                    // remaining ones are skipped and the error message is shown.
                    pc.oiDoklady.updSQL("DELETE FROM Kufry");
                    pc.oiDoklady.updSQL("DELETE FROM Obojky");
                    pc.oiDoklady.updSQL("DELETE FROM LastPozice");
                    pc.oiDoklady.updSQL("DELETE FROM Vzorky");
                    MessageBox.Show("Záznamy v pořádku vymazány.", "V pořádku", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Chyba při mazání záznamů (" + ex.Message + ")!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }

        private void btnDataPath_Click(object sender, EventArgs e)
        {

        }

        #endregion
    }
}
