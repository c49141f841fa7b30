namespace MilkLivePDAClient
{
    partial class FrmStaje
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
            this.btnStorno = new System.Windows.Forms.Button();
            this.btnKeyb = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.LinkLabel();
            this.lbCapt = new System.Windows.Forms.Label();
            this.tbZadavani = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgTabulka = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.btnSelect = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnStorno
            // 
            this.btnStorno.BackColor = System.Drawing.Color.LightCoral;
            this.btnStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnStorno.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnStorno.Location = new System.Drawing.Point(3, 264);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(68, 32);
            this.btnStorno.TabIndex = 11;
            this.btnStorno.Text = "< Zpět";
            this.btnStorno.Click += new System.EventHandler(this.btnStorno_Click);
            // 
            // btnKeyb
            // 
            this.btnKeyb.BackColor = System.Drawing.Color.Black;
            this.btnKeyb.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnKeyb.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnKeyb.Location = new System.Drawing.Point(202, 264);
            this.btnKeyb.Name = "btnKeyb";
            this.btnKeyb.Size = new System.Drawing.Size(35, 32);
            this.btnKeyb.TabIndex = 38;
            this.btnKeyb.Text = "KB";
            this.btnKeyb.Click += new System.EventHandler(this.btnKeyb_Click_1);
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
            // lbCapt
            // 
            this.lbCapt.BackColor = System.Drawing.Color.Black;
            this.lbCapt.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lbCapt.ForeColor = System.Drawing.Color.White;
            this.lbCapt.Location = new System.Drawing.Point(0, 0);
            this.lbCapt.Name = "lbCapt";
            this.lbCapt.Size = new System.Drawing.Size(210, 20);
            this.lbCapt.Text = "Výběr stáje";
            this.lbCapt.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tbZadavani
            // 
            this.tbZadavani.AcceptsTab = true;
            this.tbZadavani.BackColor = System.Drawing.Color.White;
            this.tbZadavani.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.tbZadavani.Location = new System.Drawing.Point(65, 25);
            this.tbZadavani.MaxLength = 9;
            this.tbZadavani.Name = "tbZadavani";
            this.tbZadavani.Size = new System.Drawing.Size(144, 26);
            this.tbZadavani.TabIndex = 125;
            this.tbZadavani.TextChanged += new System.EventHandler(this.tbZadavani_TextChanged);
            this.tbZadavani.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbZadavani_KeyDown);
            this.tbZadavani.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbZadavani_KeyPress);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(4, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 18);
            this.label3.Text = "Hledat:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.panel2.Location = new System.Drawing.Point(0, 259);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 1);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(0, 53);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 1);
            // 
            // dgTabulka
            // 
            this.dgTabulka.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.dgTabulka.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            this.dgTabulka.Location = new System.Drawing.Point(2, 60);
            this.dgTabulka.Name = "dgTabulka";
            this.dgTabulka.RowHeadersVisible = false;
            this.dgTabulka.Size = new System.Drawing.Size(236, 193);
            this.dgTabulka.TabIndex = 130;
            this.dgTabulka.TableStyles.Add(this.dataGridTableStyle1);
            this.dgTabulka.DoubleClick += new System.EventHandler(this.dgTabulka_DoubleClick);
            this.dgTabulka.CurrentCellChanged += new System.EventHandler(this.dgTabulka_CurrentCellChanged);
            // 
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn1);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn2);
            this.dataGridTableStyle1.MappingName = "Filtr";
            // 
            // dataGridTextBoxColumn1
            // 
            this.dataGridTextBoxColumn1.Format = "";
            this.dataGridTextBoxColumn1.FormatInfo = null;
            this.dataGridTextBoxColumn1.HeaderText = "Číslo";
            this.dataGridTextBoxColumn1.MappingName = "ID";
            this.dataGridTextBoxColumn1.Width = 80;
            // 
            // dataGridTextBoxColumn2
            // 
            this.dataGridTextBoxColumn2.Format = "";
            this.dataGridTextBoxColumn2.FormatInfo = null;
            this.dataGridTextBoxColumn2.HeaderText = "Název";
            this.dataGridTextBoxColumn2.MappingName = "NAZEV";
            this.dataGridTextBoxColumn2.Width = 140;
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.Color.LightGreen;
            this.btnSelect.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnSelect.Location = new System.Drawing.Point(106, 264);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(90, 32);
            this.btnSelect.TabIndex = 136;
            this.btnSelect.Text = "Vybrat";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // FrmStaje
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.dgTabulka);
            this.Controls.Add(this.tbZadavani);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbCapt);
            this.Controls.Add(this.btnKeyb);
            this.Controls.Add(this.btnStorno);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmStaje";
            this.Text = "Konfigurace";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmStaje_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnStorno;
        private System.Windows.Forms.Button btnKeyb;
        private System.Windows.Forms.LinkLabel label4;
        private System.Windows.Forms.Label lbCapt;
        private System.Windows.Forms.TextBox tbZadavani;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGrid dgTabulka;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn2;
        private System.Windows.Forms.Button btnSelect;
    }
}
