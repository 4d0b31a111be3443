// Stand-in for a DVR device's audio (not a recorder's firmware): the listen audio of a channel,
// a tone it computes, sent to the client's UDP port, and the talk audio it receives on UDP base
// port + 17, counted. Both in AudioFormat (8 kHz, 16-bit, mono, 320-byte datagrams).
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using IrisNetworkControllerMC;

namespace DvrStandIn
{
    /// <summary>Sends a channel's tone (300 Hz + 100 Hz per channel) until stopped.</summary>
    public class ToneSender
    {
        readonly int channel;
        readonly IPEndPoint to;
        volatile bool running;
        Thread thread;

        public ToneSender(int channel, IPEndPoint to)
        {
            this.channel = channel;
            this.to = to;
        }

        public void Start()
        {
            running = true;
            thread = Dvr.Run(Run);
            Console.WriteLine("audio channel " + channel + " to " + to);
        }

        public void Stop()
        {
            running = false;
            thread.Join();
        }

        void Run()
        {
            int samples = AudioFormat.PACKET / 2;
            double step = 2 * Math.PI * (300 + 100 * channel) / AudioFormat.RATE;
            byte[] packet = new byte[AudioFormat.PACKET];
            long sent = 0;
            Stopwatch clock = Stopwatch.StartNew();
            using (Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            {
                for (long n = 0; running; n++)
                {
                    for (int i = 0; i < samples; i++)
                        BitConverter.GetBytes((short)(8000 * Math.Sin(step * (n * samples + i)))).CopyTo(packet, i * 2);
                    s.SendTo(packet, to);
                    sent += packet.Length;
                    // One datagram each 20 ms.
                    long wait = (n + 1) * 1000 * samples / AudioFormat.RATE - clock.ElapsedMilliseconds;
                    if (wait > 0)
                        Thread.Sleep((int)wait);
                }
            }
            Console.WriteLine("audio channel " + channel + " stopped: " + sent + " bytes sent");
        }
    }

    /// <summary>Counts the talk audio received on UDP base port + 17 between MIC_START and MIC_STOP.</summary>
    public class TalkReceiver
    {
        readonly Dvr dvr;
        long received;
        volatile bool listening;

        public TalkReceiver(Dvr dvr)
        {
            this.dvr = dvr;
        }

        public void Start()
        {
            Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            s.Bind(new IPEndPoint(IPAddress.Any, dvr.BasePort + 17));
            Dvr.Run(() =>
            {
                byte[] buf = new byte[65536];
                while (true)
                {
                    int n = s.Receive(buf);
                    if (listening)
                        Interlocked.Add(ref received, n);
                }
            });
            Dvr.Run(() =>
            {
                while (true)
                {
                    Thread.Sleep(1000);
                    if (listening)
                        Console.WriteLine("talk audio: " + Interlocked.Read(ref received) + " bytes");
                }
            });
        }

        public void Listening(bool on)
        {
            if (on)
            {
                Interlocked.Exchange(ref received, 0);
                Console.WriteLine("talk started");
            }
            else
                Console.WriteLine("talk stopped: " + Interlocked.Read(ref received) + " bytes received");
            listening = on;
        }
    }
}
