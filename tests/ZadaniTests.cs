/*
 * Tests the input dialog that picking a queued animal opens from a draw's sample screen, answering
 * it through Env and then checking the queue and the saved Vzorky rows.
 */
using System.Windows.Forms;
using Xunit;

namespace MilkLivePDAClient.Tests
{
    public class ZadaniTests
    {
        [Fact]
        public void DeleteButtonDropsAnimalFromQueue()
        {
            Env env = new Env();
            FrmMain main = env.Main("110012");
            string[] left = null;
            // Take opens the dialog, so Queue is read only after btnDel has answered it.
            Env.Vzorky(main, 1,
                f => { Env.Take(f, "123456789", "123456789"); left = Env.Queue(f); Ui.Click(f, "btnStorno_Click"); },
                z => Ui.Press(z, "btnDel"));
            Assert.Empty(left);
            Assert.Empty(env.Doklady("SELECT * FROM Vzorky"));
        }

        [Fact]
        public void LaterDrawSavesOnlyWithYield()
        {
            Env env = new Env();
            FrmMain main = env.Main("110012");
            Env.Record(main, 1, "123456789", "123456789", Env.Zadani("V00001", "123"));
            bool enabled = true;
            // Ano's state is read before any yield is typed, and the yield goes in without Enter,
            // so only pressing Ano saves it.
            Env.Record(main, 2, "123456789", "123456789", z =>
            {
                enabled = Ui.Get<Button>(z, "btnAno").Enabled;
                Ui.Type(z, "tbNadoj", "95", false);
                Ui.Press(z, "btnAno");
            });
            Assert.False(enabled);
            // The typed 95 is expected back as 9,5.
            Assert.Equal("9,5", env.Doklady("SELECT Nadoj2 FROM Vzorky")[0, 0]);
        }
    }
}
