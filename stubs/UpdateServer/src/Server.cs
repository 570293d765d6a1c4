// Stand-in for the vendor's update web server (see README, "Stand-ins"). It answers
// r=extern/check_update&model=&verSW=&verFW= from a versions file, one product a line:
//     <product code> <newest software version> <newest firmware version>
// e.g. "66755000 1.2.0.0 2.5"; blank lines and lines starting with '#' are skipped.
// The reply body is '1' when verSW or verFW is older than the file's, '0' when not, '2' for an
// unknown model and '3' for a missing or non-numeric version (an empty version is not compared).
// The request line may be in proxy form (GET http://host/path?query HTTP/1.1).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace UpdateServer
{
    public class Server
    {
        private readonly Dictionary<string, string[]> versions = new Dictionary<string, string[]>();
        private readonly TcpListener listener;
        private Thread thread;

        /// <summary>
        /// Reads the versions file and binds to 127.0.0.1:port (0 picks a free port)
        /// </summary>
        public Server(string versionsFile, int port)
        {
            foreach (string line in File.ReadAllLines(versionsFile))
            {
                string[] f = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length == 0 || f[0].StartsWith("#"))
                    continue;
                if (f.Length != 3)
                    throw new FormatException("versions file: " + line);
                versions[f[0]] = new string[] { f[1], f[2] };
            }
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        /// <summary>
        /// Serves on a background thread
        /// </summary>
        public void Start()
        {
            thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            listener.Stop();
            if (thread != null)
                thread.Join();
        }

        /// <summary>
        /// Answers one connection after another until Stop
        /// </summary>
        public void Run()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                using (client)
                {
                    try
                    {
                        Serve(client.GetStream());
                    }
                    catch (IOException)
                    {
                    }
                }
            }
        }

        private void Serve(NetworkStream stream)
        {
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            string[] request = (reader.ReadLine() ?? "").Split(' ');
            string line;
            while (!string.IsNullOrEmpty(line = reader.ReadLine()))
            {
            }

            string status = "200 OK";
            string body;
            Uri uri;
            if (request.Length != 3 || request[0] != "GET" || !Uri.TryCreate(new Uri("http://localhost/"), request[1], out uri))
            {
                status = "400 Bad Request";
                body = "bad request";
            }
            else
            {
                Dictionary<string, string> query = ParseQuery(uri.Query);
                string r;
                if (!query.TryGetValue("r", out r) || r != "extern/check_update")
                {
                    status = "404 Not Found";
                    body = "not found";
                }
                else
                {
                    body = CheckUpdate(query);
                }
            }

            byte[] content = Encoding.UTF8.GetBytes(body);
            string head = "HTTP/1.1 " + status + "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n";
            byte[] bytes = Encoding.ASCII.GetBytes(head);
            stream.Write(bytes, 0, bytes.Length);
            stream.Write(content, 0, content.Length);
        }

        private static Dictionary<string, string> ParseQuery(string query)
        {
            Dictionary<string, string> res = new Dictionary<string, string>();
            foreach (string pair in query.TrimStart('?').Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                    res[Uri.UnescapeDataString(pair.Substring(0, eq))] = Uri.UnescapeDataString(pair.Substring(eq + 1));
            }
            return res;
        }

        private string CheckUpdate(Dictionary<string, string> query)
        {
            string model, sw, fw;
            string[] newest;
            if (!query.TryGetValue("model", out model) || !versions.TryGetValue(model, out newest))
                return "2";
            if (!query.TryGetValue("verSW", out sw) || !query.TryGetValue("verFW", out fw))
                return "3";
            int sw_cmp, fw_cmp;
            if (!Compare(sw, newest[0], out sw_cmp) || !Compare(fw, newest[1], out fw_cmp))
                return "3";
            return (sw_cmp < 0 || fw_cmp < 0) ? "1" : "0";
        }

        /// <summary>
        /// Compares dotted numeric versions part by part (missing parts count as 0); an empty
        /// version compares equal. False when either is not a dotted number.
        /// </summary>
        private static bool Compare(string ver, string newest, out int cmp)
        {
            cmp = 0;
            if (ver.Length == 0)
                return true;
            string[] a = ver.Split('.');
            string[] b = newest.Split('.');
            for (int i = 0; i < Math.Max(a.Length, b.Length); i++)
            {
                uint x = 0, y = 0;
                if ((i < a.Length && !uint.TryParse(a[i], out x)) || (i < b.Length && !uint.TryParse(b[i], out y)))
                    return false;
                if (cmp == 0)
                    cmp = x.CompareTo(y);
            }
            return true;
        }
    }
}
