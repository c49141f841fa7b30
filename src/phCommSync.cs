/*
 * Holds the two database connections that the screens query, and exchanges XML with the sync
 * server. A request is a single-element XML document built by convertToXml. getResponseOnline
 * passes it through conf.Compress, posts it over HTTP and parses the reply. performFullSync uses
 * that to fetch the stable and collar catalogue and write it into the two databases. checkDll
 * creates any missing database from its schema script and then replaces both connection fields, so
 * callers should read oiStatic and oiDoklady afresh rather than keep an earlier instance. Progress
 * is shown through the ProgressBar and labels that the caller passes in.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace MilkLivePDAClient
{
    /// <summary>
    /// Joins the screens to the two databases and to the sync server.
    /// </summary>
    public class phCommSync
    {
        Configuration conf;
        /// <summary>
        /// Replaced by checkDll, which disposes the previous instance.
        /// </summary>
        internal ODBCinterface oiStatic;
        internal ODBCinterface oiDoklady;

        /// <summary>
        /// A missing file leaves its connection closed, and its queries give empty results.
        /// </summary>
        public phCommSync(Configuration conf)
        {
            this.conf = conf;
            oiStatic = new ODBCinterface(conf.staticFile, false);
            oiDoklady = new ODBCinterface(conf.dokladyFile, true);
        }

        internal XmlDocument convertToXml(string task)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            // For example, convertToXml("CHOVATELE") gives a REQUEST element with TASK="CHOVATELE"
            // and TECH set to the technician number.
            dict.Add("TASK", task);
            dict.Add("TECH", conf.cisloTechnika);
            return convertToXml("REQUEST", dict);
        }

        internal XmlDocument convertToXml(string name, Dictionary<string, string> values)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement el = doc.CreateElement(name);
            // Each dictionary key becomes one attribute on the single root element; the document
            // has no child nodes.
            foreach (KeyValuePair<string, string> pair in values)
                el.SetAttribute(pair.Key, pair.Value);
            doc.AppendChild(el);
            return doc;
        }

        /// <summary>
        /// Posts the packed request to the server and gives its XML reply, or null when the server
        /// cannot be reached, does not answer in time or the reply is not XML. pb and lbPos show
        /// how much of the reply has come.
        /// </summary>
        internal XmlDocument getResponseOnline(XmlDocument request, bool off, ProgressBar pb, Label lbPos, Label lbOp)
        {
            try
            {
                show(lbOp, "Spojení se serverem " + conf.pdaServerIP + ":" + conf.pdaServerPort + "...");
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://" + conf.pdaServerIP + ":" + conf.pdaServerPort + "/");
                req.Method = "POST";
                // 30000 ms limits both the wait for a connection and each read or write, so a
                // silent server ends in the catch after about 30 s.
                req.Timeout = req.ReadWriteTimeout = 30000;
                byte[] body = Encoding.UTF8.GetBytes(conf.Compress(request.OuterXml));
                // The length is taken from the encoded bytes, not from the string, because
                // non-ASCII characters take more than one byte in UTF-8.
                req.ContentLength = body.Length;
                using (Stream s = req.GetRequestStream())
                    s.Write(body, 0, body.Length);

                show(lbOp, "Přijímám data...");
                using (WebResponse resp = req.GetResponse())
                using (Stream s = resp.GetResponseStream())
                {
                    MemoryStream ms = new MemoryStream();
                    byte[] buf = new byte[4096];
                    int n;
                    // ContentLength is -1 when the server sends no length; Max keeps the bar's
                    // Maximum at least 1.
                    pb.Maximum = (int)Math.Max(resp.ContentLength, 1);
                    while ((n = s.Read(buf, 0, buf.Length)) > 0)
                    {
                        ms.Write(buf, 0, n);
                        // Min keeps Value within Maximum; with an unknown length and Maximum 1,
                        // the first 4096-byte chunk sets Value to 1.
                        pb.Value = (int)Math.Min(ms.Length, pb.Maximum);
                        // Integer division, so 5000 bytes received shows "4 kB".
                        show(lbPos, ms.Length / 1024 + " kB");
                    }
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(Encoding.UTF8.GetString(ms.ToArray()));
                    return doc;
                }
            }
            catch (Exception)
            {
                // Any failure, whether in the network, the stream or the XML parse, ends here as
                // null.
                return null;
            }
        }

        static void show(Label lb, string text)
        {
            lb.Text = text;
            // Refresh repaints the label at once, because the surrounding work runs on the UI
            // thread without returning to the message loop.
            lb.Refresh();
        }

        internal bool getState(XmlDocument doc)
        {
            // Only an exact "OK" in STATE counts as success. Callers must check for a null
            // document first.
            return doc.DocumentElement.GetAttribute("STATE") == "OK";
        }

        /// <summary>
        /// Creates a missing database at conf's current paths from its schema beside the exe, then
        /// opens both anew on those paths.
        /// </summary>
        internal void checkDll(ProgressBar pb, Label lbPos, Label lbOp)
        {
            createDB(conf.staticFile, "static.sql", lbOp);
            createDB(conf.dokladyFile, "doklady.sql", lbOp);
            // Both connections are reopened even when no file was created, so they follow the
            // current paths in conf.
            oiStatic.Dispose();
            oiDoklady.Dispose();
            oiStatic = new ODBCinterface(conf.staticFile, false);
            oiDoklady = new ODBCinterface(conf.dokladyFile, true);
        }

        void createDB(string file, string schema, Label lbOp)
        {
            if (File.Exists(file)) return;
            show(lbOp, "Vytvářím databázi " + file);
            // A separator at index 0 or no separator leaves the directory alone;
            // "\\Storage\\db\\s.sdf" creates "\\Storage\\db".
            int dir = file.LastIndexOfAny(new char[] { '\\', '/' });
            if (dir > 0) Directory.CreateDirectory(file.Substring(0, dir));
            new SqlCeEngine("Data Source=" + file).CreateDatabase();

            ODBCinterface oi = new ODBCinterface(file, false);
            string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "schema");
            // The schema file sits in a "schema" folder next to the executable; each non-blank
            // piece between semicolons runs as one statement, in file order.
            foreach (string sql in File.ReadAllText(Path.Combine(path, schema)).Split(';'))
                if (sql.Trim() != "") oi.updSQL(sql);
            oi.Dispose();
        }

        /// <summary>
        /// Replaces the stables and collars with the server's catalogue and stores the download
        /// time. True only when the stables were stored.
        /// </summary>
        internal bool performFullSync(ProgressBar pb, Label lbPos, Label lbOp)
        {
            show(lbOp, "Stahuji číselník stájí...");
            XmlDocument doc = getResponseOnline(convertToXml("CHOVATELE"), false, pb, lbPos, lbOp);
            if (doc == null || !getState(doc)) return false;

            // The column order here is the order rawInsert receives the values.
            string[,] staje = toArray(doc.GetElementsByTagName("CHOVATEL"), "ID", "NAZEV", "NAZEVD");
            string[,] obojky = toArray(doc.GetElementsByTagName("OBOJEK"), "RefChov", "Obojek", "CeleCislo");
            pb.Maximum = 3;
            pb.Value = 0;

            show(lbOp, "Ukládám stáje...");
            show(lbPos, staje.GetLength(0).ToString());
            // A short count stops the sync before the collars and the timestamp are written, so
            // the download time stays at its previous value.
            if (oiStatic.rawInsert("CHOVATELE", staje, true) != staje.GetLength(0)) return false;
            pb.Value = 1;

            show(lbOp, "Ukládám obojky...");
            show(lbPos, obojky.GetLength(0).ToString());
            oiDoklady.rawInsert("Obojky", obojky, true);
            pb.Value = 2;

            // The sortable yyyy-MM-dd HH:mm:ss format is used for the download time.
            oiStatic.rawInsert("skonfig", new string[,] { { DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") } }, true);
            pb.Value = 3;
            return true;
        }

        string[,] toArray(XmlNodeList nodes, params string[] attrs)
        {
            // One row per node and one column per attribute name; an empty node list gives an
            // array with zero rows.
            string[,] data = new string[nodes.Count, attrs.Length];
            for (int i = 0; i < nodes.Count; i++)
                for (int j = 0; j < attrs.Length; j++)
                    data[i, j] = conf.getValue(nodes[i], attrs[j]);
            return data;
        }
    }
}
