/*
 * Starts stubs/uslugi.py with python3 on a free loopback port, waits until it accepts connections,
 * and routes the program's web requests to it by replacing WebRequest.DefaultWebProxy. Dispose
 * restores the proxy captured when the object was built and kills the process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Bravafen.Tests
{
    /// <summary>
    /// Uruchamia stand-in usług sieciowych (stubs/uslugi.py) na wolnym porcie 127.0.0.1 i kieruje
    /// do niego zapytania programu przez domyślne proxy; Dispose przywraca proxy i kończy usługę.
    /// </summary>
    public sealed class Uslugi : IDisposable
    {
        private readonly Process proces;
        private readonly IWebProxy poprzednie = WebRequest.DefaultWebProxy;

        public Uslugi(string wersja = "4.2.117")
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            // Port 0 lets the system pick a free port; the listener is stopped so the script can
            // bind it.
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            string katalog = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(katalog, "stubs", "uslugi.py"))) katalog = Path.GetDirectoryName(katalog);
            proces = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(katalog, "stubs", "uslugi.py") + "\" --port " + port + " --wersja " + wersja) { UseShellExecute = false });
            // Polls up to 100 times at 100 ms, about ten seconds, and carries on even if the
            // service never answers.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) break; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
        }

        public void Dispose()
        {
            WebRequest.DefaultWebProxy = poprzednie;
            proces.Kill();
            proces.WaitForExit();
        }
    }
}
