// Stand-in for the sync server that the handheld talks to: a small console program that serves
// the client's requests from a data file, on 127.0.0.1.
// Usage: SyncServer.exe [port (3300)] [data file (sample.xml beside the exe)] [upload folder (uploads)]
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace SyncServer
{
    public static class Server
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 3300;
            string data = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.xml");
            Start(port, data, args.Length > 2 ? args[2] : "uploads");
            Console.WriteLine("Listening on 127.0.0.1:" + port);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Answers requests on a background thread until the process ends.
        /// </summary>
        public static void Start(int port, string dataFile, string uploadDir)
        {
            XmlDocument data = new XmlDocument();
            data.Load(dataFile);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Thread thread = new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext ctx = listener.GetContext();
                    string reply;
                    try
                    {
                        string body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                        reply = Answer(Decode(body), data, uploadDir);
                    }
                    catch (Exception ex)
                    {
                        reply = Response("ERROR", ex.Message).OuterXml;
                    }
                    byte[] bytes = Encoding.UTF8.GetBytes(reply);
                    ctx.Response.ContentType = "text/xml; charset=utf-8";
                    ctx.Response.ContentLength64 = bytes.Length;
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Base64 text of a 4-byte length of the XML text's UTF-8 bytes followed by their gzip.
        /// </summary>
        static XmlElement Decode(string body)
        {
            byte[] packed = Convert.FromBase64String(body.Trim());
            byte[] text = new byte[BitConverter.ToInt32(packed, 0)];
            using (GZipStream gz = new GZipStream(new MemoryStream(packed, 4, packed.Length - 4), CompressionMode.Decompress))
            {
                int read = 0, n;
                while (read < text.Length && (n = gz.Read(text, read, text.Length - read)) > 0)
                    read += n;
            }
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Encoding.UTF8.GetString(text));
            return doc.DocumentElement;
        }

        static XmlDocument Response(string state, string msg)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("RESPONSE");
            root.SetAttribute("STATE", state);
            if (msg != null) root.SetAttribute("MSG", msg);
            doc.AppendChild(root);
            return doc;
        }

        static string Answer(XmlElement request, XmlDocument data, string uploadDir)
        {
            XmlDocument doc = Response("OK", null);
            switch (request.GetAttribute("TASK"))
            {
                case "SETTINGS":
                    Copy(doc, data.SelectNodes("//SETTING"));
                    return doc.OuterXml;
                case "CHOVATELE":
                    Copy(doc, data.SelectNodes("//CHOVATEL|//OBOJEK"));
                    return doc.OuterXml;
                case "UPLOAD":
                    return Upload(request, data, uploadDir) ?? doc.OuterXml;
                default:
                    return Response("ERROR", "Neznámá úloha").OuterXml;
            }
        }

        static void Copy(XmlDocument doc, XmlNodeList nodes)
        {
            foreach (XmlNode node in nodes)
                doc.DocumentElement.AppendChild(doc.ImportNode(node, true));
        }

        /// <summary>
        /// Appends the rows to the stable's file; gives the ERROR reply, or null when stored.
        /// </summary>
        static string Upload(XmlElement request, XmlDocument data, string uploadDir)
        {
            string staj = request.GetAttribute("STAJ");
            if (data.SelectSingleNode("//CHOVATEL[@ID='" + staj.Replace("'", "") + "']") == null)
                return Response("ERROR", "Neznámá stáj " + staj).OuterXml;
            // '~' ends a row and '^' ends a field: a row of 11 fields splits into 12 parts.
            string[] rows = request.GetAttribute("ITEMS").Split('~');
            StringBuilder lines = new StringBuilder();
            for (int i = 0; i < rows.Length - 1; i++)
            {
                string[] fields = rows[i].Split('^');
                if (fields.Length != 12 || fields[11] != "")
                    return Response("ERROR", "Řádek " + (i + 1) + " nemá 11 polí").OuterXml;
                lines.Append(request.GetAttribute("TECH") + "\t" + string.Join("\t", fields, 0, 11) + "\n");
            }
            Directory.CreateDirectory(uploadDir);
            File.AppendAllText(Path.Combine(uploadDir, staj + ".txt"), lines.ToString());
            return null;
        }
    }
}
