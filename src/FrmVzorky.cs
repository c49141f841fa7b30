/*
 * Collects numbers into three on-screen queues and records a sample for each one the user
 * confirms, for the single odber column (1–3) given to the constructor. The constructor reads
 * lookup lists from pc.oiDoklady once, and every later check runs against these in-memory copies.
 * TextChanged resolves typed text to a full number, Enter adds it to the active queue, and Tab
 * moves between queues. Clicking a queued label opens FrmZadani. On OK the Vzorky row is updated
 * or inserted, a line is appended to the .out file and the number joins jizNactene. refreshPanel
 * redraws after every change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Media;
using System.Data.Common;

namespace MilkLivePDAClient
{
    public class FrmVzorky : Form
    {
        /// <summary>
        /// Selects which Vzorek/Nadoj column pair is written. It must be 1, 2 or 3, because
        /// jizNactene only has those keys and is indexed by it.
        /// </summary>
        int odber = 1;
        Configuration conf;
        phCommSync pc;
        bool nadoj = false;
        /// <summary>
        /// Index 0–2 of the queue in vzorky that Enter adds to; Tab cycles it.
        /// </summary>
        int currRada = 0;
        /// <summary>
        /// Count of queued entries not yet recorded for odber, recomputed by every refreshPanel.
        /// btnStorno asks for confirmation only when it is above zero.
        /// </summary>
        int nezadane = 0;

        /// <summary>
        /// Poradi → Cislo from Kufry, only handed on to FrmZadani.
        /// </summary>
        Dictionary<int, string> knownKufry = new Dictionary<int, string>();
        /// <summary>
        /// Vzorkovnice values of rows with Odeslano null, plus each one inserted by this form,
        /// handed to FrmZadani.
        /// </summary>
        List<string> usedVzork = new List<string>();

        /// <summary>
        /// The three queues, keyed 0, 1 and 2 by column. A number sits in at most one of them
        /// because Enter rejects any that exist() finds.
        /// </summary>
        Dictionary<int, List<vzorekInfo>> vzorky = new Dictionary<int, List<vzorekInfo>>();

        /// <summary>
        /// For each odber 1–3, the CeleCislo values whose Vzorek column is already set. Saved
        /// entries are added here, so they show as done without rereading the database.
        /// </summary>
        Dictionary<int, List<string>> jizNactene = new Dictionary<int, List<string>>();
        /// <summary>
        /// CeleCislo values with ChybiUsZnamka set; used to pre-check cbJedno.
        /// </summary>
        List<string> chybejiciznamky = new List<string>();

        /// <summary>
        /// Obojek → CeleCislo for the selected staj; looked up only with three-character input.
        /// </summary>
        Dictionary<string, string> zkratky = new Dictionary<string, string>();
        Font queueFont = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold);

        private System.ComponentModel.IContainer components;
        private Button btnStorno;
        private LinkLabel label4;
        private Label lbCaption;
        private Label lbCisloKusu;
        private TextBox tbZadavani;
        private Panel panel2;
        private Panel panel1;
        private Panel pnlQueue;
        private CheckBox cbObojky;
        private CheckBox cbSkryt;
        private CheckBox cbJedno;

        public FrmVzorky(Configuration conf, phCommSync pc, int odber, bool nadoj)
        {
            InitializeComponent();
            conf.StopAnimation(this, true);
            this.conf = conf;
            this.pc = pc;
            this.odber = odber;
            this.nadoj = nadoj;

            this.lbCaption.Text = "Příjem " + odber + ". vzorků";

            // Dictionary.Add throws if two rows share an Obojek, which aborts construction.
            string[,] zkraty = pc.oiDoklady.execSQL("SELECT Obojek, CeleCislo FROM Obojky Where RefChov='" + sqlText(conf.selectedStaj) + "'");
            for (int i = 0; i < zkraty.GetLength(0); i++)
                this.zkratky.Add(zkraty[i, 0], zkraty[i, 1]);

            vzorky.Add(0, new List<vzorekInfo>());
            vzorky.Add(1, new List<vzorekInfo>());
            vzorky.Add(2, new List<vzorekInfo>());

            for (int odb = 1; odb < 4; odb++)
            {
                jizNactene[odb] = new List<string>();

                // odb is inserted into the column name, so this reads Vzorek1, Vzorek2 and Vzorek3
                // in turn.
                string[,] nactene = pc.oiDoklady.execSQL("SELECT CeleCislo FROM Vzorky Where Vzorek" + odb + " is not null AND RefChov='" + sqlText(conf.selectedStaj) + "'");

                for (int i = 0; i < nactene.GetLength(0); i++)
                    this.jizNactene[odb].Add(nactene[i, 0]);
            }

            string[,] chybejici = pc.oiDoklady.execSQL("SELECT CeleCislo From Vzorky WHERE ChybiUsZnamka<>0 AND RefChov='" + sqlText(conf.selectedStaj) + "'");
            for (int i = 0; i < chybejici.GetLength(0); i++)
                this.chybejiciznamky.Add(chybejici[i, 0]);

            string[,] kufry = pc.oiDoklady.execSQL("SELECT Poradi, Cislo From Kufry");
            // int.Parse throws on a non-numeric Poradi, and Add throws on a repeated one.
            for (int i = 0; i < kufry.GetLength(0); i++)
                this.knownKufry.Add(int.Parse(kufry[i, 0]), kufry[i, 1]);

            string[,] vzorkovnice = pc.oiDoklady.execSQL("SELECT Vzorkovnice From Vzorky WHERE Odeslano is null");
            for (int i = 0; i < vzorkovnice.GetLength(0); i++)
                this.usedVzork.Add(vzorkovnice[i, 0]);

            // These run after the lookups are loaded because changing Checked raises
            // CheckStateChanged. That handler saves conf and calls refreshPanel, which reads
            // jizNactene and vzorky.
            this.cbSkryt.Checked = conf.skryt;
            this.cbObojky.Checked = conf.obojky;

            this.conf.resizeFonts(this);
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, e.g. O'K → O''K.
        /// null stays null and concatenates as empty text.
        /// </summary>
        private static string sqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void FrmVzorky_Load(object sender, EventArgs e)
        {
            this.Location = this.conf.corner;

            refreshPanel();
        }

        private void btnStorno_Click(object sender, EventArgs e)
        {
            // Only queue entries that are not yet recorded are lost on leaving, so confirmation is
            // asked only when nezadane is nonzero. With none pending, the form closes without
            // setting DialogResult.
            if (nezadane > 0)
            {
                FrmDialog fd = new FrmDialog(this.conf, "Opustit dojírnu?", "Opuštěním dojde k vymazání načtených a nezadaných kusů (" + nezadane + "). Zadané nádoje a vzorkovnice jsou již uloženy.", 1);
                if (fd.ShowDialog() != DialogResult.Yes)
                {
                    fd.Dispose();
                    return;
                }
                else
                {
                    fd.Dispose();
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }
            }
            else
            {
                this.Close();
                return;
            }
        }

        private void btnKeyb_Click_1(object sender, EventArgs e)
        {
            if (System.Environment.OSVersion.ToString().Contains("NT"))
                return;

            conf.switchKeyb();
        }

        private void label4_Click(object sender, EventArgs e)
        {
            FrmDialog fd = new FrmDialog(this.conf, this.conf.version, conf.pdaServerIP+":"+conf.pdaServerPort);
            fd.ShowDialog();
            fd.Dispose();
        }

        /// <summary>
        /// The label colour is the state KeyPress reads, and LightGreen means a full number was
        /// resolved. A 3-character code found in zkratky shows its CeleCislo, "123456" shows
        /// "123456" plus conf.suffix, and 9 characters show as typed. Anything else, including an
        /// unknown 3-character code, leaves the label empty and coral.
        /// </summary>
        private void tbZadavani_TextChanged(object sender, EventArgs e)
        {
            if (this.tbZadavani.Text.Length == 0)
            {
                this.lbCisloKusu.Text = "";
                this.lbCisloKusu.BackColor = Color.WhiteSmoke;
                this.cbJedno.Checked = false;
            }
            else
                if (this.tbZadavani.Text.Length == 3 && this.zkratky.ContainsKey(this.tbZadavani.Text))
            {
                this.lbCisloKusu.Text = this.zkratky[this.tbZadavani.Text];
                this.lbCisloKusu.BackColor = Color.LightGreen;
                // cbJedno is pre-set from chybejiciznamky, so a flag already stored for this
                // number carries into the queued entry.
                this.cbJedno.Checked = chybejiciznamky.Contains(this.zkratky[this.tbZadavani.Text]);
            }
            else
                    if (this.tbZadavani.Text.Length == 6)
            {
                this.lbCisloKusu.Text = this.tbZadavani.Text + this.conf.suffix;
                this.lbCisloKusu.BackColor = Color.LightGreen;
                this.cbJedno.Checked = chybejiciznamky.Contains(this.tbZadavani.Text + this.conf.suffix);
            }
            else
                if (this.tbZadavani.Text.Length == 9)
            {
                this.lbCisloKusu.Text = this.tbZadavani.Text;
                this.lbCisloKusu.BackColor = Color.LightGreen;
                this.cbJedno.Checked = chybejiciznamky.Contains(this.tbZadavani.Text);
            }
            else
            {
                this.lbCisloKusu.Text = "";
                this.lbCisloKusu.BackColor = Color.LightCoral;
                this.cbJedno.Checked = false;
            }
        }

        private void tbZadavani_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter only acts when TextChanged left the label green. Handled stops the text box
            // from taking the character.
            if (e.KeyChar == '\r')
            {
                e.Handled = true;

                if (this.lbCisloKusu.BackColor == Color.LightGreen)
                {
                    // exist() checks all three queues, so a number can't be queued twice, even in
                    // different columns.
                    if (this.exist(this.lbCisloKusu.Text))
                    {
                        SystemSounds.Exclamation.Play();
                        this.lbCisloKusu.Text = "DUPLICITA!";
                        this.lbCisloKusu.BackColor = Color.LightCoral;
                        this.tbZadavani.SelectAll();
                        this.tbZadavani.Focus();
                        return;
                    }
                    else if (this.jizNactene[this.odber].Contains(this.lbCisloKusu.Text))
                    {
                        SystemSounds.Exclamation.Play();
                        this.lbCisloKusu.Text = "NAČTENO!";
                        this.lbCisloKusu.BackColor = Color.Orange;
                        this.tbZadavani.SelectAll();
                        this.tbZadavani.Focus();
                        return;
                    }
                    else
                    {
                        // The raw typed text is passed along so vzorekInfo can keep a
                        // three-character code as obojek; 6- and 9-character entries get -1.
                        this.vzorky[this.currRada].Add(new vzorekInfo(this.lbCisloKusu.Text, this.tbZadavani.Text, this.cbJedno.Checked));
                        // Clearing the text also raises TextChanged, which resets the label colour
                        // to WhiteSmoke.
                        this.tbZadavani.Text = "";
                        this.lbCisloKusu.Text = "";
                        this.cbJedno.Checked = false;
                        SystemSounds.Beep.Play();

                        this.refreshPanel();
                        return;
                    }
                }
                else
                {
                    this.tbZadavani.SelectAll();
                    this.tbZadavani.Focus();
                    SystemSounds.Exclamation.Play();
                }
            }
        }

        /// <summary>
        /// Linear search of every queue by celeCislo; returns true on the first match.
        /// </summary>
        private bool exist(string p)
        {
            foreach (KeyValuePair<int, List<vzorekInfo>> item in this.vzorky)
                foreach (vzorekInfo i in item.Value)
                    if (i.celeCislo == p)
                        return true;

            return false;
        }

        /// <summary>
        /// Rebuilds every queue label, disposing the old ones. Column is key*74 and row x*17 before
        /// scaling by conf.ratio; hidden entries don't advance x, so they leave no gap.
        /// </summary>
        private void refreshPanel()
        {
            // The old labels are disposed once the current event is over, as a clicked label
            // calls this from its own Click.
            foreach (Control c in this.pnlQueue.Controls)
                this.BeginInvoke(new MethodInvoker(c.Dispose));
            // Clear detaches the labels, and the disposal queued above runs later on the UI
            // thread.
            this.pnlQueue.Controls.Clear();
            // Reset here and counted again in the loop, so after each redraw it matches the queue
            // contents.
            this.nezadane = 0;

            foreach (KeyValuePair<int, List<vzorekInfo>> item in this.vzorky)
            {
                int x = 0;
                foreach (vzorekInfo i in item.Value)
                {
                    LinkLabel ll = new LinkLabel();
                    ll.Tag = i;

                    // With obojky on, a label shows the code padded to three digits, e.g. obojek 7
                    // → "007". Entries with obojek -1 fall back to the full number.
                    if (this.conf.obojky)
                        ll.Text = i.obojek != -1 ? i.obojek.ToString().PadLeft(3, '0') : i.celeCislo;
                    else
                        ll.Text = i.celeCislo;

                    // Recorded entries are shown green and disabled, so a click can't open
                    // FrmZadani for them again.
                    if (this.jizNactene[this.odber].Contains(i.celeCislo))
                    {
                        if (this.conf.skryt)
                            continue;

                        ll.BackColor = Color.LightGreen;
                        ll.Enabled = false;
                    }
                    else
                    {
                        this.nezadane++;
                        ll.BackColor = this.pnlQueue.BackColor;
                    }

                    // Example: the third entry (x = 2) of column 1 gets (74, 34, 73, 16), then is
                    // scaled by conf.ratio.
                    ll.Bounds = new Rectangle(item.Key * 74, x * 17, 73, 16);
                    ll.TextAlign = ContentAlignment.TopCenter;
                    ll.Font = queueFont;
                    ll.Click += new EventHandler(llTmp_Click);
                    ll.Scale(conf.ratio);
                    this.pnlQueue.Controls.Add(ll);
                    x++;
                }

                // The blue block marks the slot the next Enter fills, directly under the active
                // column's last shown entry.
                if (this.currRada == item.Key)
                {
                    Panel p = new Panel();
                    p.Bounds = new Rectangle(item.Key * 74, x * 17, 73, 16);
                    p.BackColor = Color.LightSteelBlue;
                    p.Scale(conf.ratio);
                    this.pnlQueue.Controls.Add(p);

                    // Focus returns to the text box after each redraw, so typing continues after
                    // clicks on labels or checkboxes.
                    this.tbZadavani.Focus();
                }
            }
        }

        /// <summary>
        /// The sender's Tag is the vzorekInfo set by refreshPanel. FrmZadani returning OK records
        /// the entry and Abort drops it from its queue; any other result changes nothing.
        /// </summary>
        private void llTmp_Click(object sender, EventArgs e)
        {
            vzorekInfo vi = (vzorekInfo)((LinkLabel)sender).Tag;

            FrmZadani fz = new FrmZadani(conf, pc, vi, this.odber, this.nadoj, usedVzork, knownKufry);
            DialogResult dr = fz.ShowDialog();

            if (dr == DialogResult.OK)
            {
                // Updates the unsent row for this number and staj. The decimal comma in nadoj
                // becomes a dot for SQL, e.g. 12,5 → 12.5. On this path Vzorkovnice and Pozice
                // from the dialog are not written.
                int updated = pc.oiDoklady.updSQL("UPDATE Vzorky SET Vzorek" + this.odber + "=GETDATE(), Nadoj" + this.odber + "=" + fz.nadoj.ToString().Replace(',', '.') + ", ChybiUsZnamka=" + (vi.chybiZnamka ? "1" : "0") + " WHERE CeleCislo='" + sqlText(vi.celeCislo) + "' AND RefChov='" + sqlText(this.conf.selectedStaj) + "' AND Odeslano is null");

                // No unsent row matched, so a new one is inserted and its vzorkovnice joins
                // usedVzork, the list later dialogs receive.
                if (updated < 1)
                {
                    pc.oiDoklady.updSQL("INSERT INTO Vzorky (RefChov, CeleCislo, Obojek, Vzorkovnice, Pozice, Vzorek" + this.odber + ", Nadoj" + this.odber + ",ChybiUsZnamka) VALUES ('" + sqlText(this.conf.selectedStaj) + "','" + sqlText(vi.celeCislo) + "','" + vi.obojek + "','" + sqlText(fz.vzorkovnice) + "',"+fz.pozice+",GETDATE()," + (fz.nadoj.ToString().Replace(',', '.')) + "," + (vi.chybiZnamka ? "1" : "0") + ")");
                    this.usedVzork.Add(fz.vzorkovnice);

                    // LastPozice is updated first, and a row is inserted only when the update
                    // touched none.
                    int updLP = pc.oiDoklady.updSQL("UPDATE LastPozice set Pozice=" + fz.pozice);
                    if (updLP == 0)
                        pc.oiDoklady.updSQL("INSERT INTO LastPozice (Pozice) VALUES (" + fz.pozice + ")");
                }

                // An export failure is shown; the database row is already written, but the .out
                // file misses the record.
                try
                {
                    // TrimEnd followed by one backslash gives a single separator whether or not
                    // dataPath ends in one, e.g. data\\ → data\.
                    if (!Directory.Exists(conf.dataPath.TrimEnd('\\') + "\\"))
                        Directory.CreateDirectory(conf.dataPath.TrimEnd('\\') + "\\");

                    StreamWriter sw;
                    // A new file starts with the header row and an existing one is appended to, so
                    // the header appears once.
                    if (!File.Exists(conf.dataPath.TrimEnd('\\') + "\\" + this.conf.selectedStaj + ".out"))
                    {
                        sw = File.CreateText(conf.dataPath.TrimEnd('\\') + "\\" + this.conf.selectedStaj + ".out");
                        sw.WriteLine("STAJ\tUSCIS\tOBOJ\tSKUP\tCVZ\tDATUMVZ\tCASVZ\tPORADIN\tNADOJ\tSB\tMOC\tTBL\tPOZN\tTECHNIK\tUID");
                    }
                    else
                    {
                        sw = File.AppendText(conf.dataPath.TrimEnd('\\') + "\\" + this.conf.selectedStaj + ".out");
                    }

                    // Country code plus the number left-padded to 12 digits, e.g. 123456789 →
                    // country + 000123456789.
                    string uscis = conf.country + vi.celeCislo.PadLeft(12, '0');

                    // Fields follow the header order. SKUP and UID stay empty, the chybiZnamka
                    // flag fills SB, and MOC, TBL and POZN are 0. Date and time come from the
                    // device clock at save time.
                    sw.WriteLine(
                    this.conf.selectedStaj + "\t" +
                    uscis + "\t" +
                    ((vi.obojek != -1) ? vi.obojek.ToString() : "") + "\t" +
                    "\t" +
                    fz.vzorkovnice + "\t" +
                    DateTime.Now.ToString("dd.MM.yyyy") + "\t" +
                    DateTime.Now.ToString("HH:mm:ss") + "\t" +
                    this.odber + "\t" +
                    fz.nadoj.ToString().Replace(',', '.') + "\t" +
                    (vi.chybiZnamka ? "1" : "0") + "\t" +
                    "0" + "\t" +
                    "0" + "\t" +
                    "0" + "\t" +
                    this.conf.cisloTechnika + "\t" +
                    "\t");

                    sw.Close();
                }
                catch
                {
                    FrmDialog fd = new FrmDialog(this.conf, "Chyba ukládání exportu", "Záznam je uložen, ale nepodařilo se jej zapsat do souboru " + this.conf.selectedStaj + ".out.", 2);
                    fd.ShowDialog();
                    fd.Dispose();
                }

                // The number is marked as recorded even when the export failed, so its label turns
                // green or disappears on the redraw.
                this.jizNactene[this.odber].Add(vi.celeCislo);
                this.refreshPanel();
            }
            else if (dr == DialogResult.Abort)
            {
                LinkLabel ll = (LinkLabel)sender;

                // break leaves the inner loop right after Remove, so the changed list isn't
                // enumerated further. exist() keeps numbers unique across queues, so at most one
                // entry matches.
                foreach (KeyValuePair<int, List<vzorekInfo>> item in this.vzorky)
                    foreach (vzorekInfo i in item.Value)
                        if (i.celeCislo == ((vzorekInfo)ll.Tag).celeCislo)
                        {
                            item.Value.Remove(i);
                            break;
                        }
                this.refreshPanel();
            }
            // Disposed for every dialog result, including Cancel.
            fz.Dispose();
        }

        private void tbZadavani_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape toggles cbJedno from the keyboard, and the next Enter stores it in the queued
            // entry.
            if (e.KeyCode == Keys.Escape)
            {
                this.cbJedno.Checked = !this.cbJedno.Checked;
                e.Handled=true;
            }
        }

        private void FrmVzorky_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab cycles the active queue 0→1→2→0. KeyPreview lets the form see it even though
            // the text box accepts tabs.
            if (e.KeyCode == Keys.Tab)
            {
                this.currRada++;
                this.currRada = this.currRada % 3;
                // The typed text is cleared so a half-entered number isn't added to the new
                // column.
                this.tbZadavani.Text = "";
                this.lbCisloKusu.Text = "";
                e.Handled = true;
                this.refreshPanel();
            }
        }

        private void cbObojky_CheckStateChanged(object sender, EventArgs e)
        {
            // Persisted at once, and the queue is redrawn with the new label text.
            this.conf.obojky = this.cbObojky.Checked;
            this.conf.saveConf();
            this.refreshPanel();
        }

        private void cbSkryt_CheckStateChanged(object sender, EventArgs e)
        {
            // Persisted at once; the redraw hides or shows recorded entries.
            this.conf.skryt = this.cbSkryt.Checked;
            this.conf.saveConf();
            this.refreshPanel();
        }

        private void cbJedno_CheckStateChanged(object sender, EventArgs e)
        {
            // Keeps focus in the text box after the checkbox is clicked.
            this.tbZadavani.Focus();
        }


#region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

            this.btnStorno = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.LinkLabel();
            this.lbCaption = new System.Windows.Forms.Label();
            this.lbCisloKusu = new System.Windows.Forms.Label();
            this.tbZadavani = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlQueue = new System.Windows.Forms.Panel();
            this.cbObojky = new System.Windows.Forms.CheckBox();
            this.cbSkryt = new System.Windows.Forms.CheckBox();
            this.cbJedno = new System.Windows.Forms.CheckBox();

            this.SuspendLayout();
            // 
            // btnStorno
            // 
            this.btnStorno.BackColor = System.Drawing.Color.LightCoral;
            this.btnStorno.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnStorno.Location = new System.Drawing.Point(3, 264);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(68, 32);
            this.btnStorno.TabIndex = 11;
            this.btnStorno.Text = "< Zpět";
            this.btnStorno.Click += new System.EventHandler(this.btnStorno_Click);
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
            // lbCaption
            // 
            this.lbCaption.BackColor = System.Drawing.Color.Black;
            this.lbCaption.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lbCaption.ForeColor = System.Drawing.Color.White;
            this.lbCaption.Location = new System.Drawing.Point(0, 0);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(210, 20);
            this.lbCaption.Text = "Příjem vzorků";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbCisloKusu
            // 
            this.lbCisloKusu.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lbCisloKusu.Location = new System.Drawing.Point(136, 27);
            this.lbCisloKusu.Name = "lbCisloKusu";
            this.lbCisloKusu.Size = new System.Drawing.Size(100, 20);
            this.lbCisloKusu.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tbZadavani
            // 
            this.tbZadavani.AcceptsTab = true;
            this.tbZadavani.BackColor = System.Drawing.Color.White;
            this.tbZadavani.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.tbZadavani.Location = new System.Drawing.Point(6, 23);
            this.tbZadavani.MaxLength = 9;
            this.tbZadavani.Name = "tbZadavani";
            this.tbZadavani.Size = new System.Drawing.Size(100, 26);
            this.tbZadavani.TabIndex = 125;
            this.tbZadavani.TextChanged += new System.EventHandler(this.tbZadavani_TextChanged);
            this.tbZadavani.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbZadavani_KeyDown);
            this.tbZadavani.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbZadavani_KeyPress);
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
            // pnlQueue
            // 
            this.pnlQueue.AutoScroll = true;
            this.pnlQueue.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlQueue.Location = new System.Drawing.Point(0, 56);
            this.pnlQueue.Name = "pnlQueue";
            this.pnlQueue.Size = new System.Drawing.Size(240, 201);
            // 
            // cbObojky
            // 
            this.cbObojky.Location = new System.Drawing.Point(77, 271);
            this.cbObojky.Name = "cbObojky";
            this.cbObojky.Size = new System.Drawing.Size(68, 20);
            this.cbObojky.TabIndex = 130;
            this.cbObojky.Text = "obojky";
            this.cbObojky.CheckStateChanged += new System.EventHandler(this.cbObojky_CheckStateChanged);
            // 
            // cbSkryt
            // 
            this.cbSkryt.Location = new System.Drawing.Point(150, 271);
            this.cbSkryt.Name = "cbSkryt";
            this.cbSkryt.Size = new System.Drawing.Size(86, 20);
            this.cbSkryt.TabIndex = 130;
            this.cbSkryt.Text = "jen nové";
            this.cbSkryt.CheckStateChanged += new System.EventHandler(this.cbSkryt_CheckStateChanged);
            // 
            // cbJedno
            // 
            this.cbJedno.Location = new System.Drawing.Point(110, 27);
            this.cbJedno.Name = "cbJedno";
            this.cbJedno.Size = new System.Drawing.Size(20, 20);
            this.cbJedno.TabIndex = 137;
            this.cbJedno.CheckStateChanged += new System.EventHandler(this.cbJedno_CheckStateChanged);
            // 
            // FrmVzorky
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.cbJedno);
            this.Controls.Add(this.cbSkryt);
            this.Controls.Add(this.cbObojky);
            this.Controls.Add(this.pnlQueue);
            this.Controls.Add(this.lbCisloKusu);
            this.Controls.Add(this.tbZadavani);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbCaption);
            this.Controls.Add(this.btnStorno);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmVzorky";
            this.Text = "Konfigurace";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmVzorky_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmVzorky_KeyDown);
            this.ResumeLayout(false);

        }

#endregion
    }

    /// <summary>
    /// One queued entry: the full number, a three-digit code or -1, and the chybiZnamka flag.
    /// </summary>
    public class vzorekInfo
    {
        public string celeCislo;
        public int obojek;
        public bool chybiZnamka;

        public vzorekInfo(string celeCislo, string obojek, bool chybiZnamka)
        {
            this.chybiZnamka = chybiZnamka;

            this.celeCislo = celeCislo;
            // Only text of exactly three characters becomes obojek, e.g. "042" → 42. null or any
            // other length gives -1, and non-numeric three-character text makes Int32.Parse throw.
            if (obojek == null || obojek.Length != 3)
                this.obojek = -1;
            else
                this.obojek = Int32.Parse(obojek);
        }
    }
}
