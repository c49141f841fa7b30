/*
 * Runs the sync screen FrmOffline through env.Sync, which clicks a named handler and hands any
 * question form to the callbacks. The checks cover a full download and its failure with no server
 * on the port, sending closed stables, the overview counts and emptying, and upgrading an old
 * documents database.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MilkLivePDAClient.Tests
{
    public class SyncTests
    {
        static void Yes(Form f) { Ui.Press(f, "btnAno"); }

        [Fact]
        public void DownloadAppliesSettingsAndStoresCatalogue()
        {
            Env env = new Env(false);
            FrmOffline frm = env.Sync("btnCommUpdateAll_Click");
            // The downloaded settings set cisloTechnika to 101, both in memory and in the saved
            // configuration file.
            Assert.Equal("101", env.Conf.cisloTechnika);
            Assert.Contains("<cisloTechnika>101</cisloTechnika>", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MilkLivePDAClient.conf")));
            Assert.True(File.Exists(env.Dir + "/static.sdf") && File.Exists(env.Dir + "/doklady.sdf"));
            Assert.Equal("Statek Hořice", env.Pc.oiStatic.execSQLone("SELECT NAZEV FROM CHOVATELE WHERE ID='110027'", ""));
            Assert.Equal("5", env.Pc.oiStatic.execSQLone("SELECT COUNT(*) FROM CHOVATELE", ""));
            Assert.Equal("345678952", env.Doklady("SELECT CeleCislo FROM Obojky WHERE RefChov='110012' AND Obojek='042'")[0, 0]);
            string shown = Ui.Get<Label>(frm, "lbCommLastFull").Text;
            // The time of the last full sync is shown as day.month.year hours:minutes:seconds.
            Assert.Matches(@"^\d\d\.\d\d\.\d{4} \d\d:\d\d:\d\d$", shown);

            env.Pc.oiStatic.updSQL("DELETE FROM CHOVATELE WHERE ID='110027'");
            // A free port has no server behind it, so the second download fails: the deleted
            // stable is not restored, nothing is wiped, and the last-sync time stays.
            env.Conf.pdaServerPort = Env.FreePort();
            string caption = null;
            frm = env.Sync("btnCommUpdateAll_Click", f => { caption = Ui.Get<Label>(f, "lbCaption").Text; Yes(f); });
            Assert.Equal("Není připojení k serveru", caption);
            Assert.Equal("4", env.Pc.oiStatic.execSQLone("SELECT COUNT(*) FROM CHOVATELE", ""));
            Assert.Equal(shown, Ui.Get<Label>(frm, "lbCommLastFull").Text);
        }

        [Fact]
        public void SendUploadsClosedStablesTheServerKnows()
        {
            Env env = new Env();
            FrmMain main = env.Main("110012");
            Env.Record(main, 1, "123456789", "123456789", Env.Zadani("V00001", "123"));
            Ui.Modal(() => Ui.Click(main, "btnUzavrit_Click"), Yes);
            main = env.Main("999999");
            Env.Record(main, 1, "234567", "234567952", Env.Zadani("V00002", "80"));
            Ui.Modal(() => Ui.Click(main, "btnUzavrit_Click"), Yes);

            string caption = null;
            env.Sync("btnCommSendSlips_Click", f => { caption = Ui.Get<Label>(f, "lbCaption").Text; Yes(f); });
            // The server refuses 999999 because its data file has no CHOVATEL with that ID, so
            // sending reports an error while 110012 still goes through.
            Assert.Equal("Chyba při odesílání", caption);
            string[] sent = File.ReadAllLines(env.Dir + "/uploads/110012.txt");
            Assert.Single(sent);
            // Each stored line starts with the technician number 101, then the client's fields;
            // the yield travels in its stored form 12,3.
            Assert.StartsWith("101\t123456789\t-1\tV00001\t1\t", sent[0]);
            Assert.Contains("\t12,3\t", sent[0]);
            // Only the sent stable's samples and closed mark are removed; its .out file is renamed
            // to a name beginning 110012.2, and nothing of 999999 is stored.
            Assert.Equal(new string[,] { { "999999" } }, env.Doklady("SELECT RefChov FROM Vzorky"));
            Assert.Equal(new string[,] { { "999999" } }, env.Doklady("SELECT RefChov FROM UzavreneStaje"));
            Assert.False(File.Exists(env.Dir + "/data/110012.out"));
            Assert.Single(Directory.GetFiles(env.Dir + "/data", "110012.2*"));
            Assert.False(File.Exists(env.Dir + "/uploads/999999.txt"));
        }

        [Fact]
        public void OverviewCountsStablesAndEmptiesCases()
        {
            Env env = new Env();
            FrmMain main = env.Main("110012");
            Env.Record(main, 1, "123456789", "123456789", Env.Zadani("V00001", "123"));
            Env.Record(main, 1, "234567", "234567952", Env.Zadani("V00002", "80"));
            main = env.Main("120301");
            Env.Record(main, 1, "007", "456789952", Env.Zadani("V00003", "95"));
            Ui.Modal(() => Ui.Click(main, "btnUzavrit_Click"), Yes);

            FrmOffline frm = new FrmOffline(env.Conf, env.Pc, false);
            Assert.Equal("1", Ui.Get<LinkLabel>(frm, "llOdeslani").Text);
            Assert.Equal("1", Ui.Get<LinkLabel>(frm, "llOtevrene").Text);
            // The overview shows one closed stable to send, one open stable with records and 3 in
            // lbObs; btnVyprazdni starts disabled.
            Assert.Equal("3", Ui.Get<Label>(frm, "lbObs").Text);
            Assert.False(Ui.Get<Button>(frm, "btnVyprazdni").Enabled);

            env.Pc.oiDoklady.updSQL("DELETE FROM Vzorky");
            // Once Vzorky is empty, btnVyprazdni is enabled; answering No leaves lbObs at 3, and
            // answering Yes brings it to 0 and clears LastPozice.
            frm = env.Sync("btnVyprazdni_Click", f => Ui.Press(f, "btnNe"));
            Assert.Equal("3", Ui.Get<Label>(frm, "lbObs").Text);
            Assert.True(Ui.Get<Button>(frm, "btnVyprazdni").Enabled);
            frm = env.Sync("btnVyprazdni_Click", Yes);
            Assert.Equal("0", Ui.Get<Label>(frm, "lbObs").Text);
            Assert.Empty(env.Doklady("SELECT Pozice FROM LastPozice"));
        }

        [Fact]
        public void Version100DatabaseIsUpgraded()
        {
            Env env = new Env(false);
            env.Conf.staticFile = env.Dir + "/static.sdf";
            env.Conf.dokladyFile = env.Dir + "/doklady.sdf";
            // The non-public createDB builds the documents database from doklady.sql, which gives
            // schema version 100.
            typeof(phCommSync).GetMethod("createDB", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(env.Pc, new object[] { env.Conf.dokladyFile, "doklady.sql", new Label() });
            ODBCinterface other = new ODBCinterface(env.Conf.dokladyFile, false);
            // A second connection holds the write lock, so the first upgrade attempt fails, shows
            // a message box and leaves version 100.
            other.updSQL("BEGIN IMMEDIATE");
            Ui.Modal(() => env.Pc.checkDll(new ProgressBar(), new Label(), new Label()), m => m.DialogResult = DialogResult.OK);
            Assert.Equal("100", env.Doklady("SELECT verze FROM skonfig")[0, 0]);
            other.updSQL("COMMIT");
            env.Pc.checkDll(new ProgressBar(), new Label(), new Label());
            Assert.Equal("103", env.Doklady("SELECT verze FROM skonfig")[0, 0]);
            // One column in each result shows the queried column or table now exists; a failing
            // query gives execSQL's empty 0-by-0 result.
            Assert.Equal(1, env.Doklady("SELECT ChybiUsZnamka FROM Vzorky").GetLength(1));
            Assert.Equal(1, env.Doklady("SELECT RefChov FROM UzavreneStaje").GetLength(1));
            Assert.Equal(1, env.Doklady("SELECT Pozice FROM LastPozice").GetLength(1));
        }
    }
}
