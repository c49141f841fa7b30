/*
 * Records one sample for one animal in a borderless dialog: its six-character sampler number, its
 * position and, unless the yield is filled in automatically, its milk yield. The constructor looks
 * up a stored, unsent sample in the Vzorky table and reuses its sampler and position; otherwise it
 * takes the next position after LastPozice and waits for a sampler. The case for each block of 100
 * positions comes from knownKufry or is entered through FrmKufr and written to KUFRY. The caller
 * reads vzorkovnice, pozice and nadoj after the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;


namespace MilkLivePDAClient
{
    public partial class FrmZadani : Form
    {
        Configuration conf;
        internal vzorekInfo vi;
        phCommSync pc;
        internal string vzorkovnice;
        /// <summary>
        /// One-based sample position; (pozice - 1) / 100 gives its case index, so positions 1 to
        /// 100 map to 0 and 101 to 200 map to 1.
        /// </summary>
        internal int pozice = 1;
        /// <summary>
        /// Maps a case index to its case number. It is the caller's own dictionary, so cases added
        /// in llPozice_Click are visible to the caller afterwards.
        /// </summary>
        Dictionary<int, string> knownKufry;
        List<string> usedVzork;
        internal double nadoj;
        bool autoNadoj;

        public FrmZadani(Configuration conf, phCommSync pc, vzorekInfo vi, int odber, bool autoNadoj, List<string> usedVzork, Dictionary<int, string> knownKufry)
        {
            InitializeComponent();
            conf.StopAnimation(this, false);
            this.conf = conf;
            this.pc = pc;
            this.vi = vi;
            // A collar number of 7 shows as "(007)" after the full number; zero or less shows no
            // collar.
            if (vi.obojek > 0)
                lbCislo.Text = vi.celeCislo + " (" + vi.obojek.ToString().PadLeft(3, '0') + ")";
            else
                lbCislo.Text = vi.celeCislo;
            this.knownKufry = knownKufry;
            this.usedVzork = usedVzork;
            this.autoNadoj = autoNadoj;
            conf.resizeFonts(this);
            this.Refresh();

            lbCaption.Text = "Odběr " + odber + ". vzorku";

            //jsou vyplne parametry vzorku?
            string[,] ret = pc.oiDoklady.execSQL("SELECT Vzorkovnice, Pozice from Vzorky WHERE RefChov='" + sqlText(conf.selectedStaj) + "' AND CeleCislo='" + sqlText(vi.celeCislo) + "' AND Odeslano is null");
            tbVzorkovnice.Visible = ret.GetLength(0) == 0;
            lbVzorkovnice.Visible = ret.GetLength(0) > 0;
            if (ret.GetLength(0) > 0)
            {
                vzorkovnice = ret[0, 0];
                pozice = int.Parse(ret[0, 1]);
                lbVzorkovnice.Text = vzorkovnice;
            }

            if (vzorkovnice == null)
            {
                // Next position is the last stored one plus one; no row or an empty value starts
                // at 1.
                zjistiNovouPozici();
                btnAno.Enabled = false;
            }

            llPozice.Text = pozice.ToString().PadLeft(3, '0');
            // The link that asks for a case stays enabled only while this position's block has no
            // known case.
            llPozice.Enabled = !knownKufry.ContainsKey((pozice - 1) / 100);
            if (knownKufry.ContainsKey((pozice - 1) / 100))
                lbKufr.Text = knownKufry[(pozice - 1) / 100];
            else
                lbKufr.Text = "ZADAT!";
            lbNadoj.Visible = tbNadoj.Visible = lbNadojL.Visible = !autoNadoj;
            // With empty text this paints the box white and disables the save button.
            if (!autoNadoj) tbNadoj_TextChanged(null, null);

            // Without a sampler, the yield box is locked until tbVzorkovnice_KeyPress accepts one.
            if (vzorkovnice == null)
            {
                tbVzorkovnice.Focus();
                tbNadoj.Enabled = false;
                btnAno.Enabled = false;
            }
            else if (autoNadoj)
            {
                btnAno.Enabled = true;
                btnAno.Focus();
            }
            else
                tbNadoj.Focus();
        }

        static string sqlText(string s)
        {
            // Doubles apostrophes so the value can sit inside a quoted SQL literal; null becomes
            // empty.
            return s == null ? "" : s.Replace("'", "''");
        }

        void zjistiNovouPozici()
        {
            string[,] ret = pc.oiDoklady.execSQL("SELECT Pozice FROM LastPozice");
            if (ret.GetLength(0) == 0 || ret[0, 0] == "") pozice = 1; else pozice=int.Parse(ret[0,0]) + 1;
        }


        private void btnNe_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void FrmZadani_Load(object sender, EventArgs e)
        {
            Location = new Point((int)(10 * conf.ratio.Width) + conf.corner.X, (int)(80 * conf.ratio.Height) + conf.corner.Y);
        }

        private void tbVzorkovnice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r') return;
            e.Handled = true;
            // Only Enter validates; any length other than 6 turns the box coral and keeps focus
            // for retyping.
            if (tbVzorkovnice.Text.Length != 6)
            {
                tbVzorkovnice.BackColor = Color.LightCoral;
                System.Media.SystemSounds.Exclamation.Play();
                tbVzorkovnice.SelectAll();
                return;
            }
            try
            {
                // A sampler already used in usedVzork turns the box orange, unlike the coral of a
                // wrong length.
                if (usedVzork.Contains(tbVzorkovnice.Text))
                {
                    btnAno.Enabled = false;
                    System.Media.SystemSounds.Exclamation.Play();
                    tbVzorkovnice.BackColor = Color.Orange;
                    tbVzorkovnice.SelectAll();
                    tbVzorkovnice.Focus();
                    return;
                }
                vzorkovnice = tbVzorkovnice.Text;
                tbVzorkovnice.Visible = false;
                lbVzorkovnice.Text = vzorkovnice.PadLeft(6, '0');
                lbVzorkovnice.Visible = true;
                if (!autoNadoj)
                {
                    tbNadoj.Enabled = true;
                    tbNadoj.Focus();
                }
                else
                {
                    // With automatic yield nothing more is asked, so the dialog closes at once
                    // with a yield of 0.
                    nadoj = 0;
                    saveData();
                }
            }
            catch
            {
                btnAno.Enabled = false;
                System.Media.SystemSounds.Exclamation.Play();
                tbVzorkovnice.BackColor = Color.LightCoral;
                tbVzorkovnice.SelectAll();
                tbVzorkovnice.Focus();
            }
        }

        /// <summary>
        /// Set while this handler rewrites tbNadoj.Text, because that assignment raises TextChanged
        /// again and would otherwise reformat in a loop.
        /// </summary>
        bool auto;
        private void tbNadoj_TextChanged(object sender, EventArgs e)
        {
            if (tbNadoj.Text == "") { tbNadoj.BackColor = Color.White; btnAno.Enabled = false; return; }
            if (auto) return;
            auto = true;
            try
            {
                // Separators are stripped and the last digit becomes the decimal: typing 1, 2, 5
                // gives 1, then 12 and 1.2, then 125 and 12.5.
                int value = int.Parse(tbNadoj.Text.Replace(",", "").Replace(".", ""));
                tbNadoj.Text = (value / 10.0).ToString("0.0");
                tbNadoj.Select(tbNadoj.Text.Length, 0);
                tbNadoj.BackColor = Color.LightGreen;
                btnAno.Enabled = true;
            }
            catch
            {
                tbNadoj.BackColor = Color.LightCoral;
                btnAno.Enabled = false;
            }
            auto = false;
        }
        private void tbNadoj_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Green means the last reformat parsed, so Enter saves only a valid yield.
            if (tbNadoj.BackColor == Color.LightGreen && e.KeyChar == '\r')
                saveData();
        }
        private void btnAno_Click(object sender, EventArgs e)
        {
            saveData();
        }

        void saveData()
        {
            // A hidden yield box leaves nadoj as set before, such as 0 in automatic mode.
            if (tbNadoj.Visible)
                nadoj = double.Parse(tbNadoj.Text.Replace('.', ','));
            this.DialogResult = DialogResult.OK;
        }

        private void llPozice_Click(object sender, EventArgs e)
        {
            Point pp = Location;
            // The dialog is moved off screen while FrmKufr is open and then put back where it was.
            Location = new Point(1000, 1000);
            FrmKufr frm = new FrmKufr(conf, (pozice - 1) / 100 + 1);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The case is stored under its zero-based index, while FrmKufr was given the
                // one-based number.
                pc.oiDoklady.updSQL("INSERT INTO KUFRY VALUES(" + ((pozice - 1) / 100) + ",'" + sqlText(frm.cislo) + "')");
                knownKufry.Add((pozice - 1) / 100, frm.cislo);
                llPozice.Enabled = false;
                lbKufr.Text = knownKufry[(pozice - 1) / 100];
            }
            frm.Dispose();
            Location = pp;
        }

        private void tbVzorkovnice_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
