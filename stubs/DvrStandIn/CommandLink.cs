// Stand-in for a DVR device's command link (not a recorder's firmware): TCP base port + 17, the
// packets of Px86_Header.cs (CSCMD). Login, system version, the ten settings groups, playback
// search and start/stop, PTZ/focus, I-frame mode, audio and talk requests, motion/alarm events.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using IrisNetworkControllerMC;

namespace DvrStandIn
{
    public class CommandLink
    {
        readonly Dvr dvr;
        readonly TalkReceiver talk;
        /// <summary>The settings groups OPT_SYS..OPT_SUB, as their bodies (OptionLayout).</summary>
        readonly byte[][] settings = new byte[10][];
        readonly List<Client> clients = new List<Client>();
        int lastSession;

        class Client
        {
            public Socket Socket;
            public int Session;     // 0 until logged in
            public ToneSender Audio;
        }

        public CommandLink(Dvr dvr, TalkReceiver talk)
        {
            this.dvr = dvr;
            this.talk = talk;
            for (int i = 0; i < settings.Length; i++)
                settings[i] = new byte[OptionLayout.Size[i]];
            // Plain defaults: the login password and a version text, brightness and contrast 50,
            // camera ids CAM1..CAMn, a 500 GB disk half free.
            Encoding.ASCII.GetBytes(dvr.Password, 0, Math.Min(dvr.Password.Length, 32), settings[0], 8);
            Encoding.ASCII.GetBytes("DvrStandIn", 0, 10, settings[0], 48);
            for (int i = 0; i < 32; i++)
                settings[1][i] = 50;
            for (int ch = 1; ch <= Math.Min(dvr.Channels, 16); ch++)
                Encoding.ASCII.GetBytes("CAM" + ch, 0, ("CAM" + ch).Length, settings[2], (ch - 1) * 16);
            BitConverter.GetBytes(500f).CopyTo(settings[8], 0);
            BitConverter.GetBytes(250f).CopyTo(settings[8], 4);
        }

        public void Start()
        {
            TcpListener listener = new TcpListener(IPAddress.Any, dvr.BasePort + 17);
            listener.Start();
            dvr.SendCommand = (session, cmd, body) =>
            {
                foreach (Client c in Clients())
                    if (c.Session == session)
                        Send(c, cmd, body);
            };
            Dvr.Run(() =>
            {
                while (true)
                {
                    Client c = new Client();
                    c.Socket = listener.AcceptSocket();
                    lock (clients)
                        clients.Add(c);
                    Dvr.Run(() => Serve(c));
                }
            });
        }

        /// <summary>Sends MOTION or ALARM for a 0-based channel to every logged-in session.</summary>
        public void SendEvent(CSCMD cmd, int channel)
        {
            int n = 0;
            foreach (Client c in Clients())
                if (c.Session != 0)
                {
                    Send(c, (int)cmd, Ints(channel));
                    n++;
                }
            Console.WriteLine(cmd + " channel " + (channel + 1) + " sent to " + n + " session(s)");
        }

        List<Client> Clients()
        {
            lock (clients)
                return new List<Client>(clients);
        }

        static byte[] Ints(params int[] values)
        {
            byte[] body = new byte[values.Length * 4];
            Buffer.BlockCopy(values, 0, body, 0, body.Length);
            return body;
        }

