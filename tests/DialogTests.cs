/*
 * Drives two small dialogs through the Ui helpers and checks the DialogResult each one sets:
 * FrmKufr closes with OK only once a case number is typed, and FrmDialog answers Yes or No by the
 * button pressed.
 */
using System.Windows.Forms;
using Xunit;

namespace MilkLivePDAClient.Tests
{
    public class DialogTests
    {
        [Fact]
        public void KufrTakesCaseNumberOnEnter()
        {
            FrmKufr frm = new FrmKufr(new Configuration(), 2);
            // An empty entry must leave the dialog open, so DialogResult stays None.
            Ui.Type(frm, "tbCislo", "");
            Assert.Equal(DialogResult.None, frm.DialogResult);
            Ui.Type(frm, "tbCislo", "K77");
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal("K77", frm.cislo);
        }

        [Fact]
        public void QuestionAnswersYesOrNo()
        {
            foreach (string button in new[] { "btnAno", "btnNe" })
            {
                FrmDialog dlg = new FrmDialog(new Configuration(), "Otázka?", "Text", 1);
                DialogResult dr = DialogResult.None;
                Ui.Modal(() => dr = dlg.ShowDialog(), f => Ui.Press(f, button));
                Assert.Equal(button == "btnAno" ? DialogResult.Yes : DialogResult.No, dr);
                dlg.Dispose();
            }
        }
    }
}
