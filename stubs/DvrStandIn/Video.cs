// Stand-in for a DVR device's video links (not a recorder's firmware): channel i streams on
// base port + i. It encodes its own H.264 with Debian's ffmpeg, a moving test pattern that
// differs per channel, live or played back from the recorded spans.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using IrisNetworkControllerMC;

namespace DvrStandIn
{
    public class VideoServer
    {
        const int FPS = 15;

        readonly Dvr dvr;
        /// <summary>Live viewers by channel; a channel's encoder starts with its first viewer.</summary>
        readonly Dictionary<int, List<Viewer>> live = new Dictionary<int, List<Viewer>>();

        class Viewer
        {
            public Socket Socket;
            public int Session;
            public bool Started;    // a viewer starts at a key frame
        }

        public VideoServer(Dvr dvr)
        {
            this.dvr = dvr;
        }

        public void Start()
        {
            for (int ch = 1; ch <= dvr.Channels; ch++)
            {
                TcpListener listener = new TcpListener(IPAddress.Any, dvr.BasePort + ch);
                listener.Start();
                int channel = ch;
                Dvr.Run(() =>
                {
                    while (true)
                    {
                        Socket s = listener.AcceptSocket();
                        Dvr.Run(() => Serve(s, channel));
                    }
                });
            }
        }

        /// <summary>Reads STREAM_JOIN (session id, channel, playback) and serves the channel of this port.</summary>
        void Serve(Socket s, int ch)
        {
            byte[] join = new byte[Dvr.HEADER + 12];
            if (!Dvr.Receive(s, join) || BitConverter.ToInt32(join, 8) != (int)CSCMD.STREAM_JOIN)
            {
                s.Close();
                return;
            }
            int session = BitConverter.ToInt32(join, Dvr.HEADER);
            bool playback = BitConverter.ToInt32(join, Dvr.HEADER + 8) != 0;
            Console.WriteLine("stream {0} joined, session {1}, {2}", ch, session, playback ? "playback" : "live");
            if (playback)
                Playback(s, ch, session);
            else
                Live(s, ch, session);
        }

        bool IFrameOnly(int session)
        {
            lock (dvr.IFrameOnly)
                return dvr.IFrameOnly.Contains(session);
        }

        void Live(Socket s, int ch, int session)
        {
            s.SendTimeout = 5000;
            lock (live)
            {
                if (!live.ContainsKey(ch))
                {
                    live[ch] = new List<Viewer>();
                    Dvr.Run(() => Encode(ch, "CH " + ch, 0, (au, key, i) => SendLive(ch, au, key)));
                }
                live[ch].Add(new Viewer { Socket = s, Session = session });
            }
        }

