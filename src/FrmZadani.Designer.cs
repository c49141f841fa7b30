namespace MilkLivePDAClient
{
    partial class FrmZadani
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
            this.lbCaption = new System.Windows.Forms.Label();
            this.btnNe = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAno = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tbVzorkovnice = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.llPozice = new System.Windows.Forms.LinkLabel();
            this.lbNadoj = new System.Windows.Forms.Label();
            this.tbNadoj = new System.Windows.Forms.TextBox();
            this.lbNadojL = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbCislo = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbVzorkovnice = new System.Windows.Forms.Label();
            this.btnDel = new System.Windows.Forms.Button();
            this.lbKufr = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbCaption
            // 
            this.lbCaption.BackColor = System.Drawing.Color.Black;
            this.lbCaption.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lbCaption.ForeColor = System.Drawing.Color.White;
            this.lbCaption.Location = new System.Drawing.Point(0, 0);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(220, 20);
            this.lbCaption.Text = "Nadpis";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnNe
            // 
            this.btnNe.BackColor = System.Drawing.Color.LightCoral;
            this.btnNe.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnNe.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnNe.ForeColor = System.Drawing.Color.Black;
            this.btnNe.Location = new System.Drawing.Point(4, 144);
            this.btnNe.Name = "btnNe";
            this.btnNe.Size = new System.Drawing.Size(72, 27);
            this.btnNe.TabIndex = 3;
            this.btnNe.Text = "Storno";
            this.btnNe.Click += new System.EventHandler(this.btnNe_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(4, 141);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(216, 1);
            // 
            // btnAno
            // 
            this.btnAno.BackColor = System.Drawing.Color.LightGreen;
            this.btnAno.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnAno.ForeColor = System.Drawing.Color.Black;
            this.btnAno.Location = new System.Drawing.Point(145, 144);
            this.btnAno.Name = "btnAno";
            this.btnAno.Size = new System.Drawing.Size(72, 27);
            this.btnAno.TabIndex = 2;
            this.btnAno.Text = "Uložit";
            this.btnAno.Click += new System.EventHandler(this.btnAno_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 20);
            this.label1.Text = "Vzorkovnice:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbVzorkovnice
            // 
            this.tbVzorkovnice.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.tbVzorkovnice.Location = new System.Drawing.Point(94, 51);
            this.tbVzorkovnice.Name = "tbVzorkovnice";
            this.tbVzorkovnice.Size = new System.Drawing.Size(123, 26);
            this.tbVzorkovnice.TabIndex = 1;
            this.tbVzorkovnice.TextChanged += new System.EventHandler(this.tbVzorkovnice_TextChanged);
            this.tbVzorkovnice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbVzorkovnice_KeyPress);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(31, 85);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 20);
            this.label2.Text = "Pozice:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // llPozice
            // 
            this.llPozice.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.llPozice.Location = new System.Drawing.Point(92, 83);
            this.llPozice.Name = "llPozice";
            this.llPozice.Size = new System.Drawing.Size(55, 20);
            this.llPozice.TabIndex = 9;
            this.llPozice.Text = "9999";
            this.llPozice.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.llPozice.Click += new System.EventHandler(this.llPozice_Click);
            // 
            // lbNadoj
            // 
            this.lbNadoj.Location = new System.Drawing.Point(31, 112);
            this.lbNadoj.Name = "lbNadoj";
            this.lbNadoj.Size = new System.Drawing.Size(57, 20);
            this.lbNadoj.Text = "Nádoj:";
            this.lbNadoj.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbNadoj
            // 
            this.tbNadoj.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.tbNadoj.Location = new System.Drawing.Point(94, 108);
            this.tbNadoj.Name = "tbNadoj";
            this.tbNadoj.Size = new System.Drawing.Size(72, 26);
            this.tbNadoj.TabIndex = 12;
            this.tbNadoj.TextChanged += new System.EventHandler(this.tbNadoj_TextChanged);
            this.tbNadoj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNadoj_KeyPress);
            // 
            // lbNadojL
            // 
            this.lbNadojL.Location = new System.Drawing.Point(172, 112);
            this.lbNadojL.Name = "lbNadojL";
            this.lbNadojL.Size = new System.Drawing.Size(34, 20);
            this.lbNadojL.Text = "l";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(4, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 20);
            this.label5.Text = "ČK:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbCislo
            // 
            this.lbCislo.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lbCislo.Location = new System.Drawing.Point(48, 24);
            this.lbCislo.Name = "lbCislo";
            this.lbCislo.Size = new System.Drawing.Size(169, 20);
            this.lbCislo.Text = "987654987 (999)";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.panel2.Location = new System.Drawing.Point(4, 46);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(216, 1);
            // 
            // lbVzorkovnice
            // 
            this.lbVzorkovnice.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lbVzorkovnice.Location = new System.Drawing.Point(94, 53);
            this.lbVzorkovnice.Name = "lbVzorkovnice";
            this.lbVzorkovnice.Size = new System.Drawing.Size(123, 20);
            this.lbVzorkovnice.Text = "987654";
            // 
            // btnDel
            // 
            this.btnDel.BackColor = System.Drawing.Color.Black;
            this.btnDel.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.btnDel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnDel.ForeColor = System.Drawing.Color.White;
            this.btnDel.Location = new System.Drawing.Point(94, 144);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(34, 27);
            this.btnDel.TabIndex = 21;
            this.btnDel.Text = "X";
            // 
            // lbKufr
            // 
            this.lbKufr.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lbKufr.Location = new System.Drawing.Point(152, 83);
            this.lbKufr.Name = "lbKufr";
            this.lbKufr.Size = new System.Drawing.Size(65, 20);
            this.lbKufr.Text = "888889";
            this.lbKufr.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // FrmZadani
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Yellow;
            this.ClientSize = new System.Drawing.Size(220, 160);
            this.ControlBox = false;
            this.Controls.Add(this.lbKufr);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.lbVzorkovnice);
            this.Controls.Add(this.lbCislo);
            this.Controls.Add(this.tbNadoj);
            this.Controls.Add(this.lbNadojL);
            this.Controls.Add(this.lbNadoj);
            this.Controls.Add(this.llPozice);
            this.Controls.Add(this.tbVzorkovnice);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnNe);
            this.Controls.Add(this.btnAno);
            this.Controls.Add(this.lbCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(10, 97);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmZadani";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmZadani_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.Button btnNe;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAno;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbVzorkovnice;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel llPozice;
        private System.Windows.Forms.Label lbNadoj;
        private System.Windows.Forms.TextBox tbNadoj;
        private System.Windows.Forms.Label lbNadojL;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbCislo;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbVzorkovnice;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Label lbKufr;
    }
}
