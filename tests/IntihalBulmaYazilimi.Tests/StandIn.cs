/*
 * Runs one local Python HTTP server for the whole test run and gives tests the addresses on it.
 * The Lazy port means the first call to Use or Page starts the server and waits until it accepts
 * connections, and every later call reuses that port. Parallel test runs are turned off because
 * tests change the shared Settings.Default and use this one server.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using IntihalBulmaYazilimi.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IntihalBulmaYazilimi.Tests
{
    /// <summary>
    /// Starts stubs/server.py once for the whole run and points the engine and activation
    /// settings at it.
    /// </summary>
    internal static class StandIn
    {
        private static readonly Lazy<int> port = new Lazy<int>(Start);

        internal static void Use()
        {
            StandInStart.PointSettings(typeof(Settings).Assembly, port.Value.ToString());
        }

        internal static string Page(string name)
        {
            return "http://127.0.0.1:" + port.Value + "/pages/" + name;
        }

        internal static T Find<T>(Form form, string name) where T : Control
        {
            // The search includes nested controls. A name that matches nothing gives an empty
            // array, so indexing it throws IndexOutOfRangeException.
            return (T)form.Controls.Find(name, true)[0];
        }

        internal static int FreePort()
        {
            // Port 0 lets the operating system choose a free port. The listener stops at once, so
            // the number is free at that moment but is not held.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int number = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            return number;
        }

        private static int Start()
        {
            int number = FreePort();
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up parent folders from the test output folder until one contains a stubs
            // folder.
            while (!Directory.Exists(Path.Combine(root, "stubs")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            // The script path is quoted so that a folder name with spaces stays one argument, and
            // the port follows it.
            Process server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(root, "stubs", "server.py") + "\" " + number) { UseShellExecute = false });
            // The server is killed when the process exits or the domain unloads, so it does not
            // outlive the run.
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => server.Kill();
            AppDomain.CurrentDomain.DomainUnload += (sender, e) => server.Kill();
            // Tries a TCP connect up to 100 times, 100 ms apart (about ten seconds), and returns
            // the port only once the server accepts.
            for (int attempt = 0; attempt < 100; attempt++)
            {
                try
                {
                    new TcpClient("127.0.0.1", number).Close();
                    return number;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new InvalidOperationException("The stand-in did not start.");
        }
    }
}
