using System;
using System.Windows.Forms;
using System.Drawing;

namespace MilkLivePDAClient
{
    public partial class FrmPass : Form
    {
        Configuration conf;
        internal string cislo;

        public FrmPass(Configuration conf)
        {
            InitializeComponent();
            conf.StopAnimation(this, false);
            this.conf = conf;

            tbCislo.Focus();
        }

        private void FrmPass_Load(object sender, EventArgs e)
        {
            Location = new Point((int)(10 * conf.ratio.Width) + conf.corner.X, (int)(100 * conf.ratio.Height) + conf.corner.Y);
        }

        private void tbCislo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The dialog closes with OK only when Enter is pressed with exactly the configured
            // password. Storno returns Cancel through the designer setting.
            if (tbCislo.Text == conf.heslo && e.KeyChar == '\r')
                this.DialogResult = DialogResult.OK;
        }

    }
}
