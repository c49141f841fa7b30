/*
 * Wraps one SQL Server Compact database file behind one connection and one shared command object,
 * whose CommandText most methods overwrite on each call. The constructor opens the file with File
 * Mode=shared read. If that fails with a message mentioning PInvoke or versions, it unpacks a CAB
 * from a zip beside the executable, installs it and tries once more, ignoring a second failure.
 * With doklady set, it then reads the schema version from skonfig and runs the missing upgrade
 * steps. Reads come back as string grids (NULL as "") or are loaded into a DataTable, and writes
 * return affected row counts. Errors in either become empty results or 0.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.Zip;

namespace MilkLivePDAClient
{
    /// <summary>
    /// Interface třída mezi aplikací a SQL
    /// </summary>
    public class ODBCinterface
    {
        internal SqlCeConnection oleCon;
        internal SqlCeCommand oleComm;
        SqlCeDataReader oleDR;
        /// <summary>
        /// The schema version this code expects; upgradeDB writes it into skonfig after its steps
        /// have run.
        /// </summary>
        internal int dokladyVerze = 103;

        public ODBCinterface(String file, bool doklady) // Konstruktor - osamostatněn postup sdb
        {
            try
            {
                // Inicializace oleDB
                oleCon = new SqlCeConnection();
                oleCon.ConnectionString = "Data Source=" + file +
                 ";File Mode=shared read;Persist Security Info=False;";
                oleComm = new SqlCeCommand();
                oleComm.Connection = oleCon;
                oleComm.CommandTimeout = 0;
                oleCon.Open();
            }
            catch (Exception ex)
            {
                // Only these two error texts lead to the reinstall. Any other failure leaves
                // oleCon unopened, and later calls try to open it again.
                if (ex.Message.Contains("PInvoke") || ex.Message.Contains("versions"))
                {
                    Application.DoEvents();
                    String zipFile = Assembly.GetExecutingAssembly().GetName().CodeBase.Replace("file:///", "").Replace("/", "\\").Replace("MilkLivePDAClient.exe", "sqlce.wce5.armv4i.zip");
                    String tempDir = zipFile.Replace("sqlce.wce5.armv4i.zip", "");
                    unzip(zipFile, tempDir);
                    String cabFile = zipFile.Replace("sqlce.wce5.armv4i.zip", "sqlce.wce5.armv4i.cab");

                    Process p = new Process();
                    Application.DoEvents();

                    // wceload with /silent installs the CAB without prompts; where wceload is
                    // absent, the CAB file itself is started. WaitForExit makes the retry below
                    // run only after that process ends.
                    if (File.Exists("\\Windows\\wceload.exe"))
                    {
                        p.StartInfo = new ProcessStartInfo("\\Windows\\wceload.exe", "/silent \"" + cabFile + "\"");
                        p.Start();
                        p.WaitForExit();
                    }
                    else
                    {
                        p.StartInfo = new ProcessStartInfo(cabFile, "");
                        p.Start();
                        p.WaitForExit();
                    }
                    p.Dispose();
                    // A failure here is ignored; oleCon then stays closed, and each query method
                    // tries Open again before running.
                    try
                    {                   // Inicializace oleDB
                        oleCon = new SqlCeConnection();
                        oleCon.ConnectionString = "Data Source=" + file +
                         ";File Mode=shared read;Persist Security Info=False;";
                        oleComm = new SqlCeCommand();
                        oleComm.Connection = oleCon;
                        oleComm.CommandTimeout = 0;
                        oleCon.Open();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            if (doklady) { checkDB(); }
        }

        internal void checkDB()
        {
            // Also runs when opening failed. Both an empty and a failed read give a zero-length
            // array, so the upgrade is skipped; otherwise the first row's verze is parsed as the
            // stored version.
            String[,] sqlVar = execSQL("SELECT verze from skonfig");
            if (sqlVar.Length > 0)
            {
                int ver = int.Parse(sqlVar[0, 0]);
                upgradeDB(ver, dokladyVerze);
            }
        }

        /// <summary>
        /// Each case falls through to the next with goto, so every step from the stored version up
        /// runs in order. For example, ver 101 creates UzavreneStaje and LastPozice and then writes
        /// verze=103. Any other value, including the current one, only rewrites verze with now.
        /// </summary>
        private void upgradeDB(int ver, int now)
        {
            try
            {
                switch (ver)
                {
                    case 100:
                        // updSQL gives 0 for a failed step, which throws to the catch below, so the
                        // version is not bumped and the upgrade runs again at the next start.
                        if (updSQL("ALTER TABLE Vzorky add ChybiUsZnamka bit null") == 0) throw new Exception();
                        goto case 101;
                    case 101:
                        if (updSQL("CREATE TABLE [UzavreneStaje] ([RefChov] nvarchar(12) null)") == 0) throw new Exception();
                        goto case 102;
                    case 102:
                        if (updSQL("CREATE TABLE [LastPozice] ([Pozice] int null)") == 0) throw new Exception();
                        goto default;
                    default:
                        updSQL("update skonfig set verze=" + now);
                        break;
                }
            }
            catch (Exception)
            {
                // Pokud se to nezdaří, pravděpodobně již ostatní aplikace bezi, probíhá updgrade, ...
                MessageBox.Show("Aktualizace databáze se nezdařila, příčinou může být např. vícekrát spuštěná aplikace.");
            }
        }

        /// <summary>
        /// Brings a column to the requested type and length, using canNull only when it adds or
        /// alters the column. It returns true when nothing had to change or every statement it ran
        /// succeeded. A length of 0 adds no size clause, so "int" with 0 stays "int", while
        /// "nvarchar" with 20 becomes "nvarchar(20)".
        /// </summary>
        internal bool addOrChangeColumn(String table, String name, String datatype, int length, bool canNull)
        {
            String size = "(" + length + ")";
            if (size == "(0)") { size = ""; }

            String[,] val = execSQL("SELECT DATA_TYPE, CHARACTER_MAXIMUM_LENGTH FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME='" + table + "' AND COLUMN_NAME='" + name + "'");
            // A different type name, compared ignoring case, leads to the column being dropped and
            // re-added, so its stored values are lost. True needs both statements to succeed.
            if (val.GetLength(0) == 1 && val[0, 0].ToLower() != datatype.ToLower())
            {
                // existující změněn datatyp - odstranění a vytvoření nového
                int vys = 0;
                // updSQLtry does not reopen the connection; the execSQL lookup above has already
                // tried to open it.
                vys += updSQLtry("ALTER TABLE " + table + " DROP COLUMN " + name);
                vys += updSQLtry("ALTER TABLE " + table + " ADD " + name + " " + datatype + size + (canNull ? " null" : " not null"));
                return vys == 2;
            }
            // No row means the column is missing; a failed lookup also returns no rows, so it
            // leads to an ADD as well.
            if (val.GetLength(0) == 0)
            {
                int vys = 0;
                vys += updSQLtry("ALTER TABLE " + table + " ADD " + name + " " + datatype + size + (canNull ? " null" : " not null"));
                return vys == 1;
            }
            // Only nvarchar columns are compared for length, against CHARACTER_MAXIMUM_LENGTH, and
            // they are changed in place with ALTER COLUMN.
            if (datatype == "nvarchar" && length != int.Parse(val[0, 1]))
            {
                int vys = 0;
                vys += updSQLtry("ALTER TABLE " + table + " ALTER COLUMN " + name + " " + datatype + size + (canNull ? " null" : " not null"));
                return vys == 1;
            }
            return true;
        }

        /// <summary>
        /// Writes each zip entry to path plus the entry name, replacing any existing file, and
        /// copies in 2048-byte chunks until Read returns 0.
        /// </summary>
        internal void unzip(String filename, String path)
        {
            using (ZipInputStream s = new ZipInputStream(File.OpenRead(filename)))
            {
                ZipEntry theEntry;
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    using (FileStream streamWriter = File.Create(path + theEntry.Name))
                    {
                        int size = 2048;
                        byte[] data = new byte[size];
                        while (true)
                        {
                            size = s.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                streamWriter.Write(data, 0, size);
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        ///  Uvolní systémové prostředky
        /// </summary>
        public void Dispose()
        {
            // Any exception, including one from a field left null, is ignored.
            try
            {
                oleComm.Dispose();
                oleCon.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Provede příkaz a vrátí hodnotu 1. sloupce 1. řádku. Při chybě nebo prázdném vysledku vrací defVal.
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public String execSQLone(String command, String defVal)
        {
            String[,] tmp = execSQL(command);
            // An empty first cell, which is how execSQL returns NULL, is treated like no row, so a
            // NULL value also yields defVal. A count of zero still returns "0".
            if (tmp.GetLength(0) > 0 && tmp[0, 0] != "")
            {
                return tmp[0, 0];
            }
            else
            {
                return defVal;
            }
        }

        /// <summary>
        /// Fce pro získání dat z db...
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public String[,] execSQL(String command)
        {
            // A closed connection is reopened and open errors are ignored. The loop then waits up
            // to 20 times 10 ms, about 200 ms, for the Open state and runs the command either way.
            if (oleCon.State != ConnectionState.Open)
            {
                try
                {
                    oleCon.Open();//if DataBase was closed		
                }
                catch (Exception)
                {
                }
            }
            oleComm.CommandText = command;
            int pocet = 0;
            while ((oleCon.State != ConnectionState.Open) && pocet < 20) //Reset
            {
                System.Threading.Thread.Sleep(10);
                pocet++;
            }
            // Rows are first collected in a list because their count is known only after reading,
            // then copied into a rows-by-FieldCount array; NULL becomes "".
            try //try
            {
                oleDR = oleComm.ExecuteReader();
                List<String[]> rows = new List<string[]>();
                int FieldCount = oleDR.FieldCount;
                Object fieldValue = "";
                String[] tmpRow;

                while (oleDR.Read())
                {
                    tmpRow = new String[FieldCount];
                    for (int i = 0; i < FieldCount; i++)
                    {
                        fieldValue = oleDR.GetValue(i);
                        if (fieldValue != DBNull.Value)
                        {
                            tmpRow[i] = fieldValue.ToString();
                        }
                        else
                        {
                            tmpRow[i] = "";
                        }
                    }
                    rows.Add(tmpRow);
                }
                oleDR.Close();
                String[,] tmp = new String[rows.Count, FieldCount];

                for (int i = 0; i < rows.Count; i++)
                {
                    for (int j = 0; j < FieldCount; j++)
                    {
                        tmp[i, j] = rows[i][j];
                    }
                }
                return tmp;
            }
            catch (Exception) //catch
            {
                // An error yields a 0 by 0 array and an empty result a 0 by FieldCount one; both
                // have Length 0, which is what callers test.
                if (oleDR != null) oleDR.Close();
                return new String[0, 0];
            }
        }

        /// <summary>
        /// Fce pro získání dat z db a převod do DataTable.
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public void execDT(String command, ref DataTable table)
        {
            if (oleCon.State != ConnectionState.Open)
            {
                try
                {
                    oleCon.Open();//if DataBase was closed		
                }
                catch (Exception)
                {
                }
            }
            oleComm.CommandText = command;
            int pocet = 0;
            while ((oleCon.State != ConnectionState.Open) && pocet < 20) //Reset
            {
                System.Threading.Thread.Sleep(10);
                pocet++;
            }
            try //try
            {
                // table.Load adds the rows into the caller's existing table, matching columns by
                // name. Any error is ignored, so the caller gets no signal and keeps whatever the
                // table holds.
                using (SqlCeDataReader dr = oleComm.ExecuteReader())
                    table.Load(dr);
            }
            catch (Exception) //catch
            { }
        }

        /// <summary>
        /// Fce pro vložení dat - počet ovl. řádků, při chybě 0.
        /// </summary>
        /// <param name="command">SQL+parametry</param>
        /// <returns>počet ovl. řádků, při chybě 0</returns>
        public int updSQL(String command)
        {
            if (oleCon.State != ConnectionState.Open)
            {
                try
                {
                    oleCon.Open();//if DataBase was closed		
                }
                catch
                {
                }
            }
            try
            { //try
                // withNulls turns empty comma slots into NULL before the statement is prepared and
                // run. A return of 0 means either an error or a statement that changed no rows.
                command = withNulls(command);

                oleComm.CommandText = command;
                oleComm.Prepare();
                return oleComm.ExecuteNonQuery();
            }
            catch (Exception) //catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Fce pro vložení dat - počet ovl. řádků, při chybě 0.
        /// </summary>
        /// <param name="command">SQL+parametry</param>
        /// <returns>počet ovl. řádků, při chybě 0</returns>
        public int updSQLtry(String command)
        {
            try
            { //try
                command = withNulls(command);

                oleComm.CommandText = command;
                oleComm.Prepare();
                return oleComm.ExecuteNonQuery();
            }
            catch //catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Empty positions in a comma list ("1,,2" or "x=,") outside quoted text and quoted 'NULL'
        /// are rewritten to SQL NULL.
        /// </summary>
        static String withNulls(String command)
        {
            // A quoted literal is matched first and left unchanged, so commas inside text are
            // kept. A comma that directly follows a comma or '=' becomes "NULL,". So
            // "(1,,2,'a,,b')" becomes "(1,NULL,2,'a,,b')", and "x=,y=1" becomes "x=NULL,y=1". An
            // empty last slot before ")" has no comma after it and stays as it is.
            command = Regex.Replace(command, "'[^']*'|(?<=[,=]),", m => m.Value == "," ? "NULL," : m.Value);
            return command.Replace("'NULL'", "NULL");
        }

        /// <summary>
        ///  Odpojení od datového úložiště. (dosud nevyužito)
        /// </summary>
        public void disconnect()
        {
            try
            {
                oleCon.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Navázáni spojení s datový úložištěm
        /// </summary>
        public void connect()
        {
            // Unlike the query methods, a failure to open is thrown to the caller here.
            oleCon.Open();
        }

        /// <summary>
        /// Rychlé vkládání z pole dat. Může být smazána stávající data.
        /// </summary>
        /// <param name="tableName">Tabulka</param>
        /// <param name="data">Data</param>
        /// <param name="deleteFirst">Smazání stávajících dat v tabulce</param>
        /// <returns></returns>
        internal int rawInsert(String tableName, String[,] data, bool deleteFirst)
        {
            // The DELETE result is not checked; with data null, the table is only emptied and 0 is
            // returned.
            if (deleteFirst)
            {
                updSQL("DELETE FROM " + tableName);
            }
            if (data != null)
            {
                int pocet = 0;
                // Rows are inserted one at a time and the sum counts only successes, so 3 rows
                // with one failing give 2.
                for (int i = 0; i < data.GetLength(0); i++)
                {
                    pocet += insertRow(tableName, data, i);
                }
                return pocet;
            }
            return 0;
        }

        private int insertRow(String tableName, String[,] data, int row)
        {
            if (oleCon.State != ConnectionState.Open)
            {
                try
                {
                    oleCon.Open();//if DataBase was closed
                }
                catch
                {
                }
            }
            try
            {
                // A separate command leaves the shared oleComm and its text untouched. Values are
                // bound as @p0, @p1 and so on with no column list, so data must hold one value per
                // table column in table order. Two columns give "INSERT INTO T VALUES (@p0,@p1)".
                using (SqlCeCommand cmd = new SqlCeCommand())
                {
                    cmd.Connection = oleCon;
                    String hData = "";
                    for (int j = 0; j < data.GetLength(1); j++)
                    {
                        String name = "@p" + j;
                        hData = hData + name + ",";
                        String value = data[row, j] ?? "";
                        // A null cell is sent as "" and the text "NULL" as a database null.
                        cmd.Parameters.AddWithValue(name, value == "NULL" ? (object)DBNull.Value : value);
                    }
                    hData = hData.TrimEnd(',');
                    cmd.CommandText = "INSERT INTO " + tableName + " VALUES (" + hData + ")";
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Vložení dat try catch.
        /// </summary>
        /// <param name="command">SqlCommand</param>
        /// <returns>Pro UPDATE vrací počet ovlivněných záznamů, jinak -1, při chybě 0</returns>
        public int tryUpdSQL(String command)
        {
            // Runs the text as given, without withNulls, Prepare or reopening the connection. The
            // error message goes to the console and 0 is returned.
            oleComm.CommandText = command;
            try
            { //try
                return oleComm.ExecuteNonQuery();
            }
            catch (Exception e)
            { //catch
                Console.WriteLine(e.Message);
                return 0;
            }
        }
    }
}
