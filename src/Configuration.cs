/*
 * Holds the client's settings as public fields, saves them as XML in a `.conf` file beside the
 * executable, and can refill them from a server `SETTING` element by reflection. `loadConf` writes
 * the attribute values into the matching fields and then calls `saveConf`, so data from the server
 * is persisted at once. When the OS version string lacks "NT", the constructor starts battery
 * polling: a one-minute timer switches itself off and starts a background worker that reads the
 * charge, and the worker's completion handler repaints every registered battery label and switches
 * the timer back on. `AddBattery` and `StopAnimation` create those labels and register them in
 * `lbList`, and a label leaves the list when its form is disposed. The other members are shared
 * helpers for reading typed XML attributes with fallbacks, formatting numbers, scaling forms and
 * controls by `ratio`, toggling the input panel, and gzip-plus-Base64 compression.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;
using System.IO.Compression;
using System.Data.SqlServerCe;


namespace MilkLivePDAClient
{
    /// <summary>
    /// XmlSerializer writes and reads only the public fields, so those fields form the saved file
    /// format and the internal ones are never stored.
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// Internal, so it is not written to the conf file and `loadConf` cannot overwrite it,
        /// because `Type.GetField(string)` finds only public fields.
        /// </summary>
        internal string version = "1.0.1";

        internal Dictionary<int, string> names = new Dictionary<int, string>();
        /// <summary>
        /// Scale factors for layout: Width multiplies X positions and widths, and Height multiplies
        /// Y positions, heights and font sizes. `resizeFonts(Form)` tests only Width, so a Width of
        /// 1 skips all scaling even when Height differs.
        /// </summary>
        internal SizeF ratio = new SizeF(1, 1);
        /// <summary>
        /// Multiplies the 11 pt Tahoma size of battery labels on the device; the NT branches use a
        /// plain 11 pt font instead.
        /// </summary>
        internal float fontRatio = 1;
        //Server IP adresa:
        public string pdaServerIP = "203.0.113.10";
        //Suffix pro oddělení databáze pro spuštění externího testu NB to je i pro produkci 
        public string suffix = "952";
        //Server Port:
        public int pdaServerPort=3300;
        //Relativní adresář pro vstupní - výstupní data (celý s Flash Disck:\\MilkLive\\)
        public string flashPath = "\\Hard Disk\\";
        /// <summary>
        /// Public string fields like this one are saved to the conf file, and `loadConf` replaces
        /// them when the server sends an attribute with exactly the same name.
        /// </summary>
        public string cisloTechnika = "999";
        public string country = "CZ";
        //Heslo pro konfiguraci (FrmPass):
        public string heslo = "111222333";
        //jak komunikuje s dll
        public string dataPath = "\\Flash Disk\\MilkLive\\";

        /// <summary>
        /// When true, `resizeItem` moves and resizes controls by `ratio` itself, and
        /// `resizeFonts(Form)` skips `Form.Scale`.
        /// </summary>
        internal bool alterScale;
        internal SimplerAES sas;

        /// <summary>
        /// Public bools are serialized, and `loadConf` sets them true only for the exact text
        /// "True"; "true" or "1" from the server gives false.
        /// </summary>
        public bool opakovany;
        /// <summary>
        /// Last battery percentage, written by `bw_DoWork` and read when labels are built or
        /// repainted; it stays 0 until the first poll finishes.
        /// </summary>
        internal int battery;
        /// <summary>
        /// Reading from the previous completion; comparing it with `battery` decides whether the
        /// labels need repainting.
        /// </summary>
        internal int lastBattery;
        public bool skryt;
        public bool obojky;

        /// <summary>
        /// A single worker is reused for every poll. The timer is off while the worker runs, so
        /// only one poll is in flight at a time.
        /// </summary>
        BackgroundWorker bw = new BackgroundWorker();
        /// <summary>
        /// Battery labels to repaint after each poll; entries are removed by the `Disposed`
        /// handlers attached when they are added.
        /// </summary>
        internal List<Label> lbList;
        internal string selectedStaj;
        /// <summary>
        /// Created on first use by `switchKeyb` or `setKeyb`.
        /// </summary>
        internal InputPanel ip;
        /// <summary>
        /// Location given to every form on NT by `resizeFonts(Form)`.
        /// </summary>
        internal Point corner;
        /// <summary>
        /// Together with `alterScale`, decides whether fonts are scaled and whether a form's size
        /// is changed in `resizeFonts(Form)`.
        /// </summary>
        internal bool runOnPC;

        public string staticFile = "";
        public string dokladyFile = "";
        /// <summary>
        /// Internal, so it is not persisted, unlike the two public file fields above.
        /// </summary>
        internal string startPath = "";

        /// <summary>
        /// Created only on the non-NT path of the constructor. The tick and completion handlers
        /// that use it run only on that path.
        /// </summary>
        Timer tmrTO;

        /// <summary>
        /// Mirrors the Win32 SYSTEMTIME layout: eight 16-bit fields in this exact order, passed by
        /// `ref` to `GetSystemTime`/`SetSystemTime`.
        /// </summary>
        public struct SYSTEMTIME
        {
            public short wYear;
            public short wMonth;
            public short wDayOfWeek;
            public short wDay;
            public short wHour;
            public short wMinute;
            public short wSecond;
            public short wMilliseconds;
        }

        /// <summary>
        /// Declared as a class with sequential, blittable fields, so it is marshalled as a pointer
        /// and the native call fills this object in place. The field order must match the native
        /// structure.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class SYSTEM_POWER_STATUS_EX
        {
            public byte ACLineStatus;
            public byte BatteryFlag;
            /// <summary>
            /// 0–100 when known; 255 means the level is unknown, and `GetBatteryLifePercent`
            /// retries on that value.
            /// </summary>
            public byte BatteryLifePercent;
            public byte Reserved1;
            public uint BatteryLifeTime;
            public uint BatteryFullLifeTime;
            public byte Reserved2;
            public byte BackupBatteryFlag;
            public byte BackupBatteryLifePercent;
            public byte Reserved3;
            public uint BackupBatteryLifeTime;
            public uint BackupBatteryFullLifeTime;
        }


        /// <summary>
        /// Index and flag for the window extended style; `StopAnimation` ORs the flag into the
        /// style it reads with this index.
        /// </summary>
        const int
            WS_EX_NOANIMATION = 0x04000000,
            GWL_EX_STYLE = -20;

        internal const int
            X = 20, Y = 20;


        /// <summary>
        /// Windows CE imports from coredll; every caller in this class reaches them only after the
        /// "NT" check has failed.
        /// </summary>
        [DllImport("Coredll.dll", SetLastError = true)]
        static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        [DllImport("coredll.dll", SetLastError = true)]
        static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        /// <summary>
        /// Both time functions work in UTC, which is why `NastavSystemovyCas` converts the local
        /// time first.
        /// </summary>
        [DllImport("coredll.dll")]
        static extern void GetSystemTime(ref  SYSTEMTIME lpSystemTime);

        [DllImport("coredll.dll")]
        static extern uint SetSystemTime(ref SYSTEMTIME lpSystemTime);

        [DllImport("Coredll.dll")]
        private static extern int SetSystemPowerState(string psState, int StateFlags, int Options);

        /// <summary>
        /// Returns 1 on success; passing `true` for `fUpdate` asks for a fresh reading instead of a
        /// cached one.
        /// </summary>
        [DllImport("coredll")]
        static extern uint GetSystemPowerStatusEx(SYSTEM_POWER_STATUS_EX lpSystemPowerStatus, bool fUpdate);

        /// <summary>
        /// Public double, so `loadConf` can set it from server text after '.' is replaced by ','.
        /// </summary>
        public double maxFactor = 10;

        /// <summary>
        /// Builds the helper object and the label list for every instance. Only on non-NT systems
        /// does it also start the first battery reading at once and arm the one-minute timer for
        /// later readings.
        /// </summary>
        public Configuration()
        {
            sas = new SimplerAES();
            // An OS version string containing "NT" is taken as desktop Windows, and the same test
            // recurs in the keyboard, battery and scaling methods.
            if (!Environment.OSVersion.ToString().Contains("NT"))
            {
                tmrTO = new Timer();
                // 60000 ms, so about one minute passes between polls.
                tmrTO.Interval = 60000;
                tmrTO.Tick += new EventHandler(tmrTO_Tick);
                tmrTO.Enabled = true;
                bw.DoWork += new DoWorkEventHandler(bw_DoWork);
                bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
                // Starts the first reading now rather than waiting a minute for the first tick.
                bw.RunWorkerAsync();
            }
            lbList = new List<Label>();
        }

        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The labels are redrawn only when the level has changed since the last poll. A label
            // leaves the list when its form is disposed.
            if (battery != lastBattery)
            {
                // Same colour bands as `AddBattery`: above 50 green, 21–50 orange, 20 or less red;
                // for example 50 gives orange and 20 gives red.
                foreach (Label lb in lbList)
                {
                    // An exception from one label is swallowed, so the remaining labels are still
                    // updated.
                    try
                    {
                        lb.Text = battery.ToString();
                        if (battery > 50)
                        {
                            lb.BackColor = System.Drawing.Color.Green;
                        }
                        else if (battery > 20)
                        {
                            lb.BackColor = System.Drawing.Color.Orange;
                        }
                        else
                        {
                            lb.BackColor = System.Drawing.Color.Red;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            // Stored for the next comparison, so an unchanged level causes no repaint next time.
            lastBattery = battery;
            // Re-arms the timer that `tmrTO_Tick` disabled, so the next poll comes one interval
            // after this one finished.
            tmrTO.Enabled = true;
        }

        /// <summary>
        /// Runs on the worker thread and only stores a number; labels are touched later in the
        /// completion handler.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            battery = (int)GetBatteryLifePercent();
        }

        /// <summary>
        /// Makes at most three native calls. A failed call returns 0 at once, and a reading of 255
        /// is retried. Trace: 255, 255, 80 returns 80 on the third call; three readings of 255
        /// leave n at 3, end the loop and return 0.
        /// </summary>
        public static uint GetBatteryLifePercent()
        {
            // One structure is reused across attempts; each call refreshes it.
            SYSTEM_POWER_STATUS_EX sps = new SYSTEM_POWER_STATUS_EX();
            int n = 0;

            do
            {
                uint result = GetSystemPowerStatusEx(sps, true);
                if (result == 1)
                {
                    if (sps.BatteryLifePercent != 255)
                    {
                        return sps.BatteryLifePercent;
                    }
                }
                else
                {
                    return 0;
                }
                n++;
            } while (sps.BatteryLifePercent == 255 && n < 3);
            return 0;
        }

        /// <summary>
        /// Places a 30×20 label at x 210 on the form's top edge. On NT it shows a blue "PC" and is
        /// not registered, so it is never updated. Otherwise it shows the current level and joins
        /// `lbList`.
        /// </summary>
        internal void AddBattery(Form frm)
        {
            Label lb = new Label();
            lb.Bounds = new System.Drawing.Rectangle(210, 0, 30, 20);

            lb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            frm.Controls.Add(lb);
            // Font scaled by `fontRatio`; the NT branch below replaces it with an unscaled one.
            lb.Font = new Font("Tahoma", 11f * fontRatio, System.Drawing.FontStyle.Bold);

            if (System.Environment.OSVersion.ToString().Contains("NT"))
            {
                lb.Text = "PC";
                lb.BackColor = System.Drawing.Color.Blue;
                lb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                lb.Font = new Font("Tahoma", 11f, System.Drawing.FontStyle.Bold);
                return;
            }

            // Uses the level from the latest poll, which is 0 before the first poll completes.
            lb.Text = battery.ToString();
            if (battery > 50)
            {
                lb.BackColor = System.Drawing.Color.Green;
            }
            else if (battery > 20)
            {
                lb.BackColor = System.Drawing.Color.Orange;
            }
            else
            {
                lb.BackColor = System.Drawing.Color.Red;
            }
            

            // Without this, a disposed form's label would stay in the list and keep receiving
            // updates.
            frm.Disposed += delegate { lbList.Remove(lb); };
            lbList.Add(lb);
        }


        /// <summary>
        /// Disables the timer before starting the worker, so no further tick starts a poll until
        /// the completion handler re-enables it.
        /// </summary>
        void tmrTO_Tick(object sender, EventArgs e)
        {
            tmrTO.Enabled = false;
            bw.RunWorkerAsync();
        }

        internal static string confPath()
        {
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase.Replace(".exe", ".conf").Replace(".EXE", ".conf").Replace("file:///", "").Replace("/", "\\");
        }

        /// <summary>
        /// Writes every public field to the path from `confPath`. `FileMode.Create` overwrites an
        /// existing file. Any exception is caught and shown in a modal dialog, and the caller
        /// receives no error.
        /// </summary>
        public void saveConf()
        {
            try
            {
                string path = confPath();
                XmlSerializer mySerializer = new XmlSerializer(typeof(Configuration));
                // The dialog text on an exception gives a second running copy of the application as
                // one possible cause.
                using (FileStream myWriter = new FileStream(path, FileMode.Create))
                    mySerializer.Serialize(myWriter, this);
            }
            catch (Exception ex)
            {
                FrmDialog frm = new FrmDialog(this , "Chyba ukládání nastavení", "Nepodařilo se uložit nastavení aplikace, které je uloženo přímo v terminálu. Příčinou může být například vícekrát spuštěná aplikace.", 2);
                frm.ShowDialog();
                frm.Dispose();
            }
        }

        /// <summary>
        /// Keeps a leading "*" and rewrites the rest through `double.Parse` and `ToString` under
        /// the current culture. Example: "*007" gives "*7". Unparsable text such as "abc" or a bare
        /// "*" gives "0", and any prefix is dropped.
        /// </summary>
        internal string FormatNumber(string number)
        {
            string prefix = "";
            if (number.StartsWith("*"))
            {
                prefix = number[0].ToString();
                number = number.Substring(1);
            }
            double num;
            string sout;
            try
            {
                num = double.Parse(number);
                sout = prefix + num.ToString();
            }
            catch
            {
                sout = "0";
            }

            return sout;
        }

        /// <summary>
        /// Flips the soft input panel on the device and does nothing on NT. The panel is created on
        /// first use, and any exception is ignored.
        /// </summary>
        internal void switchKeyb()
        {
            if (System.Environment.OSVersion.ToString().Contains("NT"))
            {
                return;
            }
            try
            {
                if (ip == null) ip = new InputPanel();
                ip.Enabled = !ip.Enabled;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same as `switchKeyb`, but it sets an explicit state instead of toggling.
        /// </summary>
        internal void setKeyb(bool enabled)
        {
            if (System.Environment.OSVersion.ToString().Contains("NT"))
            {
                return;
            }
            try
            {
                if (ip == null) ip = new InputPanel();
                ip.Enabled = enabled;
            }
            catch
            {
            }
        }

        /// <summary>
        /// '.' is turned into ',' before parsing, so under a culture with a comma decimal separator
        /// "12.5" and "12,5" both give 12.5. A missing attribute or bad text gives 0.
        /// </summary>
        internal Double getValueDouble(XmlNode xn, string attr)
        {
            try
            {
                if (xn.Attributes[attr] != null)
                {
                    return Double.Parse(xn.Attributes[attr].Value.Replace('.', ','));
                }
                else
                {
                    return 0;
                }
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// A missing attribute makes the indexer return null, and the resulting exception is
        /// caught, so a missing attribute and unparsable text both give -1.
        /// </summary>
        public long getValueLong(XmlNode xn, string name)
        {
            try
            {
                return long.Parse(xn.Attributes[name].Value);
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// The attribute holds DateTime ticks, the count of 100 ns intervals since year 1, so "0"
        /// gives DateTime.MinValue. Missing or bad input gives today at midnight.
        /// </summary>
        internal DateTime getValueDate(XmlNode xn, string attr)
        {
            try
            {
                if (xn.Attributes[attr] != null)
                {
                    return new DateTime(long.Parse(xn.Attributes[attr].Value));
                }
                else
                {
                    return DateTime.Today;
                }
            }
            catch
            {
                return DateTime.Today;
            }
        }

        /// <summary>
        /// Builds `numDec` zeros, for example "00" for 2. Zero is handled apart: with `decComp` it
        /// gives "0," plus the zeros ("0,00") using a literal comma, otherwise "0". Other numbers
        /// use "#,0.00", or "#,0.##" when `decComp` is false, so trailing decimals are dropped. For
        /// example, 1234.5 shows one decimal digit with '#' but two with '0', using the culture's
        /// separators.
        /// </summary>
        internal string formatNumber(double number, bool decComp, int numDec)
        {
            string dec2 = "";
            for (int i = 0; i < numDec; i++)
            {
                dec2 += "0";
            }
            if (number == 0)
            {
                if (decComp)
                {
                    return "0," + dec2;
                }
                return "0";
            }
            else
            {
                if (!decComp)
                {
                    dec2 = dec2.Replace('0', '#');
                }
                return String.Format("{0:#,0." + dec2 + "}", number);
            }

        }

        /// <summary>
        /// Parses like `getValueDouble` and then formats; a missing or bad attribute is formatted
        /// as zero, for example "0,00" with `decComp` and `numDec` 2.
        /// </summary>
        internal string getValueDoubleFormat(XmlNode xn, string attr, bool decComp, int numDec)
        {
            Double number = 0;
            try
            {
                if (xn.Attributes[attr] != null)
                {
                    number = Double.Parse(xn.Attributes[attr].Value.Replace('.', ','));
                }
            }
            catch
            {
            }


            return formatNumber(number,decComp, numDec);
        }

        /// <summary>
        /// Negates the parsed value before formatting. An attribute of "0" becomes -0.0, which
        /// still equals 0 and takes the zero branch.
        /// </summary>
        internal string getValueDoubleFormatNeg(XmlNode xn, string attr, bool decComp, int numDec)
        {
            Double number = 0;
            try
            {
                if (xn.Attributes[attr] != null)
                {
                    number = -Double.Parse(xn.Attributes[attr].Value.Replace('.', ','));
                }
            }
            catch
            {
            }

            return formatNumber(number,decComp, numDec);
        }


        /// <summary>
        /// Reads ticks and formats them as "d.M.yy", so day and month are not padded and the year
        /// has two digits. A missing or bad attribute gives an empty string instead of today.
        /// </summary>
        internal string getValueDateFormat(XmlNode xn, string attr)
        {
            DateTime cDate = new DateTime();
            try
            {
                cDate = new DateTime(long.Parse(xn.Attributes[attr].Value));
            }
            catch (Exception ex)
            {
                return "";
            }
            return cDate.ToString("d.M.yy");
        }

        /// <summary>
        /// A missing attribute or unparsable text gives -1, which cannot be told apart from a
        /// stored -1.
        /// </summary>
        internal int getValueInt(XmlNode xn, string attr)
        {
            try
            {
                if (xn.Attributes[attr] != null)
                {
                    return int.Parse(xn.Attributes[attr].Value.Replace('.', ','));
                }
                else
                {
                    return -1;
                }
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// True for "true" in any letter case or for "1"; a missing attribute or any other text
        /// gives false.
        /// </summary>
        internal bool getValueBool(XmlNode xn, string attr)
        {
            return xn.Attributes[attr] != null && (xn.Attributes[attr].Value.ToLower() == "true" || xn.Attributes[attr].Value == "1");
        }

        /// <summary>
        /// A missing attribute gives an empty string rather than null.
        /// </summary>
        internal String getValue(XmlNode xn, string attr)
        {
            if (xn.Attributes[attr] != null)
            {
                return xn.Attributes[attr].Value;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Exact comparison against each comma-separated item, with no trimming, so "b" is not
        /// found in "a, b". An empty key matches an empty list, because splitting "" yields one
        /// empty item.
        /// </summary>
        public Boolean isIN(String key, String list)
        {
            String[] items = list.Split(',');
            foreach (String pattern in items)
            {
                if (key == pattern)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Compares the decimal text of the key, so 5 matches in "3,5,7" but not in "05".
        /// </summary>
        public Boolean isIN(int key, String list)
        {
            String[] items = list.Split(',');
            foreach (String pattern in items)
            {
                if (key.ToString() == pattern)
                {
                    return true;
                }
            }
            return false;
        }

        //komprimovat a dekomprimovat soubor
        public String Compress(String text)
        {
            // The output is Base64 of a 4-byte `BitConverter` length of the UTF-8 input, followed
            // by the gzip data; "abc", for example, is prefixed with the length 3.
            byte[] uncompressedBytes = System.Text.Encoding.UTF8.GetBytes(text);

            MemoryStream ms = new MemoryStream();
            // `leaveOpen` is true, so disposing the gzip stream flushes its final bytes into `ms`
            // while `ms` stays readable.
            using (GZipStream cs = new GZipStream(ms, CompressionMode.Compress, true))
            {
                cs.Write(uncompressedBytes, 0, uncompressedBytes.Length);
            }
            // Rewinds the stream, because writing left the position at the end.
            ms.Position = 0;
            MemoryStream outStream = new MemoryStream();

            byte[] compressedBytes = new byte[ms.Length];
            ms.Read(compressedBytes, 0, compressedBytes.Length);

            byte[] gZipBuffer = new byte[compressedBytes.Length + 4];
            System.Buffer.BlockCopy(compressedBytes, 0, gZipBuffer, 4, compressedBytes.Length);
            // The length is written after the data into the first four bytes that the earlier copy
            // left free.
            System.Buffer.BlockCopy(System.BitConverter.GetBytes(uncompressedBytes.Length), 0, gZipBuffer, 0, 4);
            return System.Convert.ToBase64String(gZipBuffer);
        }

        /// <summary>
        /// Asks the server for "SETTINGS" through `pc` and takes the first SETTING element. Each
        /// attribute is written into the public field of the same name: bool is true only for
        /// "True", int is parsed, double has '.' replaced by ','. Any other field type gets the raw
        /// string. Returns false only when there is no response or no element, and true even when
        /// no attribute matched.
        /// </summary>
        internal Boolean loadConf(phCommSync pc, Boolean off, ProgressBar pb, Label lbPos, Label lbOp)
        {
            if (lbOp != null)
            {
                lbOp.Text = "Načítám nastavení aplikace ze serveru...";
                lbOp.Refresh();
            }
            XmlDocument doc = pc.getResponseOnline(pc.convertToXml("SETTINGS"), false, pb, lbPos, lbOp);
            if (doc == null)
            {
                return false;
            }
            // The `XmlNodeList` indexer returns null when the list is empty, which the next check
            // catches.
            XmlNode xn = doc.GetElementsByTagName("SETTING")[0];
            if (xn == null)
            {
                return false;
            }
            System.Type type = this.GetType();
            foreach (XmlAttribute attr in xn.Attributes)
            {
                try
                {
                    // An unknown name makes `field` null and the resulting exception is swallowed,
                    // as are parse and type errors, so bad attributes are skipped one by one.
                    System.Reflection.FieldInfo field = type.GetField(attr.Name);
                    if (field.FieldType == typeof(Boolean))
                    {
                        field.SetValue(this, attr.Value == "True");
                    }
                    else if (field.FieldType == typeof(int))
                    {
                        field.SetValue(this, int.Parse(attr.Value));
                    }
                    else if (field.FieldType == typeof(double))
                    {
                        field.SetValue(this, double.Parse(attr.Value.Replace('.', ',')));
                    }
                    else
                    {
                        // Fits string fields; for any other type `SetValue` throws and the
                        // attribute is skipped.
                        field.SetValue(this, attr.Value);
                    }
                }
                catch
                {
                }

            }
            //uložit načtené
            this.saveConf();
            if (lbOp != null)
            {
                lbOp.Text = "Konfigurace načtena";
                lbOp.Refresh();
            }
            return true;
        }

        /// <summary>
        /// Converts local time to UTC because `SetSystemTime` expects UTC. Milliseconds and day of
        /// week stay 0, and the native result is not checked.
        /// </summary>
        private void NastavSystemovyCas(DateTime dt)
        {
            dt = TimeZone.CurrentTimeZone.ToUniversalTime(dt);
            SYSTEMTIME st = new SYSTEMTIME();
            st.wYear = (short)dt.Year;
            st.wMonth = (short)dt.Month;
            st.wDay = (short)dt.Day;
            st.wHour = (short)dt.Hour;
            st.wMinute = (short)dt.Minute;
            st.wSecond = (short)dt.Second;
            try
            {
                SetSystemTime(ref st);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Any parse failure, including null input, gives -1.
        /// </summary>
        public int parseInt(string input)
        {
            try
            {
                return int.Parse(input);
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Normalizes "true" in any case, or "1", to "True", the only spelling `loadConf` treats as
        /// true. A null input throws, because `ToLower` is called on it.
        /// </summary>
        public string getBool(string input)
        {
            if (input.ToLower() == "true" || input == "1")
            {
                return "True";
            }
            else
            {
                return "False";
            }
        }

        public bool parseBool(string input)
        {
            if (input.ToLower() == "true" || input == "1")
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Same '.'-to-',' conversion as `getValueDouble`; a failure gives 0.
        /// </summary>
        public double parseDouble(string input)
        {
            try
            {
                return double.Parse(input.Replace('.', ','));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Each cell is followed by '^' and each row ends with '~', so {{"a","b"},{"c","d"}} gives
        /// "a^b^~c^d^~". Cells are not escaped, and an empty array gives "".
        /// </summary>
        public string Arr2Seq2D_CE_safe(string[,] data)
        {
            // Proměnná do které se přiřadí všechny záznamy
            StringBuilder sb_out = new StringBuilder();

            // Procházej první rozměr pole
            for (int i = 0; i < data.GetLength(0); i++)
            {
                // Procházej druhý rozměr pole
                for (int j = 0; j < data.GetLength(1); j++)
                {
                    // "Přidat k vnitřní věci"
                    sb_out.Append(data[i, j] + '^');
                }
                // Přidat na konec - Marker konce věcí
                sb_out.Append('~');
            }

            // Vrátit výsledek
            return sb_out.ToString();
        }

        /// <summary>
        /// Matches the exact runtime type, so subclasses and unlisted controls are left alone.
        /// Fonts are scaled by `ratio.Height` when `runOnPC` or `alterScale` is set, and bounds
        /// only when `alterScale` is set. The int casts truncate: X 15 with Width 1.5 becomes 22.
        /// Any exception is ignored.
        /// </summary>
        private void resizeItem(object item)
        {
            try
            {
                if (item.GetType() == typeof(Label))
                {

                    if (runOnPC || alterScale)
                    {
                        ((Label)item).Font = new Font(((Label)item).Font.Name, ((Label)item).Font.Size * ratio.Height, ((Label)item).Font.Style);
                    }
                    if (alterScale)
                    {
                        ((Label)item).Location = new System.Drawing.Point((int)(((Label)item).Location.X * ratio.Width), (int)(((Label)item).Location.Y * ratio.Height));
                        ((Label)item).Size = new Size((int)(((Label)item).Size.Width * ratio.Width), (int)(((Label)item).Size.Height * ratio.Height));
                    }
                }
                else if (item.GetType() == typeof(TrackBar))
                {
                    if (alterScale)
                    {
                        ((TrackBar)item).Location = new System.Drawing.Point((int)(((TrackBar)item).Location.X * ratio.Width), (int)(((TrackBar)item).Location.Y * ratio.Height));
                        ((TrackBar)item).Size = new Size((int)(((TrackBar)item).Size.Width * ratio.Width), (int)(((TrackBar)item).Size.Height * ratio.Height));
                    }
                }
                else if (item.GetType() == typeof(PictureBox))
                {
                    if (alterScale)
                    {
                        ((PictureBox)item).Location = new System.Drawing.Point((int)(((PictureBox)item).Location.X * ratio.Width), (int)(((PictureBox)item).Location.Y * ratio.Height));
                        ((PictureBox)item).Size = new Size((int)(((PictureBox)item).Size.Width * ratio.Width), (int)(((PictureBox)item).Size.Height * ratio.Height));
                    }
                }
                else if (item.GetType() == typeof(LinkLabel))
                {
                    if (runOnPC || alterScale)
                    {
                        ((LinkLabel)item).Font = new Font(((LinkLabel)item).Font.Name, ((LinkLabel)item).Font.Size * ratio.Height, ((LinkLabel)item).Font.Style);
                    }
                    if (alterScale)
                    {
                        ((LinkLabel)item).Location = new System.Drawing.Point((int)(((LinkLabel)item).Location.X * ratio.Width), (int)(((LinkLabel)item).Location.Y * ratio.Height));
                        ((LinkLabel)item).Size = new Size((int)(((LinkLabel)item).Size.Width * ratio.Width), (int)(((LinkLabel)item).Size.Height * ratio.Height));
                    }
                }
                else if (item.GetType() == typeof(Button))
                {
                    if (runOnPC || alterScale)
                    {
                        ((Button)item).Font = new Font(((Button)item).Font.Name, ((Button)item).Font.Size * ratio.Height, ((Button)item).Font.Style);
                    }
                    if (alterScale)
                    {
                        ((Button)item).Location = new System.Drawing.Point((int)(((Button)item).Location.X * ratio.Width), (int)(((Button)item).Location.Y * ratio.Height));
                        ((Button)item).Size = new Size((int)(((Button)item).Size.Width * ratio.Width), (int)(((Button)item).Size.Height * ratio.Height));
                    }
                }
                else if (item.GetType() == typeof(CheckBox))
                {
                    if (runOnPC || alterScale)
                    {
                        ((CheckBox)item).Font = new Font(((CheckBox)item).Font.Name, ((CheckBox)item).Font.Size * ratio.Height, ((CheckBox)item).Font.Style);
                    }
                    if (alterScale)
                    {
                        ((CheckBox)item).Location = new System.Drawing.Point((int)(((CheckBox)item).Location.X * ratio.Width), (int)(((CheckBox)item).Location.Y * ratio.Height));
                        ((CheckBox)item).Size = new Size((int)(((CheckBox)item).Size.Width * ratio.Width), (int)(((CheckBox)item).Size.Height * ratio.Height));
                    }
                }
                else if (item.GetType() == typeof(TextBox))
                {
                    if (runOnPC || alterScale)
                    {
                        ((TextBox)item).Font = new Font(((TextBox)item).Font.Name, ((TextBox)item).Font.Size * ratio.Height, ((TextBox)item).Font.Style);
                    }
                    if (alterScale)
                    {
                        ((TextBox)item).Location = new System.Drawing.Point((int)(((TextBox)item).Location.X * ratio.Width), (int)(((TextBox)item).Location.Y * ratio.Height));
                        ((TextBox)item).Size = new Size((int)(((TextBox)item).Size.Width * ratio.Width), (int)(((TextBox)item).Size.Height * ratio.Height));
                    }
                }
                else if (item.GetType() == typeof(ComboBox))
                {
                    if (runOnPC || alterScale)
                    {
                        ((ComboBox)item).Font = new Font(((ComboBox)item).Font.Name, ((ComboBox)item).Font.Size * ratio.Height, ((ComboBox)item).Font.Style);
                    }
                    if (alterScale)
                    {
                        ((ComboBox)item).Location = new System.Drawing.Point((int)(((ComboBox)item).Location.X * ratio.Width), (int)(((ComboBox)item).Location.Y * ratio.Height));
                        ((ComboBox)item).Size = new Size((int)(((ComboBox)item).Size.Width * ratio.Width), (int)(((ComboBox)item).Size.Height * ratio.Height));
                    }
                }
                else if (item.GetType() == typeof(RadioButton))
                {
                    if (runOnPC || alterScale)
                    {
                        ((RadioButton)item).Font = new Font(((RadioButton)item).Font.Name, ((RadioButton)item).Font.Size * ratio.Height, ((RadioButton)item).Font.Style);
                    }
                    if (alterScale)
                    {
                        ((RadioButton)item).Location = new System.Drawing.Point((int)(((RadioButton)item).Location.X * ratio.Width), (int)(((RadioButton)item).Location.Y * ratio.Height));
                        ((RadioButton)item).Size = new Size((int)(((RadioButton)item).Size.Width * ratio.Width), (int)(((RadioButton)item).Size.Height * ratio.Height));
                    }
                }
                else if (item.GetType() == typeof(DateTimePicker))
                {
                    if (runOnPC || alterScale)
                    {
                        ((DateTimePicker)item).Font = new Font(((DateTimePicker)item).Font.Name, ((DateTimePicker)item).Font.Size * ratio.Height, ((DateTimePicker)item).Font.Style);
                    }
                    if (alterScale)
                    {
                        ((DateTimePicker)item).Location = new System.Drawing.Point((int)(((DateTimePicker)item).Location.X * ratio.Width), (int)(((DateTimePicker)item).Location.Y * ratio.Height));
                        ((DateTimePicker)item).Size = new Size((int)(((DateTimePicker)item).Size.Width * ratio.Width), (int)(((DateTimePicker)item).Size.Height * ratio.Height));
                    }
                }
                else if (item.GetType() == typeof(Panel))
                {
                    if (alterScale)
                    {
                        ((Panel)item).Location = new System.Drawing.Point((int)(((Panel)item).Location.X * ratio.Width), (int)(((Panel)item).Location.Y * ratio.Height));
                        ((Panel)item).Size = new Size((int)(((Panel)item).Size.Width * ratio.Width), (int)(((Panel)item).Size.Height * ratio.Height));
                    }
                    // Recurses into the panel's children whether or not the panel itself was
                    // moved, so nested fonts are scaled too.
                    resizeFonts((Panel)item);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Visits only direct children; deeper levels are reached because `resizeItem` calls back
        /// here for nested panels.
        /// </summary>
        private void resizeFonts(Panel pnl)
        {
            foreach (Object item in pnl.Controls)
            {
                resizeItem(item);
            }
        }

        /// <summary>
        /// Public and persisted; when false, `resizeFonts(Form)` stops after moving the form and
        /// leaves its controls alone.
        /// </summary>
        public bool resFonts = true;

        /// <summary>
        /// Without `alterScale`, `Form.Scale` resizes the controls and the per-item pass only
        /// scales fonts when `runOnPC` is set. On NT the form goes to `corner` in normal state
        /// before any scaling. Example: ratio 1.5×1.5 with `runOnPC` set and `alterScale` clear
        /// gives `Scale`, location ×1.5 and fonts ×1.5, but the form size is not multiplied again.
        /// </summary>
        internal void resizeFonts(Form frm)
        {
            if (ratio.Width == 1) return;
            if (!alterScale)
            {
                frm.Scale(ratio);
            }
            if (System.Environment.OSVersion.ToString().Contains("NT"))
            {

                frm.Location = corner;

                frm.WindowState = FormWindowState.Normal;
            }
            if (runOnPC || alterScale)
            {

                frm.Location = new System.Drawing.Point((int)(frm.Location.X * ratio.Width), (int)(frm.Location.Y * ratio.Height));
                // On the PC the form keeps its size, while on the device with `alterScale` set it
                // is multiplied too.
                if (!runOnPC)
                {
                    frm.Size = new Size((int)(frm.Size.Width * ratio.Width), (int)(frm.Size.Height * ratio.Height));
                }
            }
            if (!resFonts)
                return;
            foreach (Object item in frm.Controls)
            {

                resizeItem(item);
            }
        }

        /// <summary>
        /// Builds the same battery label as `AddBattery`, but on the device it leaves it off a form
        /// named "FrmMain". On NT it always adds a blue "PC" label and returns. On the device it
        /// also turns off window animation and registers the label for updates.
        /// </summary>
        internal void StopAnimation(Form form, bool addBatt)
        {
            Label lb = new Label();
            lb.Bounds = new System.Drawing.Rectangle(210, 0, 30, 20);
            lb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            if (form.Name != "FrmMain")
            {
                form.Controls.Add(lb);
            }
            lb.Font = new Font("Tahoma", 11f * fontRatio, System.Drawing.FontStyle.Bold);

            if (System.Environment.OSVersion.ToString().Contains("NT"))
            {
                lb.Text = "PC";
                lb.BackColor = System.Drawing.Color.Blue;
                lb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                lb.Font = new Font("Tahoma", 11f, System.Drawing.FontStyle.Bold);
                form.Controls.Add(lb);
                return;
            }
            // Read-modify-write, so the other extended style bits keep their values.
            int extendedStyle = GetWindowLong(form.Handle, GWL_EX_STYLE);
            extendedStyle |= WS_EX_NOANIMATION;
            SetWindowLong(form.Handle, GWL_EX_STYLE, extendedStyle);

            lb.Text = battery.ToString();
            if (battery > 50)
            {
                lb.BackColor = System.Drawing.Color.Green;
            }
            else if (battery  > 20)
            {
                lb.BackColor = System.Drawing.Color.Orange;
            }
            else
            {
                lb.BackColor = System.Drawing.Color.Red;
            }

            // As in `AddBattery`, the label is unregistered when its form is disposed.
            form.Disposed += delegate { lbList.Remove(lb); };
            lbList.Add(lb);
        }



        /// <summary>
        /// Like `parseInt(string)`, but the caller chooses the fallback value.
        /// </summary>
        public int parseInt(string input, int defaultValue)
        {
            try
            {
                return int.Parse(input);
            }
            catch
            {
                return defaultValue;
            }
        }
    
    }
}