        bool SendLive(int ch, byte[] au, bool key)
        {
            byte[] packet = Packet(DateTime.Now, key, au);
            lock (live)
            {
                foreach (Viewer v in live[ch].ToArray())
                {
                    if ((!v.Started || IFrameOnly(v.Session)) && !key)
                        continue;
                    v.Started = true;
                    try
                    {
                        v.Socket.Send(packet);
                    }
                    catch (Exception)
                    {
                        v.Socket.Close();
                        live[ch].Remove(v);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Waits for a PB_START of this session whose mask holds the channel, then sends frames
        /// stamped from the asked second to the end of its span, ahead of time (the viewer paces
        /// them). When the span has played at normal speed it reports PB_END.
        /// </summary>
        void Playback(Socket s, int ch, int session)
        {
            KeyValuePair<DateTime, int> served = new KeyValuePair<DateTime, int>();
            while (true)
            {
                KeyValuePair<DateTime, int> asked = Asked(session);
                if (asked.Value == 0)
                    served = asked; // stopped: the same request may come again
                if ((asked.Value & (1 << (ch - 1))) == 0 || asked.Equals(served))
                {
                    if (s.Poll(0, SelectMode.SelectRead) && s.Available == 0)
                    {
                        s.Close();  // the viewer left
                        return;
                    }
                    Thread.Sleep(50);
                    continue;
                }
                served = asked;
                DateTime end = asked.Key;   // PB_START stores only recorded times
                foreach (KeyValuePair<DateTime, DateTime> span in dvr.Spans)
                    if (asked.Key >= span.Key && asked.Key < span.Value)
                        end = span.Value;
                double seconds = (end - asked.Key).TotalSeconds;
                Console.WriteLine("stream {0} plays back {1} for {2} s", ch, asked.Key, seconds);
                Stopwatch clock = Stopwatch.StartNew();
                bool whole = Encode(ch, "PB CH " + ch, seconds, (au, key, i) =>
                {
                    if (!key && IFrameOnly(session))
                        return Asked(session).Equals(asked);
                    try
                    {
                        s.Send(Packet(asked.Key.AddSeconds(i / (double)FPS), key, au));
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                    return Asked(session).Equals(asked);
                });
                while (whole && clock.Elapsed.TotalSeconds < seconds)
                {
                    whole = Asked(session).Equals(asked);
                    Thread.Sleep(50);
                }
                if (whole)
                {
                    Console.WriteLine("stream {0} playback end", ch);
                    dvr.SendCommand(session, (int)CSCMD.PB_END, new byte[0]);
                }
            }
        }

        KeyValuePair<DateTime, int> Asked(int session)
        {
            KeyValuePair<DateTime, int> asked;
            lock (dvr.Playback)
                dvr.Playback.TryGetValue(session, out asked);
            return asked;
        }

        /// <summary>A FRAME packet: header, then the body FrameLayout describes.</summary>
        static byte[] Packet(DateTime time, bool key, byte[] au)
        {
            TimeSpan t = time - new DateTime(1970, 1, 1);   // the DVR's local clock
            byte[] body = new byte[FrameLayout.HEADER + au.Length];
            BitConverter.GetBytes((uint)t.TotalSeconds).CopyTo(body, FrameLayout.SEC_OFFSET);
            BitConverter.GetBytes(t.Milliseconds).CopyTo(body, FrameLayout.MSEC_OFFSET);
            BitConverter.GetBytes(key ? 1 : 0).CopyTo(body, FrameLayout.KEY_OFFSET);
            au.CopyTo(body, FrameLayout.HEADER);
            return Dvr.Packet((int)CSCMD.FRAME, body);
        }

        /// <summary>
        /// Encodes the channel's test pattern with ffmpeg (live in real time when seconds is 0,
        /// else that many seconds as fast as the sink takes them) and hands each access unit, its
        /// key flag and its index to the sink until the sink returns false. True when all were
        /// taken.
        /// </summary>
        static bool Encode(int ch, string text, double seconds, Func<byte[], bool, int, bool> sink)
        {
            ProcessStartInfo psi = new ProcessStartInfo("ffmpeg", "-loglevel fatal -nostdin "
                + (seconds == 0 ? "-re " : "") + "-f lavfi -i testsrc2=size=352x240:rate=" + FPS
                + (seconds == 0 ? "" : ":duration=" + seconds.ToString(System.Globalization.CultureInfo.InvariantCulture))
                + " -vf \"hue=h=" + (ch * 60) + ",drawtext=text='" + text + "':fontsize=32:fontcolor=white:box=1:boxcolor=black:x=w-tw-8:y=h-th-8\""
                + " -c:v libx264 -profile:v baseline -tune zerolatency -g " + FPS + " -bf 0 -x264-params aud=1 -f h264 -");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            Process ffmpeg = Process.Start(psi);
            Stream output = ffmpeg.StandardOutput.BaseStream;
            byte[] data = new byte[1 << 16];
            int count = 0, scan = 1, index = 0;
            bool more = true;
            while (more)
            {
                if (count == data.Length)
                    Array.Resize(ref data, data.Length * 2);
                int n = output.Read(data, count, data.Length - count);
                if (n <= 0)
                    break;
                count += n;
                // An access unit ends where the next delimiter's start code (00 00 00 01 09) begins.
                for (; more && scan + 3 < count; scan++)
                {
                    if (data[scan] != 0 || data[scan + 1] != 0 || data[scan + 2] != 1 || (data[scan + 3] & 0x1f) != 9)
                        continue;
                    int end = data[scan - 1] == 0 ? scan - 1 : scan;
                    if (end > 0)
                    {
                        byte[] au = new byte[end];
                        Array.Copy(data, au, end);
                        Buffer.BlockCopy(data, end, data, 0, count - end);
                        count -= end;
                        scan -= end;
                        more = sink(au, IsKey(au), index++);
                    }
                }
            }
            if (more && count > 0)
            {
                byte[] au = new byte[count];
                Array.Copy(data, au, count);
                more = sink(au, IsKey(au), index);
            }
            if (!ffmpeg.HasExited)
                ffmpeg.Kill();
            return more;
        }

        /// <summary>True when the access unit holds an IDR slice (NAL type 5).</summary>
        static bool IsKey(byte[] au)
        {
            for (int i = 0; i + 3 < au.Length; i++)
                if (au[i] == 0 && au[i + 1] == 0 && au[i + 2] == 1 && (au[i + 3] & 0x1f) == 5)
                    return true;
            return false;
        }
    }
}
