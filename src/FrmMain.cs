using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace MilkLivePDAClient
{
    public partial class FrmMain : Form
    {
        private Configuration conf;
        private phCommSync pc;

        /// <summary>
        /// Reads the configuration that Configuration.saveConf writes; a new one when there is none
        /// or it cannot be read.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            try
            {
                using (FileStream fs = new FileStream(Configuration.confPath(), FileMode.Open))
                    conf = (Configuration)new XmlSerializer(typeof(Configuration)).Deserialize(fs);
            }
            catch
            {
                conf = new Configuration();
            }
            pc = new phCommSync(conf);
            conf.StopAnimation(this, true);
            conf.AddBattery(this);
            conf.resizeFonts(this);
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            this.Location = conf.corner;
            // tlpc.xxx is left only by a catalogue download that did not end: it is run again.
            if (File.Exists("tlpc.xxx")) sync(true);
        }

        private void selectStaj(FrmStaje frm)
        {
            conf.selectedStaj = frm.selectedStajID;
            lbStaj.Text = conf.selectedStaj + " " + frm.selectedStajNazev;
        }

        /// <summary>
        /// Tells with a dialog when no stable is chosen.
        /// </summary>
        private bool stajVybrana()
        {
            if (conf.selectedStaj != null) return true;
            FrmDialog dlg = new FrmDialog(conf, "Není vybrána stáj", "Nejprve vyberte stáj.", 2);
            dlg.ShowDialog();
            dlg.Dispose();
            return false;
        }

        private void btnStaj_Click(object sender, EventArgs e)
        {
            FrmStaje frm = new FrmStaje(conf, pc, null, null);
            if (frm.ShowDialog() == DialogResult.OK) selectStaj(frm);
            frm.Dispose();
        }

        /// <summary>
        /// The button's Tag is the number of the draw.
        /// </summary>
        private void btnVzorek_Click(object sender, EventArgs e)
        {
            if (!stajVybrana()) return;
            FrmVzorky frm = new FrmVzorky(conf, pc, int.Parse((string)((Button)sender).Tag), cbNadoj.Checked);
            frm.ShowDialog();
            frm.Dispose();
        }

        private void btnUzavrit_Click(object sender, EventArgs e)
        {
            if (!stajVybrana()) return;
            FrmDialog dlg = new FrmDialog(conf, "Uzavřít stáj?", "Stáj " + lbStaj.Text + " bude připravena k odeslání.", 1);
            DialogResult dr = dlg.ShowDialog();
            dlg.Dispose();
            if (dr != DialogResult.Yes) return;

            string[,] uzavrene = pc.oiDoklady.execSQL("SELECT RefChov FROM UzavreneStaje");
            for (int i = 0; i < uzavrene.GetLength(0); i++)
                if (uzavrene[i, 0] == conf.selectedStaj) return;
            pc.oiDoklady.rawInsert("UzavreneStaje", new string[,] { { conf.selectedStaj } }, false);
        }

        private void btnSync_Click(object sender, EventArgs e)
        {
            sync(false);
        }

        /// <summary>
        /// FrmOffline ends with Retry to show a list of stables; a stable chosen there becomes the
        /// chosen one, and FrmOffline opens again. With isUpdate the first one downloads at once.
        /// </summary>
        private void sync(bool isUpdate)
        {
            FrmOffline frm = new FrmOffline(conf, pc, isUpdate);
            while (frm.ShowDialog() == DialogResult.Retry)
            {
                FrmStaje fs = new FrmStaje(conf, pc, frm.filtr, frm.nadpis);
                if (fs.ShowDialog() == DialogResult.OK) selectStaj(fs);
                fs.Dispose();
                frm.Dispose();
                frm = new FrmOffline(conf, pc, false);
            }
            frm.Dispose();
        }

        private void btnNastaveni_Click(object sender, EventArgs e)
        {
            FrmPass pass = new FrmPass(conf);
            DialogResult dr = pass.ShowDialog();
            pass.Dispose();
            if (dr != DialogResult.OK) return;
            FrmSettings frm = new FrmSettings(conf, pc);
            frm.ShowDialog();
            frm.Dispose();
        }

        private void btnKonec_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void label4_Click(object sender, EventArgs e)
        {
            FrmDialog dialog = new FrmDialog(conf, conf.version, conf.pdaServerIP + ":" + conf.pdaServerPort);
            dialog.ShowDialog();
            dialog.Dispose();
        }
    }
}
