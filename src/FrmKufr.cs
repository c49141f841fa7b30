using System;
using System.Windows.Forms;
using System.Drawing;

namespace MilkLivePDAClient
{
    public partial class FrmKufr : Form
    {
        Configuration conf;
        internal string cislo;

        /// <summary>
        /// blok is the 1-based number of the block of 100 positions that the case is for.
        /// </summary>
        public FrmKufr(Configuration conf, int blok)
        {
            InitializeComponent();
            conf.StopAnimation(this, false);
            this.conf = conf;
            lbCaption.Text = "Kufr pro blok " + blok;

            tbCislo.Focus();
        }

        private void FrmKufr_Load(object sender, EventArgs e)
        {
            Location = new Point((int)(10 * conf.ratio.Width) + conf.corner.X, (int)(100 * conf.ratio.Height) + conf.corner.Y);
        }

        private void tbCislo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter closes the dialog with OK only when a case number was typed. Storno returns
            // Cancel through the designer setting.
            if (tbCislo.Text != "" && e.KeyChar == '\r')
            {
                cislo = tbCislo.Text;
                this.DialogResult = DialogResult.OK;
            }
        }

    }
}
