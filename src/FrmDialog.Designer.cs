namespace MilkLivePDAClient
{
    partial class FrmDialog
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
            this.lbText = new System.Windows.Forms.Label();
            this.btnNe = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAno = new System.Windows.Forms.Button();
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
            // lbText
            // 
            this.lbText.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.lbText.Location = new System.Drawing.Point(4, 24);
            this.lbText.Name = "lbText";
            this.lbText.Size = new System.Drawing.Size(212, 110);
            this.lbText.Text = "Text";
            // 
            // btnNe
            // 
            this.btnNe.BackColor = System.Drawing.Color.LightCoral;
            this.btnNe.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnNe.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnNe.ForeColor = System.Drawing.Color.Black;
            this.btnNe.Location = new System.Drawing.Point(4, 141);
            this.btnNe.Name = "btnNe";
            this.btnNe.Size = new System.Drawing.Size(72, 27);
            this.btnNe.TabIndex = 3;
            this.btnNe.Text = "Ne";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(4, 138);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(216, 1);
            // 
            // btnAno
            // 
            this.btnAno.BackColor = System.Drawing.Color.LightGreen;
            this.btnAno.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnAno.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnAno.ForeColor = System.Drawing.Color.Black;
            this.btnAno.Location = new System.Drawing.Point(145, 141);
            this.btnAno.Name = "btnAno";
            this.btnAno.Size = new System.Drawing.Size(72, 27);
            this.btnAno.TabIndex = 2;
            this.btnAno.Text = "Ano";
            // 
            // FrmDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Yellow;
            this.ClientSize = new System.Drawing.Size(220, 172);
            this.ControlBox = false;
            this.Controls.Add(this.lbText);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnNe);
            this.Controls.Add(this.btnAno);
            this.Controls.Add(this.lbCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(10, 100);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDialog";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmDialog_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.Label lbText;
        private System.Windows.Forms.Button btnNe;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAno;
    }
}
