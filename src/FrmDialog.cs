using System;
using System.Windows.Forms;
using System.Drawing;

namespace MilkLivePDAClient
{
    public partial class FrmDialog : Form
    {
        Configuration conf;

        /// <summary>
        /// Type 1 is a question: "Ano" gives Yes and "Ne" gives No. Any other type is an error or
        /// a notice with one button that closes it.
        /// </summary>
        public FrmDialog(Configuration conf, string caption, string text, int type)
        {
            InitializeComponent();
            conf.StopAnimation(this, false);
            this.conf = conf;

            lbCaption.Text = caption;
            lbText.Text = text;
            if (type != 1)
            {
                btnNe.Visible = false;
                btnAno.Text = "OK";
                btnAno.DialogResult = DialogResult.OK;
            }
        }

        public FrmDialog(Configuration conf, string caption, string text)
            : this(conf, caption, text, 2)
        {
        }

        private void FrmDialog_Load(object sender, EventArgs e)
        {
            Location = new Point((int)(10 * conf.ratio.Width) + conf.corner.X, (int)(100 * conf.ratio.Height) + conf.corner.Y);
        }
    }
}
