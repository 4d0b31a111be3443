/*
 * Runs the DvrStandIn program under mono as a child process for the tests to talk to. The
 * constructor picks a free block of loopback ports and passes it on the command line with the
 * channel count, credentials and recorded spans. It then blocks, pumping the message loop, until
 * the process prints "ready". Standard output is gathered into Output for Printed to search, and
 * Type feeds console lines to standard input. Wait is the polling helper every test shares, and
 * Dispose ends the process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace IrisTests
{
    /// <summary>
    /// Starts the DVR stand-in (stubs/DvrStandIn) on free ports and stops it when disposed.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        /// <summary>
        /// First port of the block: the DVR's command link is reached at BasePort, and channel n's
        /// video at BasePort + n.
        /// </summary>
        public readonly int BasePort;
        public readonly Process Process;
        public readonly StringWriter Output = new StringWriter();

        public StandIn(int channels, string user, string password, params string[] spans)
        {
            BasePort = FreeBasePort(channels);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DvrStandIn.exe");
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + BasePort + " " + channels + " " + user + " " + password + " " + string.Join(" ", spans));
            psi.UseShellExecute = false;
            psi.RedirectStandardInput = true;
            psi.RedirectStandardOutput = true;
            Process = Process.Start(psi);
            // Output lines arrive on another thread, so these writes and the reads in Printed
            // share the lock on Output.
            Process.OutputDataReceived += (s, e) => { lock (Output) Output.WriteLine(e.Data); };
            Process.BeginOutputReadLine();
            Wait(() => Printed("ready"), 20000);
        }

        public bool Printed(string text)
        {
            lock (Output) return Output.ToString().Contains(text);
        }

        /// <summary>Types a line on the stand-in's console.</summary>
        public void Type(string line)
        {
            Process.StandardInput.WriteLine(line);
            Process.StandardInput.Flush();
        }

        /// <summary>Pumps the message loop (the controls poll by timers) until the condition holds.</summary>
        public static bool Wait(Func<bool> condition, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                // Lets WinForms timers and posted messages run on this thread, which is how the
                // controls under test make progress while a test waits.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        static int FreeBasePort(int channels)
        {
            Random random = new Random();
            while (true)
            {
                int port = random.Next(20000, 60000);
                try
                {
                    // Binds and releases port + 1 through port + 17; a SocketException on any of
                    // them draws a new random base. For a base of 31000, ports 31001 to 31017 must
                    // all be free.
                    for (int i = 1; i <= 17; i++)
                    {
                        TcpListener l = new TcpListener(IPAddress.Loopback, port + i);
                        l.Start();
                        l.Stop();
                    }
                    return port;
                }
                catch (SocketException)
                {
                }
            }
        }

        public void Dispose()
        {
            try
            {
                // Kill throws InvalidOperationException once the process has exited, as after a
                // test kills it itself; that case is ignored.
                Process.Kill();
            }
            catch (InvalidOperationException)
            {
            }
        }
    }
}
