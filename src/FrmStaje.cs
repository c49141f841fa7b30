/*
 * Lets the user pick one stable from the CHOVATELE table, either all rows or only the IDs passed
 * in, and hands back its ID and name in selectedStajID and selectedStajNazev together with
 * DialogResult.OK. The constructor loads the candidate rows once into dt. Each keystroke in the
 * search box refilters dt into dtF, which the grid shows through the table style mapped to
 * "Filtr". validateRows runs after every refill. Enter, the select button and the arrow keys act
 * on the grid's current row while focus stays in the text box.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using System.Data;

namespace MilkLivePDAClient
{
    public partial class FrmStaje : Form
    {
        private Configuration conf;
        private phCommSync pc;
        /// <summary>
        /// Holds every loaded row and is never shown; only dtF, whose name "Filtr" matches the grid
        /// table style, is bound to the grid.
        /// </summary>
        DataTable dt = new DataTable("Vse");
        DataTable dtF = new DataTable("Filtr");
        /// <summary>
        /// Set only together with DialogResult.OK, from the single remaining row or from the grid's
        /// current row.
        /// </summary>
        internal String selectedStajID;
        internal String selectedStajNazev;

        public FrmStaje(Configuration conf, phCommSync pc, List<String> staje, String nadpis)
        {
            InitializeComponent();
            conf.StopAnimation(this, true);
            this.conf = conf;
            this.pc = pc;

            dt.Columns.Add("ID", typeof(String));
            dt.Columns.Add("NAZEV", typeof(String));
            dt.Columns.Add("NAZEVD", typeof(String));

            dtF.Columns.Add("ID", typeof(String));
            dtF.Columns.Add("NAZEV", typeof(String));
            dtF.Columns.Add("NAZEVD", typeof(String));

            String stajeIn = null;
            if (staje != null)
            {
                // Builds a quoted IN list with inner quotes doubled and null entries as empty
                // strings. For example {"12", "O'B"} gives "('12','O''B')", and an empty list
                // gives "()".
                stajeIn = "(";
                foreach (String staj in staje)
                {
                    stajeIn = stajeIn + "'" + (staj ?? "").Replace("'", "''") + "',";
                }
                stajeIn = stajeIn.TrimEnd(',') + ")";
            }
            
            if (stajeIn == null)
            {
                // Without a list every row is loaded and the fixed caption is kept; with a list,
                // the caller's nadpis becomes the caption.
                pc.oiStatic.execDT("SELECT ID, NAZEV, NAZEVD from CHOVATELE order by Nazev", ref dt);
                lbCapt.Text = "Výběr stáje";
            }
            else
            {
                pc.oiStatic.execDT("SELECT ID, NAZEV, NAZEVD from CHOVATELE WHERE ID IN " + stajeIn + " order by Nazev", ref dt);
                lbCapt.Text = nadpis;
            }
            
            dtF.Clear();
            // Select() with no filter returns all rows, so the grid starts with the full list
            // before anything is typed.
            dt.Select().CopyToDataTable<DataRow>(dtF, LoadOption.OverwriteChanges);
            dgTabulka.DataSource = dtF;
            validateRows();
            conf.resizeFonts(this);
            tbZadavani.Focus();
        }


        private void FrmStaje_Load(object sender, EventArgs e)
        {
            this.Location = conf.corner;
        }

        private void btnStorno_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnKeyb_Click_1(object sender, EventArgs e)
        {
            // Nepodporuje emulator.
            if (Environment.OSVersion.ToString().Contains("NT"))
            {
                return;
            }

            conf.switchKeyb();
        }

        private void label4_Click(object sender, EventArgs e)
        {
            FrmDialog dialog = new FrmDialog(conf, conf.version, conf.pdaServerIP + ":" + conf.pdaServerPort);
            dialog.ShowDialog();
            dialog.Dispose();
        }


        private void tbZadavani_TextChanged(object sender, EventArgs e)
        {
            dtF.Clear();
            String hledat = escapeFilter(tbZadavani.Text);
            // Matches the typed text anywhere in ID or NAZEVD; NAZEV, the column the grid shows,
            // is not searched.
            dt.Select("ID like '%" + hledat + "%' OR NAZEVD like '%" + hledat + "%'").CopyToDataTable<DataRow>(dtF, LoadOption.OverwriteChanges);
            validateRows();
            tbZadavani.Focus();
        }

        /// <summary>
        /// Escapes text for a DataTable LIKE pattern: '*', '%', '[' and ']' are wrapped in brackets
        /// and a quote is doubled. So "5*" becomes "5[*]" and "O'B" becomes "O''B", and typed
        /// wildcards match literally.
        /// </summary>
        private static String escapeFilter(String text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                {
                    sb.Append('[').Append(c).Append(']');
                }
                else if (c == '\'')
                {
                    sb.Append("''");
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }


        /// <summary>
        /// With no rows, the select button is disabled and the last selection is left as it was.
        /// With exactly one row, that row is taken at once and DialogResult is set to OK, which
        /// ends a modal ShowDialog. With more rows, the first row is highlighted.
        /// </summary>
        private void validateRows()
        {
            btnSelect.Enabled = (dtF.Rows.Count > 0);
            if (dtF.Rows.Count == 1)
            {
                selectedStajID = dtF.Rows[0].ItemArray[0].ToString();
                selectedStajNazev = dtF.Rows[0].ItemArray[1].ToString();
                DialogResult = DialogResult.OK;
            }
            else if (dtF.Rows.Count > 0)
            {
                dgTabulka.Select(0);
            }
        }



        private void dgTabulka_CurrentCellChanged(object sender, EventArgs e)
        {
            // Keeps the highlight on the current row after a tap or an arrow move, and returns
            // focus to the text box so typing can continue.
            dgTabulka.Select(dgTabulka.CurrentRowIndex);
            tbZadavani.Focus();
        }

        private void dgTabulka_DoubleClick(object sender, EventArgs e)
        {
        }

        private void tbZadavani_KeyDown(object sender, KeyEventArgs e)
        {
            // Up and Down are consumed so the text box keeps focus while they move the grid
            // cursor, down to the last row of the list.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                e.Handled = true;
            }
            if (e.KeyCode == Keys.Up && dgTabulka.CurrentRowIndex > 0)
            {
                // The old row is unselected here; the CurrentCellChanged handler then highlights
                // the new current row.
                dgTabulka.UnSelect(dgTabulka.CurrentRowIndex);
                dgTabulka.CurrentRowIndex -= 1;
            }
            else if (e.KeyCode == Keys.Down && dgTabulka.CurrentRowIndex < dtF.Rows.Count - 1)
            {
                dgTabulka.UnSelect(dgTabulka.CurrentRowIndex);
                dgTabulka.CurrentRowIndex += 1;
            }

        }

        private void tbZadavani_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                SelectCurrent();
            }
        }

        private void SelectCurrent()
        {
            // Reads the first two grid columns, ID and NAZEV, of the current row. With an empty
            // list nothing is set and the form stays open.
            if (dtF.Rows.Count > 0)
            {
                selectedStajID = dgTabulka[dgTabulka.CurrentRowIndex, 0].ToString();
                selectedStajNazev = dgTabulka[dgTabulka.CurrentRowIndex, 1].ToString();
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            SelectCurrent();   
        }

    }
}
