/*
 * Runs a synchronization screen on the device. It shows how many stables with samples are closed
 * and how many are open, downloads the full stable list, uploads each closed stable's samples one
 * request at a time, and lets the user reset the position counter or switch WiFi and 3G.
 * updateLast rebuilds the uzavrene and otevrene lists and the button states from pc.oiDoklady; it
 * runs in the constructor and after every action that changes data. Clicking a count link returns
 * one of those lists through filtr and nadpis and closes the form with DialogResult.Retry. 3G
 * dialing runs on a background thread that Dialtime_Tick polls through the shared wcdma_Status,
 * Quit, Complete and waitEvent.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

#endregion

namespace MilkLivePDAClient
{
    public class FrmOffline : Form
    {
        /// <summary>
        /// Set by Dialtime_Tick once 120 ticks have passed; the dial thread checks it after each
        /// wait between attempts and returns early when it is true.
        /// </summary>
        private bool Quit = false;
        /// <summary>
        /// The dial thread waits on this for up to 3000 ms between attempts; Dialtime_Tick sets it
        /// to end that wait at once.
        /// </summary>
        private AutoResetEvent waitEvent = new AutoResetEvent(false);
        /// <summary>
        /// Becomes true only after a failed dial attempt, because a successful attempt breaks out
        /// of the loop first; the 120-tick branch of Dialtime_Tick acts only once it is true.
        /// </summary>
        private bool Complete = false;

        private Configuration conf;
        private phCommSync pc;
        private bool isUpdate;
        /// <summary>
        /// Dialtime ticks since StartDialThread reset it to 0. At the 500 ms interval, 120 ticks
        /// are 60 s and 140 ticks are 70 s.
        /// </summary>
        private int n;
        /// <summary>
        /// Counts consecutive failed dial attempts, and as a field it carries over from one dial
        /// thread to the next. At 2 the modem mode is reset and the count starts again at 0.
        /// </summary>
        private int ErrorNetwork = 0;
        /// <summary>
        /// Non-null while a dial is in progress; StartDialThread does nothing while it is set.
        /// </summary>
        private Thread dialThread;

        private bool run;
        private CLR_WCDMA wcdma;
        string currentName = "WCDMA";


        /// <summary>
        /// RefChov values present both in UzavreneStaje and in Vzorky; otevrene holds the Vzorky
        /// stables that are not in this list. updateLast refills both lists.
        /// </summary>
        List<string> uzavrene = new List<string>();
        List<string> otevrene = new List<string>();

        /// <summary>
        /// Assigned the uzavrene or otevrene list itself, not a copy, so a later updateLast that
        /// clears those lists also changes what filtr holds.
        /// </summary>
        internal List<string> filtr = new List<string>();

        internal string nadpis;

        /// <summary>
        /// pc.oiDoklady must be usable here, because updateLast queries it with no error handling.
        /// A failing pc.oiStatic query only leaves the last-sync label at its fallback text.
        /// </summary>
        public FrmOffline(Configuration conf, phCommSync pc, bool isUpdate)
        {
            InitializeComponent();
            conf.StopAnimation(this, true);

            this.pc = pc;
            this.conf = conf;
            this.isUpdate = isUpdate;
            wcdma = new CLR_WCDMA();
            CLR_WCDMA.nameC = currentName;

            updateLast();
            conf.resizeFonts(this);
        }

        [System.Runtime.InteropServices.DllImport("coredll", EntryPoint = "SystemIdleTimerReset")]
        private static extern void SystemIdleTimerReset();

        /// <summary>
        /// Returns at once when the OS version string contains "NT". Otherwise it pumps pending
        /// window messages and resets the idle timer through coredll, so the device does not go
        /// idle during a long loop.
        /// </summary>
        internal void keepAlive()
        {
            if (Environment.OSVersion.ToString().Contains("NT")) return;
            Application.DoEvents();
            SystemIdleTimerReset();
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a '...' SQL literal, and turns null
        /// into an empty string; for example a'b becomes a''b.
        /// </summary>
        private static string sqlEsc(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }

        private void btnCommUpdateAll_Click(object sender, EventArgs e)
        {
            // A one-byte marker file is created before the sync starts, and each of the three
            // outcomes below deletes it again, ignoring any errors.
            FileStream tmp = File.Create("tlpc.xxx");
            tmp.Write(new byte[1], 0, 1);
            tmp.Close();

            // The configuration must load from the server first. When it does not, the user is
            // told there is no connection and nothing else runs.
            if (!conf.loadConf
                (pc, false, pbCommOperation, lbCommPosition, lbCommOperation))
            {
                FrmDialog dlg = new FrmDialog(conf, "Není připojení k serveru", "Nelze provést synchronizaci, protože není k dispozici připojení k serveru", 2);
                dlg.ShowDialog();
                dlg.Dispose();

                clear();

                try { File.Delete("tlpc.xxx");  } catch { }
             
                return;
            }

            pc.checkDll(pbCommOperation, lbCommPosition, lbCommOperation);

            // Both database connections are closed before performFullSync runs; only the static
            // one is reopened afterwards, and any error while reopening it is ignored.
            pc.oiStatic.disconnect();
            pc.oiDoklady.disconnect();

            if (pc.performFullSync(pbCommOperation, lbCommPosition, lbCommOperation))
            {
                lbCommOperation.Text = "Generuji indexy...";
                lbCommOperation.Refresh();
                try { pc.oiStatic.disconnect(); pc.oiStatic.connect(); }
                catch { }

                // Removes the documents already marked as sent, and then the Dpol rows whose refag
                // no longer matches an id in D. This order lets the second delete also catch the
                // rows orphaned by the first.
                pc.oiDoklady.updSQL("DELETE from D where sent=1");
                pc.oiDoklady.updSQL("DELETE from Dpol where refag not in (select id from d)");

                pbCommOperation.Value = 0;
                lbCommPosition.Text = "";

                // If either interface is null, it is rebuilt from its configured file before the
                // counts are refreshed.
                if (pc.oiStatic == null)
                  pc.oiStatic = new ODBCinterface(conf.staticFile, false);

                if (pc.oiDoklady == null)
                  pc.oiDoklady = new ODBCinterface(conf.dokladyFile, true);

             
                updateLast();

                clear();

                try { File.Delete("tlpc.xxx"); }
                catch { }
            }
            else
            {
                FrmDialog dlg = new FrmDialog(conf, "Chyba", "Synchronizace se nezdařila, zkontrolujte prosím funkčnost připojení k serveru a jeho správné nastavení.", 2);
                dlg.ShowDialog();
                dlg.Dispose();

                clear();

                try { File.Delete("tlpc.xxx"); }
                catch { }
            }
        }

        /// <summary>
        /// Refresh repaints each label at once, because the work in this form runs on the UI thread
        /// without pumping messages.
        /// </summary>
        private void clear()
        {
            lbCommOperation.Text = "";
            lbCommOperation.Refresh();
            lbCommPosition.Text = "";
            lbCommPosition.Refresh();
            pbCommOperation.Value = 0;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The last full-sync time comes from skonfig as SQL Server styles 104 and 108 joined by a
        /// space, which gives day.month.year and then hh:mi:ss. An empty result or a failed query
        /// shows the "not synchronized" text instead.
        /// </summary>
        private void updateLast()
        {
            string[,] ds = new string[0, 0];
            try { ds = pc.oiStatic.execSQL("select convert (nvarchar(32),datum,104)+ ' '+convert (nvarchar(32),datum,108) from skonfig"); }
            catch { }
            if (ds.GetLength(0) > 0)
            {
                lbCommLastFull.Text = ds[0, 0];
            }
            else
            {
                lbCommLastFull.Text = "nebylo synchronizováno";
            }


            // Closed-stable rows with no samples left are dropped, so the closed count covers only
            // stables that still have something to send.
            pc.oiDoklady.updSQL("DELETE FROM UzavreneStaje WHERE RefChov not in (select distinct RefChov from Vzorky)");
            ds = pc.oiDoklady.execSQL("SELECT distinct RefChov from UzavreneStaje where RefChov in (select distinct RefChov from Vzorky)");
            uzavrene.Clear();
            for (int i= 0; i< ds.GetLength(0); i++)  uzavrene.Add(ds[i, 0]);

            // Open stables are all stables with samples minus the closed ones. For example, with
            // Vzorky holding A, B and C and only A closed: uzavrene is [A], otevrene is [B, C],
            // the links show 1 and 2, and btnVyprazdni stays disabled.
            List<string> vse = new List<string>();          
            ds = pc.oiDoklady.execSQL("SELECT distinct RefChov from Vzorky ");
            for (int i = 0; i < ds.GetLength(0); i++) vse.Add(ds[i, 0]);

            llOdeslani.Text = uzavrene.Count.ToString();
            llOdeslani.Enabled = uzavrene.Count > 0;
            btnCommSendSlips.Enabled = uzavrene.Count > 0;

            int pocOtev = 0;
            otevrene.Clear();
            foreach (string s in vse)
              if (!uzavrene.Contains(s))
                {
                    pocOtev++;
                    otevrene.Add(s);
                }
            llOtevrene.Text = pocOtev.ToString();
            llOtevrene.Enabled = pocOtev > 0;

            lbObs.Text = pc.oiDoklady.execSQLone("SELECT Pozice from LastPozice", "0");

            // Emptying the cases is allowed only when no stable has any samples left, whether
            // closed or open.
            btnVyprazdni.Enabled = pocOtev == 0 && uzavrene.Count == 0;
        }

        /// <summary>
        /// Each Tag stores what the next click on that button should do: true means the link is
        /// down, so the click switches it on, and false means it switches it off.
        /// </summary>
        private void refreshConn()
        {
            lbCommPosition.Text = "";       
            if (CLR_WIFI.isConnected())
            {
                btnWiFi.BackColor = Color.LightGreen;
                btnWiFi.Tag = false;
            }
            else
            {
                btnWiFi.BackColor = Color.LightCoral;
                btnWiFi.Tag = true;
            }

            if (wcdma.isThereConnect())
            {
                btn3G.BackColor = Color.LightGreen;
                btn3G.Tag = false;
            }
            else
            {
                btn3G.BackColor = Color.LightCoral;
                btn3G.Tag = true;
            }

        }

        /// <summary>
        /// Shows the attempt number, so p = 2 gives "2. pokus"; zero or a negative value clears the
        /// label. Refresh repaints the form at once.
        /// </summary>
        internal void setPokus(int p)
        {
            if (p > 0)
            { lbPokus.Text = p + ". pokus"; }
            else
            { lbPokus.Text = ""; }
            Refresh();
        }

        /// <summary>
        /// Builds an UPLOAD request for one stable, with the technician number, KU set to "0" and
        /// all its sample rows serialized as ITEMS. Returns false when there is no response or the
        /// server state is negative. Only after a positive state are the stable's Obojky, Vzorky
        /// and UzavreneStaje rows deleted, so a failed upload keeps its data for the next try.
        /// </summary>
        private bool sendSlip(string id)
        {

            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("TASK", "UPLOAD");
            dict.Add("STAJ", id);
            dict.Add("TECH", conf.cisloTechnika);
            dict.Add("KU", "0");

            string[,] ret = pc.oiDoklady.execSQL("SELECT Vzorky.CeleCislo, Vzorky.Obojek, Vzorky.Vzorkovnice, Vzorky.Pozice, Vzorky.Vzorek1, Vzorky.Nadoj1, Vzorky.Vzorek2, Vzorky.Nadoj2, Vzorky.Vzorek3, Vzorky.Nadoj3, Vzorky.ChybiUsZnamka from Vzorky where RefChov='" + sqlEsc(id) + "'");

            dict.Add("ITEMS", conf.Arr2Seq2D_CE_safe(ret));

            XmlDocument doc = pc.getResponseOnline(pc.convertToXml("REQUEST", dict),
                                     false, pbCommOperation, lbCommPosition, lbCommOperation);
            if (doc == null) return false;

            if (pc.getState(doc))
            {
                pc.oiDoklady.updSQL("DELETE FROM Obojky WHERE RefChov='" + sqlEsc(id) + "'");
                pc.oiDoklady.updSQL("DELETE FROM Vzorky WHERE RefChov='" + sqlEsc(id) + "'");
                pc.oiDoklady.updSQL("DELETE FROM UzavreneStaje WHERE RefChov='" + sqlEsc(id) + "'");

                try
                {
                    // Trimming and then adding one backslash makes dataPath work with or without a
                    // trailing separator. The file <id>.out is renamed to <id>.<yyyyMMddHHmmss>,
                    // and rename errors are ignored.
                    if (File.Exists(conf.dataPath.TrimEnd('\\') + "\\" + id + ".out"))
                        File.Move(conf.dataPath.TrimEnd('\\') + "\\" + id + ".out",
                                conf.dataPath.TrimEnd('\\') + "\\" + id + "."  + DateTime.Now.ToString("yyyyMMddHHmmss"));
                }
                catch { }

                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// The closed stables are queried again here rather than taken from uzavrene. A failed
        /// stable is counted and the loop goes on, so one bad upload does not stop the others.
        /// </summary>
        private void btnCommSendSlips_Click(object sender, EventArgs e)
        {
            if (!conf.loadConf(pc, false, pbCommOperation, lbCommPosition, lbCommOperation))
            {
                FrmDialog dlg = new FrmDialog(conf, "Není připojení k serveru", "Nelze provést synchronizaci, protože není k dispozici připojení k serveru", 2);
                dlg.ShowDialog();
                dlg.Dispose();
                return;
            }


            lbCommOperation.Text = "Odesílám data ...";
            lbCommOperation.Refresh();

            List<string> vse = new List<string>();

            string[,] ds = pc.oiDoklady.execSQL("SELECT distinct RefChov from UzavreneStaje where RefChov in (select distinct RefChov from Vzorky)");

            for (int i = 0; i < ds.GetLength(0); i++) vse.Add(ds[i, 0]);

            int numOfStables = vse.Count;

            pbCommOperation.Maximum = numOfStables;

            int poctiChyb = 0;

            int pom = 0;
            foreach (string s in vse)
            {
                // The progress value is set before each send, so it shows the stables already
                // done. With 3 stables the label reads 0/3, 1/3 and then 2/3.
                pbCommOperation.Value = pom;
                lbCommPosition.Text = pom + "/" + numOfStables;
                lbCommOperation.Text = "Odesílám stáj č. " + s;
                lbCommOperation.Refresh();
                lbCommPosition.Refresh();

                if (!sendSlip(s)) poctiChyb++;
                pom++;

            }

            lbCommOperation.Text = lbCommPosition.Text = "";
            lbCommOperation.Refresh();
            lbCommPosition.Refresh();
            pbCommOperation.Value = 0;

            if (poctiChyb == 0)
            {
                lbCommOperation.Text = "Data odeslána...";
                lbCommOperation.Refresh();
            }
            else
            {
                FrmDialog dlg = new FrmDialog(conf, "Chyba při odesílání", "Některé stáje se nepodařilo odeslat.", 2);
                dlg.ShowDialog();
                dlg.Dispose();
            }
            // The recount after sending leaves only the stables whose upload failed in the closed
            // count.
            updateLast();

            clear();

        }

        private void FrmOffline_Load(object sender, EventArgs e)
        {
            // The form is shown and painted before the optional full sync, which then runs on the
            // UI thread. isUpdate is cleared afterwards, so the sync runs once.
            Location = conf.corner;
            Visible = true;
            Refresh();
            Application.DoEvents();

            if (isUpdate)
            {
                btnCommUpdateAll_Click(null,null);
                isUpdate = false;
            }
        }

        private void llOdeslani_Click(object sender, EventArgs e)
        {

            // Retry tells the caller to show the stables in filtr under the title in nadpis.
            filtr = uzavrene;

            nadpis = "Uzavřené stáje";
            DialogResult = DialogResult.Retry;
            Close();
        }

        private void llOtevrene_Click(object sender, EventArgs e)
        {
            filtr = otevrene;
            nadpis = "Neuzavřené stáje";
            DialogResult = DialogResult.Retry;
            Close();

        }

        /// <summary>
        /// Proceeds only when the dialog returns Yes. Clearing LastPozice makes case positions
        /// count from 1 again, and updateLast then refreshes the displayed count.
        /// </summary>
        private void btnVyprazdni_Click(object sender, EventArgs e)
        {
            FrmDialog dlg = new FrmDialog(conf, "Vyprázdnit kufry?", "Po vyprázdnění budou pozice v kufrech opět určovány od 1.", 1);
            if (dlg.ShowDialog() != DialogResult.Yes)
            {
                dlg.Dispose();
                return;
            }
            dlg.Dispose();

            pc.oiDoklady.execSQL("DELETE FROM LastPozice");
            updateLast();

        }

        private void btnWiFi_Click(object sender, EventArgs e)
        {
            // The cast needs Tag to already hold a bool, which only refreshConn sets. The 1 s
            // pause gives the radio time to change state before the colors are read.
            if ((bool)btnWiFi.Tag)
            {
                lbCommPosition.Text = "Spouštím WiFi...";
                Refresh();
                CLR_WIFI.PowerOn();
            }
            else
            {
                lbCommPosition.Text = "Odpojuji WiFi...";
                Refresh();
                CLR_WIFI.PowerOff();
            }

            Thread.Sleep(1000);
            refreshConn();

        }

        private void btn3G_Click(object sender, EventArgs e)
        {
            if ((bool)btn3G.Tag)
            {
                lbCommPosition.Text = "Spouštím 3G...";
                Refresh();
                // Start3G returns as soon as the dial thread is started, so the 5 s sleep gives it
                // time to connect before refreshConn checks.
                Start3G();
                Thread.Sleep(5000);
            }
            else
            {
               lbCommPosition.Text = "Odpojuji 3G...";
                Refresh();
                Stop3G();
                Thread.Sleep(1000);
            }

            refreshConn();

        }

        /// <summary>
        /// Marks the status Disconnected directly, without going through the dial thread or the
        /// timer.
        /// </summary>
        private void Stop3G()
        {
            
                wcdma.disConnect(CLR_WCDMA.nameC);
                CLR_WCDMA.wcdma_Status = CLR_WCDMA.WCDMAStatus.Disconnected;

        }

        private void Start3G()
        {
            StartDialThread();
        }

        /// <summary>
        /// Makes up to three dial attempts, each followed by a wait of up to 3 s. A success breaks
        /// out of the loop at once. For example: fail (ErrorNetwork 1), fail (2, so the mode is
        /// reset and the count goes back to 0), then success gives Connected. An early return
        /// through Quit leaves the status unchanged. Any exception sets Disconnected.
        /// </summary>
        private void DialThread()
        {

            Quit = false;
            Complete = false;

            int i = 1;

            try
            {
                if (!wcdma.isThereConnect())
                {
                    while (i <= 3)
                    {
                        run = wcdma.GPRSConnectNet(CLR_WCDMA.nameC);

                        if (run)
                        {
                            ErrorNetwork = 0;
                            break;
                        }
                        else
                        {
                            ErrorNetwork++;
                            wcdma.disConnect(CLR_WCDMA.nameC);
                            if (ErrorNetwork >= 2)
                            {
                                wcdma.resetMode();
                                ErrorNetwork = 0;
                            }
                        }
                        Complete = true;

                        waitEvent.WaitOne(3000, false);
                        if (Quit == true)
                        {
                            return;
                        }

                        i++;
                    }

                    if (run)
                    {
                        CLR_WCDMA.wcdma_Status = CLR_WCDMA.WCDMAStatus.Connected;
                    }
                    else
                    {
                        CLR_WCDMA.wcdma_Status = CLR_WCDMA.WCDMAStatus.Disconnected;
                    }
                }
                else
                {
                    CLR_WCDMA.wcdma_Status = CLR_WCDMA.WCDMAStatus.Connected;
                    return;
                }

            }
            catch (Exception)
            {
                CLR_WCDMA.wcdma_Status = CLR_WCDMA.WCDMAStatus.Disconnected;
            }
        }

        /// <summary>
        /// The status is set to Connecting before the timer starts, so the first tick does not
        /// treat the dial as finished. n is reset, so the 120 and 140 tick limits count from this
        /// start.
        /// </summary>
        private void StartDialThread()
        {
            if (dialThread == null)
            {
                CLR_WCDMA.wcdma_Status = CLR_WCDMA.WCDMAStatus.Connecting;
                Invoke(new EventHandler(delegate
                {
                    Dialtime.Enabled = true;
                }));

                n = 0;
                dialThread = new Thread(DialThread);
                dialThread.IsBackground = true;
                dialThread.Start();
            }
        }

        /// <summary>
        /// Returns true in both branches, so callers always go on to reset the modem.
        /// </summary>
        private bool StopDialThread()
        {
            if (dialThread != null)
            {
                dialThread.Abort();
                dialThread = null;
                Thread.Sleep(500);
                wcdma.disConnect(CLR_WCDMA.nameC);
                return true;
            }
            else
            {
                Dialtime.Enabled = false;
                return true;
            }

        }
        /// <summary>
        /// Once the status is Connected or Disconnected, stops the timer and releases the thread.
        /// Otherwise, from 120 ticks on it sets Quit and, after the thread has finished a failed
        /// attempt, wakes it and stops it. At 140 ticks it stops the thread regardless and resets
        /// the modem mode.
        /// </summary>
        private void Dialtime_Tick(object sender, EventArgs e)
        {
            n++;

            if (CLR_WCDMA.wcdma_Status == CLR_WCDMA.WCDMAStatus.Connected || CLR_WCDMA.wcdma_Status == CLR_WCDMA.WCDMAStatus.Disconnected)
            {

                Dialtime.Enabled = false;
                Thread.Sleep(500);

                if (dialThread != null)
                {
                    dialThread.Abort();
                }
                dialThread = null;

                Dialtime.Enabled = false;

            }
            else
            {
                if (n >= 140)
                {
                    if (StopDialThread() == true)
                    {
                        Dialtime.Enabled = false;
                        wcdma.resetMode();
                        ErrorNetwork = 0;
                    }
                }
                else if (n >= 120)
                {
                    Quit = true;

                    if (Complete == true)
                    {
                        waitEvent.Set();
                        if (StopDialThread() == true)
                        {
                            Dialtime.Enabled = false;
                            wcdma.resetMode();
                            ErrorNetwork = 0;
                        }
                    }

                }
            }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a fixed 240×320 borderless form. btn3G and btnWiFi start hidden, and the 500 ms
        /// Dialtime interval is what sets the tick limits in Dialtime_Tick.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnBack = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.LinkLabel();
            this.label9 = new System.Windows.Forms.Label();
            this.btnCommSendSlips = new System.Windows.Forms.Button();
            this.lbCommPosition = new System.Windows.Forms.Label();
            this.lbCommOperation = new System.Windows.Forms.Label();
            this.pbCommOperation = new System.Windows.Forms.ProgressBar();
            this.btnCommUpdateAll = new System.Windows.Forms.Button();
            this.lbCommLastFull = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.lbPokus = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.llOdeslani = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.llOtevrene = new System.Windows.Forms.LinkLabel();
            this.btnVyprazdni = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lbObs = new System.Windows.Forms.Label();
            this.btn3G = new System.Windows.Forms.Button();
            this.btnWiFi = new System.Windows.Forms.Button();
            this.Dialtime = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.LightCoral;
            this.btnBack.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnBack.Location = new System.Drawing.Point(3, 264);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(68, 32);
            this.btnBack.TabIndex = 14;
            this.btnBack.Text = "< Zpět";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 303);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(240, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "MilkLivePDAClient - RalleZa s.r.o. (c) 2016";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Black;
            this.label9.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(0, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(210, 20);
            this.label9.Text = "Synchronizace";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnCommSendSlips
            // 
            this.btnCommSendSlips.BackColor = System.Drawing.Color.LightGreen;
            this.btnCommSendSlips.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnCommSendSlips.Location = new System.Drawing.Point(3, 130);
            this.btnCommSendSlips.Name = "btnCommSendSlips";
            this.btnCommSendSlips.Size = new System.Drawing.Size(232, 25);
            this.btnCommSendSlips.TabIndex = 40;
            this.btnCommSendSlips.Text = "Odeslat záznamy";
            this.btnCommSendSlips.Click += new System.EventHandler(this.btnCommSendSlips_Click);
            // 
            // lbCommPosition
            // 
            this.lbCommPosition.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lbCommPosition.Location = new System.Drawing.Point(110, 246);
            this.lbCommPosition.Name = "lbCommPosition";
            this.lbCommPosition.Size = new System.Drawing.Size(126, 15);
            this.lbCommPosition.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbCommOperation
            // 
            this.lbCommOperation.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lbCommOperation.Location = new System.Drawing.Point(4, 206);
            this.lbCommOperation.Name = "lbCommOperation";
            this.lbCommOperation.Size = new System.Drawing.Size(232, 15);
            this.lbCommOperation.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pbCommOperation
            // 
            this.pbCommOperation.Location = new System.Drawing.Point(3, 223);
            this.pbCommOperation.Name = "pbCommOperation";
            this.pbCommOperation.Size = new System.Drawing.Size(234, 20);
            // 
            // btnCommUpdateAll
            // 
            this.btnCommUpdateAll.BackColor = System.Drawing.Color.LightSteelBlue;
            this.btnCommUpdateAll.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnCommUpdateAll.Location = new System.Drawing.Point(3, 64);
            this.btnCommUpdateAll.Name = "btnCommUpdateAll";
            this.btnCommUpdateAll.Size = new System.Drawing.Size(232, 25);
            this.btnCommUpdateAll.TabIndex = 9;
            this.btnCommUpdateAll.Text = "Stažení číselníku stájí";
            this.btnCommUpdateAll.Click += new System.EventHandler(this.btnCommUpdateAll_Click);
            // 
            // lbCommLastFull
            // 
            this.lbCommLastFull.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbCommLastFull.Location = new System.Drawing.Point(5, 44);
            this.lbCommLastFull.Name = "lbCommLastFull";
            this.lbCommLastFull.Size = new System.Drawing.Size(228, 15);
            this.lbCommLastFull.Text = "-";
            this.lbCommLastFull.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label26
            // 
            this.label26.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label26.Location = new System.Drawing.Point(3, 25);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(233, 15);
            this.label26.Text = "Poslední aktualizace číselníku stájí:";
            // 
            // lbPokus
            // 
            this.lbPokus.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lbPokus.Location = new System.Drawing.Point(4, 246);
            this.lbPokus.Name = "lbPokus";
            this.lbPokus.Size = new System.Drawing.Size(100, 15);
            this.lbPokus.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(4, 93);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 15);
            this.label2.Text = "Stáje k odeslání:";
            // 
            // llOdeslani
            // 
            this.llOdeslani.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.llOdeslani.Location = new System.Drawing.Point(135, 93);
            this.llOdeslani.Name = "llOdeslani";
            this.llOdeslani.Size = new System.Drawing.Size(100, 15);
            this.llOdeslani.TabIndex = 47;
            this.llOdeslani.Text = "0";
            this.llOdeslani.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.llOdeslani.Click += new System.EventHandler(this.llOdeslani_Click);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(4, 111);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 15);
            this.label3.Text = "Neuzavřené stáje:";
            // 
            // llOtevrene
            // 
            this.llOtevrene.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.llOtevrene.Location = new System.Drawing.Point(135, 111);
            this.llOtevrene.Name = "llOtevrene";
            this.llOtevrene.Size = new System.Drawing.Size(100, 15);
            this.llOtevrene.TabIndex = 47;
            this.llOtevrene.Text = "0";
            this.llOtevrene.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.llOtevrene.Click += new System.EventHandler(this.llOtevrene_Click);
            // 
            // btnVyprazdni
            // 
            this.btnVyprazdni.BackColor = System.Drawing.Color.Yellow;
            this.btnVyprazdni.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnVyprazdni.Location = new System.Drawing.Point(3, 178);
            this.btnVyprazdni.Name = "btnVyprazdni";
            this.btnVyprazdni.Size = new System.Drawing.Size(232, 25);
            this.btnVyprazdni.TabIndex = 58;
            this.btnVyprazdni.Text = "Vyprázdnit kufry";
            this.btnVyprazdni.Click += new System.EventHandler(this.btnVyprazdni_Click);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(4, 159);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(173, 15);
            this.label4.Text = "Počet obsazených pozic:";
            // 
            // lbObs
            // 
            this.lbObs.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lbObs.Location = new System.Drawing.Point(157, 159);
            this.lbObs.Name = "lbObs";
            this.lbObs.Size = new System.Drawing.Size(79, 15);
            this.lbObs.Text = "999";
            this.lbObs.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btn3G
            // 
            this.btn3G.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btn3G.Location = new System.Drawing.Point(77, 264);
            this.btn3G.Name = "btn3G";
            this.btn3G.Size = new System.Drawing.Size(78, 32);
            this.btn3G.TabIndex = 64;
            this.btn3G.Text = "3G";
            this.btn3G.Visible = false;
            this.btn3G.Click += new System.EventHandler(this.btn3G_Click);
            // 
            // btnWiFi
            // 
            this.btnWiFi.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnWiFi.Location = new System.Drawing.Point(159, 264);
            this.btnWiFi.Name = "btnWiFi";
            this.btnWiFi.Size = new System.Drawing.Size(78, 32);
            this.btnWiFi.TabIndex = 64;
            this.btnWiFi.Text = "WIFI";
            this.btnWiFi.Visible = false;
            this.btnWiFi.Click += new System.EventHandler(this.btnWiFi_Click);
            // 
            // Dialtime
            // 
            this.Dialtime.Interval = 500;
            this.Dialtime.Tick += new System.EventHandler(this.Dialtime_Tick);
            // 
            // FrmOffline
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.btnWiFi);
            this.Controls.Add(this.btn3G);
            this.Controls.Add(this.lbObs);
            this.Controls.Add(this.btnVyprazdni);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.llOtevrene);
            this.Controls.Add(this.llOdeslani);
            this.Controls.Add(this.lbPokus);
            this.Controls.Add(this.lbCommPosition);
            this.Controls.Add(this.btnCommSendSlips);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbCommOperation);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pbCommOperation);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnCommUpdateAll);
            this.Controls.Add(this.lbCommLastFull);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOffline";
            this.Text = "Tiskové úlohy";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmOffline_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.LinkLabel label1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnCommSendSlips;
        /// <summary>
        /// The progress bar and the two status labels are the targets passed to conf.loadConf and
        /// the pc sync calls, so those calls can report progress.
        /// </summary>
        internal System.Windows.Forms.Label lbCommPosition;
        internal System.Windows.Forms.Label lbCommOperation;
        internal System.Windows.Forms.ProgressBar pbCommOperation;
        private System.Windows.Forms.Button btnCommUpdateAll;
        private System.Windows.Forms.Label lbCommLastFull;
        private System.Windows.Forms.Label label26;
        internal System.Windows.Forms.Label lbPokus;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel llOdeslani;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.LinkLabel llOtevrene;
        private System.Windows.Forms.Button btnVyprazdni;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbObs;
        private System.Windows.Forms.Button btn3G;
        private System.Windows.Forms.Button btnWiFi;
        private System.Windows.Forms.Timer Dialtime;
    }
}
