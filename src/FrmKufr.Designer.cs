namespace MilkLivePDAClient
{
    partial class FrmKufr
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
            this.tbCislo = new System.Windows.Forms.TextBox();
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
            this.lbCaption.Text = "Kufr pro blok";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnNe
            // 
            this.btnNe.BackColor = System.Drawing.Color.LightCoral;
            this.btnNe.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnNe.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnNe.ForeColor = System.Drawing.Color.Black;
            this.btnNe.Location = new System.Drawing.Point(4, 73);
            this.btnNe.Name = "btnNe";
            this.btnNe.Size = new System.Drawing.Size(72, 27);
            this.btnNe.TabIndex = 3;
            this.btnNe.Text = "Storno";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(4, 70);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(216, 1);
            // 
            // tbCislo
            // 
            this.tbCislo.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.tbCislo.Location = new System.Drawing.Point(19, 33);
            this.tbCislo.Name = "tbCislo";
            this.tbCislo.Size = new System.Drawing.Size(179, 26);
            this.tbCislo.TabIndex = 1;
            this.tbCislo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCislo_KeyPress);
            // 
            // FrmKufr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Yellow;
            this.ClientSize = new System.Drawing.Size(220, 85);
            this.ControlBox = false;
            this.Controls.Add(this.tbCislo);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnNe);
            this.Controls.Add(this.lbCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(10, 97);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmKufr";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmKufr_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.Button btnNe;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox tbCislo;
    }
}