        static void Send(Client c, int cmd, byte[] body)
        {
            byte[] packet = Dvr.Packet(cmd, body);
            try
            {
                lock (c)
                    c.Socket.Send(packet);
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
            {
            }
        }

        void Serve(Client c)
        {
            byte[] head = new byte[Dvr.HEADER];
            try
            {
                while (Dvr.Receive(c.Socket, head))
                {
                    byte[] body = new byte[BitConverter.ToInt32(head, 16)];
                    if (!Dvr.Receive(c.Socket, body))
                        break;
                    Handle(c, BitConverter.ToInt32(head, 8), body);
                }
            }
            catch (SocketException)
            {
            }
            lock (clients)
                clients.Remove(c);
            if (c.Audio != null)
                c.Audio.Stop();
            lock (dvr.Playback)
                dvr.Playback.Remove(c.Session);
            c.Socket.Close();
        }

        static int Int(byte[] b, int i)
        {
            return BitConverter.ToInt32(b, i * 4);
        }

        void Handle(Client c, int cmd, byte[] b)
        {
            CSCMD code = (CSCMD)cmd;
            if (code == CSCMD.LOGIN)
            {
                string user = Encoding.ASCII.GetString(b, 0, 16).TrimEnd('\0');
                string password = Encoding.ASCII.GetString(b, 16, 16).TrimEnd('\0');
                bool ok = user == dvr.User && password == dvr.Password;
                if (ok)
                    c.Session = Interlocked.Increment(ref lastSession);
                Console.WriteLine(ok ? "login " + user + ": session " + c.Session : "login " + user + ": refused");
                Send(c, cmd, Ints(ok ? 1 : 0, c.Session));
                return;
            }
            if (c.Session == 0)
                return;     // nothing but LOGIN before a login
            switch (code)
            {
                case CSCMD.SYSVER:
                    Send(c, cmd, Ints(dvr.Channels, 1));
                    break;
                case CSCMD.FRAMERATE:
                    lock (dvr.IFrameOnly)
                    {
                        if (Int(b, 1) == 1)
                            dvr.IFrameOnly.Add(Int(b, 0));
                        else
                            dvr.IFrameOnly.Remove(Int(b, 0));
                    }
                    break;
                case CSCMD.OPTION:
                    for (int i = 0; i < settings.Length; i++)
                        lock (settings)
                            Send(c, (int)CSCMD.OPT_SYS + i, settings[i]);
                    Send(c, cmd, new byte[0]);
                    break;
                case CSCMD.OPT_SYS: case CSCMD.OPT_DISP: case CSCMD.OPT_CAM: case CSCMD.OPT_REC: case CSCMD.OPT_MOT:
                case CSCMD.OPT_EVT: case CSCMD.OPT_WEEK: case CSCMD.OPT_MONTH: case CSCMD.OPT_HDD: case CSCMD.OPT_SUB:
                    int group = cmd - (int)CSCMD.OPT_SYS;
                    if (b.Length == OptionLayout.Size[group])
                    {
                        lock (settings)
                            settings[group] = b;
                        Console.WriteLine(code + " stored");
                    }
                    else
                        Console.WriteLine(code + " refused: " + b.Length + " bytes, not " + OptionLayout.Size[group]);
                    break;
                case CSCMD.PB_DAY:
                    DateTime day = new DateTime(Int(b, 0), Int(b, 1), Int(b, 2));
                    byte[] hours = new byte[24];
                    for (int h = 0; h < 24; h++)
                        hours[h] = Recorded(day.AddHours(h), day.AddHours(h + 1));
                    Send(c, cmd, hours);
                    break;
                case CSCMD.PB_HOUR:
                    Send(c, cmd, Minutes(new DateTime(Int(b, 0), Int(b, 1), Int(b, 2), Int(b, 3), 0, 0)));
                    break;
                case CSCMD.PB_DAYFULL:
                    DateTime date = new DateTime(Int(b, 0), Int(b, 1), Int(b, 2));
                    byte[] full = new byte[24 * 16 * 60];
                    for (int h = 0; h < 24; h++)
                        Minutes(date.AddHours(h)).CopyTo(full, h * 16 * 60);
                    Send(c, cmd, full);
                    break;
                case CSCMD.PB_START:
                    DateTime t = new DateTime(Int(b, 0), Int(b, 1), Int(b, 2), Int(b, 3), Int(b, 4), Int(b, 5));
                    if (dvr.IsRecorded(t))
                    {
                        lock (dvr.Playback)
                            dvr.Playback[c.Session] = new KeyValuePair<DateTime, int>(t, Int(b, 6));
                        Console.WriteLine("playback session " + c.Session + " from " + t.ToString("s") + " channel mask " + Int(b, 6));
                    }
                    else
                    {
                        Console.WriteLine("playback session " + c.Session + ": nothing recorded at " + t.ToString("s"));
                        Send(c, (int)CSCMD.PB_FAIL, new byte[0]);
                    }
                    break;
                case CSCMD.PB_STOP:
                    lock (dvr.Playback)
                        dvr.Playback.Remove(c.Session);
                    Console.WriteLine("playback session " + c.Session + " stopped");
                    break;
                case CSCMD.PTZ:
                    Console.WriteLine("PTZ code " + Int(b, 0) + " channel " + Int(b, 1));
                    break;
                case CSCMD.FOCUS:
                    Console.WriteLine("FOCUS code " + Int(b, 0) + " channel " + Int(b, 1));
                    break;
                case CSCMD.AUDIO_START:
                    if (c.Audio != null)
                        c.Audio.Stop();
                    IPEndPoint to = new IPEndPoint(((IPEndPoint)c.Socket.RemoteEndPoint).Address, Int(b, 1));
                    c.Audio = new ToneSender(Int(b, 0), to);
                    c.Audio.Start();
                    break;
                case CSCMD.AUDIO_STOP:
                    if (c.Audio != null)
                        c.Audio.Stop();
                    c.Audio = null;
                    break;
                case CSCMD.MIC_START:
                    talk.Listening(true);
                    break;
                case CSCMD.MIC_STOP:
                    talk.Listening(false);
                    break;
            }
        }

        /// <summary>1 when a recorded span overlaps [from, to).</summary>
        byte Recorded(DateTime from, DateTime to)
        {
            foreach (KeyValuePair<DateTime, DateTime> span in dvr.Spans)
                if (span.Key < to && span.Value > from)
                    return 1;
            return 0;
        }

        /// <summary>[channel, minute] of one hour; every channel records the spans.</summary>
        byte[] Minutes(DateTime hour)
        {
            byte[] minutes = new byte[16 * 60];
            for (int m = 0; m < 60; m++)
            {
                byte r = Recorded(hour.AddMinutes(m), hour.AddMinutes(m + 1));
                for (int ch = 0; ch < Math.Min(dvr.Channels, 16); ch++)
                    minutes[ch * 60 + m] = r;
            }
            return minutes;
        }
    }
}
