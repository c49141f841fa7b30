using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MilkLivePDAClient.Tests
{
    /// <summary>
    /// Drives the forms as a user would: through their own handlers, answering the modal dialogs
    /// that those open.
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, All).GetValue(o);
        }

        public static void Click(object o, string handler, object sender = null)
        {
            o.GetType().GetMethod(handler, All).Invoke(o, new object[] { sender, EventArgs.Empty });
        }

        /// <summary>
        /// Puts text in a box; with enter, presses Enter in it.
        /// </summary>
        public static void Type(Form f, string box, string text, bool enter = true)
        {
            TextBox tb = Get<TextBox>(f, box);
            tb.Text = text;
            if (enter) f.GetType().GetMethod(box + "_KeyPress", All).Invoke(f, new object[] { tb, new KeyPressEventArgs('\r') });
        }

        public static void Press(Form f, string button)
        {
            Get<Button>(f, button).PerformClick();
        }

        /// <summary>
        /// Runs body; each modal form that opens meanwhile gets the next answer, from its own
        /// message loop. After a failed answer, an unexpected dialog or a minute, every modal form
        /// is cancelled.
        /// </summary>
        public static void Modal(Action body, params Action<Form>[] answers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            HashSet<Form> seen = new HashSet<Form>();
            Exception error = null;
            DateTime end = DateTime.Now.AddMinutes(1);
            Timer timer = new Timer();
            timer.Interval = 30;
            timer.Tick += (s, e) =>
            {
                if (error == null && DateTime.Now > end) error = new TimeoutException();
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.Modal && f.Visible && error != null)
                        f.DialogResult = DialogResult.Cancel;
                    else if (f.Modal && f.Visible && seen.Add(f))
                        f.BeginInvoke((MethodInvoker)(() =>
                        {
                            try
                            {
                                if (queue.Count == 0) throw new Exception("unexpected dialog " + f.GetType().Name);
                                queue.Dequeue()(f);
                            }
                            catch (Exception ex)
                            {
                                error = error ?? ex;
                            }
                        }));
            };
            timer.Start();
            try { body(); }
            finally { timer.Dispose(); }
            if (error != null) throw new Exception("in a dialog", error);
            Assert.Empty(queue);
        }
    }

    /// <summary>
    /// A folder of its own, the stand-in server on a free port with the sample data whose settings
    /// point into that folder, and a client configuration that talks to it.
    /// </summary>
    class Env
    {
        public string Dir = Path.Combine(Path.GetTempPath(), "milk" + Guid.NewGuid().ToString("N"));
        public Configuration Conf = new Configuration();
        public phCommSync Pc;

        public Env(bool download = true)
        {
            // Configuration.saveConf's path is relative to "/".
            Directory.SetCurrentDirectory("/");
            Directory.CreateDirectory(Dir);
            XmlDocument data = new XmlDocument();
            data.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.xml"));
            XmlElement s = (XmlElement)data.SelectSingleNode("//SETTING");
            s.SetAttribute("staticFile", Dir + "/static.sdf");
            s.SetAttribute("dokladyFile", Dir + "/doklady.sdf");
            s.SetAttribute("dataPath", Dir + "/data/");
            data.Save(Dir + "/data.xml");
            Conf.pdaServerPort = FreePort();
            SyncServer.Server.Start(Conf.pdaServerPort, Dir + "/data.xml", Dir + "/uploads");
            Conf.pdaServerIP = "127.0.0.1";
            Pc = new phCommSync(Conf);
            if (download) Sync("btnCommUpdateAll_Click");
        }

        public static int FreePort()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            return port;
        }

        /// <summary>
        /// The main screen of a start, which reads the configuration that the download saved.
        /// </summary>
        public FrmMain Main(string staj)
        {
            FrmMain main = new FrmMain();
            Ui.Get<Configuration>(main, "conf").selectedStaj = staj;
            return main;
        }

        /// <summary>
        /// Opens draw odber on the main screen, queues input, records the animal cislo with the
        /// answer given to FrmZadani, and leaves.
        /// </summary>
        public static void Record(FrmMain main, int odber, string input, string cislo, params Action<Form>[] zadani)
        {
            Vzorky(main, odber, new Action<Form>[] { f => { Take(f, input, cislo); Ui.Click(f, "btnStorno_Click"); } }.Concat(zadani).ToArray());
        }

        /// <summary>
        /// Presses the main screen's button of draw odber; FrmVzorky and what it opens get answers.
        /// </summary>
        public static void Vzorky(FrmMain main, int odber, params Action<Form>[] answers)
        {
            Ui.Modal(() => Ui.Click(main, "btnVzorek_Click", Ui.Get<Button>(main, "btnVzorek" + odber)), answers);
        }

        /// <summary>
        /// In FrmVzorky: queues input, then clicks the queued animal cislo.
        /// </summary>
        public static void Take(Form vzorky, string input, string cislo)
        {
            Ui.Type(vzorky, "tbZadavani", input);
            LinkLabel ll = Ui.Get<Panel>(vzorky, "pnlQueue").Controls.OfType<LinkLabel>().First(l => ((vzorekInfo)l.Tag).celeCislo == cislo);
            Ui.Click(vzorky, "llTmp_Click", ll);
        }

        /// <summary>
        /// The animals queued in FrmVzorky.
        /// </summary>
        public static string[] Queue(Form vzorky)
        {
            return Ui.Get<Panel>(vzorky, "pnlQueue").Controls.OfType<LinkLabel>().Select(l => ((vzorekInfo)l.Tag).celeCislo).ToArray();
        }

        /// <summary>
        /// The answer to FrmZadani: a vial code, then a yield unless it is null.
        /// </summary>
        public static Action<Form> Zadani(string vial, string nadoj)
        {
            return f =>
            {
                Ui.Type(f, "tbVzorkovnice", vial);
                if (nadoj != null) Ui.Type(f, "tbNadoj", nadoj);
            };
        }

        /// <summary>
        /// Presses a button of the synchronisation screen, and gives the screen.
        /// </summary>
        public FrmOffline Sync(string handler, params Action<Form>[] answers)
        {
            FrmOffline frm = new FrmOffline(Conf, Pc, false);
            Ui.Modal(() => Ui.Click(frm, handler), answers);
            return frm;
        }

        public string[,] Doklady(string sql)
        {
            return Pc.oiDoklady.execSQL(sql);
        }
    }
}
