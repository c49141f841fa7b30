/*
 * Tests FrmMain end to end on a fresh Env: handlers are called by name with Ui.Click, controls and
 * fields are read with Ui.Get, and each callback after the action in Ui.Modal handles, in order,
 * one form or message box that the action opens. Checks look at labels, at the configuration a new
 * FrmMain loads, at both databases and at the stable's .out file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MilkLivePDAClient.Tests
{
    public class MainTests
    {
        static void Yes(Form f) { Ui.Press(f, "btnAno"); }
        static void Ok(Form messageBox) { messageBox.DialogResult = DialogResult.OK; }
        static Configuration ConfOf(FrmMain main) { return Ui.Get<Configuration>(main, "conf"); }

        [Fact]
        public void StartReadsConfigurationSavedBySettings()
        {
            Env env = new Env();
            FrmMain main = env.Main(null);
            Assert.Equal(env.Conf.pdaServerPort, ConfOf(main).pdaServerPort);
            Ui.Modal(() => Ui.Click(main, "btnNastaveni_Click"),
                f => Ui.Type(f, "tbCislo", "111222333"),
                f => { Ui.Get<TextBox>(f, "tbCisTech").Text = "777"; Ui.Click(f, "btnSave_Click_1"); });
            // A new FrmMain picks up 777, so the save outlived the form that made it.
            Assert.Equal("777", ConfOf(new FrmMain()).cisloTechnika);
        }

        [Fact]
        public void StartResumesInterruptedDownload()
        {
            Env env = new Env(false);
            env.Conf.saveConf();
            // An empty tlpc.xxx in the working folder marks an interrupted download: Load must
            // offer to finish it, fill the five-stable catalogue and delete the file.
            File.WriteAllText("tlpc.xxx", "");
            FrmMain main = env.Main(null);
            Ui.Modal(() => Ui.Click(main, "FrmMain_Load"), f => Ui.Click(f, "btnBack_Click"));
            Assert.Equal("5", Ui.Get<phCommSync>(main, "pc").oiStatic.execSQLone("SELECT COUNT(*) FROM CHOVATELE", ""));
            Assert.False(File.Exists("tlpc.xxx"));
        }

        [Fact]
        public void ChosenStableIsShown()
        {
            Env env = new Env();
            FrmMain main = env.Main(null);
            Label shown = Ui.Get<Label>(main, "lbStaj");
            // The search text has no diacritics yet finds Farma Čechtice; the label shows the
            // stable's ID, a space and its name.
            Ui.Modal(() => Ui.Click(main, "btnStaj_Click"), f => Ui.Type(f, "tbZadavani", "cechtice", false));
            Assert.Equal("120301 Farma Čechtice", shown.Text);
            Ui.Modal(() => Ui.Click(main, "btnStaj_Click"), f => Ui.Type(f, "tbZadavani", "1100"));
            Assert.Equal("110027 Statek Hořice", shown.Text);
            Ui.Modal(() => Ui.Click(main, "btnStaj_Click"), f => Ui.Click(f, "btnSelect_Click"));
            Assert.Equal("130455 Agro Třebíč", shown.Text);
            Assert.Equal("130455", ConfOf(main).selectedStaj);
        }

        [Fact]
        public void IntakeQueuesOnlyNewValidNumbers()
        {
            Env env = new Env();
            FrmMain main = env.Main("110012");
            Env.Record(main, 1, "123456789", "123456789", Env.Zadani("V00001", "123"));
            Env.Vzorky(main, 1, f =>
            {
                Label lb = Ui.Get<Label>(f, "lbCisloKusu");
                Control marker = Ui.Get<Panel>(f, "pnlQueue").Controls[0];
                // Three new animals are queued in order: a full number stays as typed, 234567
                // becomes 234567952, and collar 042 becomes 345678952 through the Obojky row for
                // 110012.
                foreach (string input in new[] { "987654321", "234567", "042" })
                    Ui.Type(f, "tbZadavani", input);
                Assert.Equal(new[] { "987654321", "234567952", "345678952" }, Env.Queue(f));
                Application.DoEvents();
                Assert.True(marker.IsDisposed);
                // An animal already queued gives DUPLICITA!, one recorded before the form opened
                // gives NAČTENO!, and a four-digit number is marked LightCoral; none of them joins
                // the queue, which stays at three.
                Ui.Type(f, "tbZadavani", "234567");
                Assert.Equal("DUPLICITA!", lb.Text);
                Ui.Type(f, "tbZadavani", "123456789");
                Assert.Equal("NAČTENO!", lb.Text);
                Ui.Type(f, "tbZadavani", "1234");
                Assert.Equal(Color.LightCoral, lb.BackColor);
                Assert.Equal(3, Env.Queue(f).Length);
                Ui.Click(f, "btnStorno_Click");
            }, Yes);
        }

        [Fact]
        public void RecordingStoresSampleCaseAndPosition()
        {
            Env env = new Env();
            FrmMain main = env.Main("110012");
            Env.Record(main, 1, "123456789", "123456789", z =>
            {
                Ui.Type(z, "tbVzorkovnice", "12345");
                Assert.Equal(Color.LightCoral, Ui.Get<TextBox>(z, "tbVzorkovnice").BackColor);
                Ui.Click(z, "llPozice_Click");
                Env.Zadani("V00001", "123")(z);
            }, k => Ui.Type(k, "tbCislo", "K1"));
            Env.Record(main, 1, "234567", "234567952", z =>
            {
                // The case number K1 carries over to the next record without the case dialog, and
                // reusing V00001 turns the field orange.
                Assert.Equal("K1", Ui.Get<Label>(z, "lbKufr").Text);
                Ui.Type(z, "tbVzorkovnice", "V00001");
                Assert.Equal(Color.Orange, Ui.Get<TextBox>(z, "tbVzorkovnice").BackColor);
                Env.Zadani("V00002", "8")(z);
            });
            Ui.Get<CheckBox>(main, "cbNadoj").Checked = true;
            Env.Record(main, 1, "042", "345678952", Env.Zadani("V00003", null));

            // Yields typed as digits are stored with one decimal place: 123 gives 12,3 and 8 gives
            // 0,8; with cbNadoj checked and no yield entered, 0 is stored. Positions run 1, 2, 3.
            Assert.Equal(new string[,] { { "123456789", "V00001", "1", "12,3" }, { "234567952", "V00002", "2", "0,8" }, { "345678952", "V00003", "3", "0" } },
                env.Doklady("SELECT CeleCislo, Vzorkovnice, Pozice, Nadoj1 FROM Vzorky ORDER BY Pozice"));
            Assert.Equal("3", env.Doklady("SELECT Pozice FROM LastPozice")[0, 0]);
            Assert.Equal(new string[,] { { "0", "K1" } }, env.Doklady("SELECT Poradi, Cislo FROM Kufry"));
            string[] lines = File.ReadAllLines(env.Dir + "/data/110012.out");
            Assert.Equal(4, lines.Length);
            Assert.StartsWith("110012\tCZ000123456789\t\t\tV00001\t", lines[1]);
            Assert.StartsWith("110012\tCZ000345678952\t42\t\tV00003\t", lines[3]);
        }

        [Fact]
        public void ClosedStableIsCountedToSend()
        {
            Env env = new Env();
            FrmMain main = env.Main(null);
            Ui.Modal(() => Ui.Click(main, "btnUzavrit_Click"), Yes);
            ConfOf(main).selectedStaj = "110012";
            Env.Record(main, 1, "123456789", "123456789", Env.Zadani("V00001", "123"));
            Ui.Modal(() => Ui.Click(main, "btnUzavrit_Click"), f => Ui.Press(f, "btnNe"));
            Assert.Empty(env.Doklady("SELECT RefChov FROM UzavreneStaje"));
            Ui.Modal(() => Ui.Click(main, "btnUzavrit_Click"), Yes);
            // Closing the same stable a second time still leaves a single row for 110012.
            Ui.Modal(() => Ui.Click(main, "btnUzavrit_Click"), Yes);
            Assert.Equal(new string[,] { { "110012" } }, env.Doklady("SELECT RefChov FROM UzavreneStaje"));

            ConfOf(main).selectedStaj = null;
            string toSend = null;
            Ui.Modal(() => Ui.Click(main, "btnSync_Click"),
                f => { toSend = Ui.Get<LinkLabel>(f, "llOdeslani").Text; Ui.Click(f, "llOdeslani_Click"); },
                f => Ui.Click(f, "btnSelect_Click"),
                f => Ui.Click(f, "btnBack_Click"));
            Assert.Equal("1", toSend);
            // Picking a stable from the send list makes it the current one shown on FrmMain.
            Assert.Equal("110012 Zemědělské družstvo Žďár", Ui.Get<Label>(main, "lbStaj").Text);
        }

        [Fact]
        public void SettingsNeedPasswordAndValidAddress()
        {
            Env env = new Env();
            FrmMain main = env.Main("110012");
            Env.Record(main, 1, "123456789", "123456789", Env.Zadani("V00001", "123"));
            ConfOf(main).heslo = "2468";
            // With heslo set to 2468, a wrong password leaves the dialog open and btnNe cancels
            // it.
            Ui.Modal(() => Ui.Click(main, "btnNastaveni_Click"), f =>
            {
                Ui.Type(f, "tbCislo", "111222333");
                Assert.Equal(DialogResult.None, f.DialogResult);
                Ui.Press(f, "btnNe");
            });

            string confFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MilkLivePDAClient.conf");
            // The four handlers after the settings form answer, in the order they appear, the
            // message boxes its buttons raise; only the third is answered Yes.
            Ui.Modal(() => Ui.Click(main, "btnNastaveni_Click"),
                f => Ui.Type(f, "tbCislo", "2468"),
                f =>
                {
                    Ui.Get<TextBox>(f, "tbIP").Text = "300.1.1.1";
                    Ui.Click(f, "btnSave_Click_1");
                    Ui.Get<TextBox>(f, "tbIP").Text = "127.0.0.2";
                    Ui.Get<TextBox>(f, "tbPort").Text = "0";
                    Ui.Click(f, "btnSave_Click_1");
                    Assert.DoesNotContain("127.0.0.2", File.ReadAllText(confFile));
                    Ui.Click(f, "btnRemStavy_Click");
                    Ui.Get<TextBox>(f, "tbPort").Text = "3301";
                    Ui.Click(f, "btnSave_Click_1");
                }, Ok, Ok, m => m.DialogResult = DialogResult.Yes, Ok);
            Configuration conf = ConfOf(new FrmMain());
            Assert.Equal("127.0.0.2:3301", conf.pdaServerIP + ":" + conf.pdaServerPort);
            // btnRemStavy emptied these tables of the documents database, while the five-stable
            // catalogue in the static database stays.
            foreach (string table in new[] { "Kufry", "Obojky", "LastPozice", "Vzorky" })
                Assert.Empty(env.Doklady("SELECT * FROM " + table));
            Assert.Equal("5", env.Pc.oiStatic.execSQLone("SELECT COUNT(*) FROM CHOVATELE", ""));
        }
    }
}
