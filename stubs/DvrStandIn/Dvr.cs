// Stand-in for a DVR device (not a recorder's firmware): the state that its command, video and
// audio links share, computed from its command line, and the packet reader and writer.
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;

namespace DvrStandIn
{
    public class Dvr
    {
        public const int HEADER = 20;   // cs_pkt_header_t

        public int BasePort;
        public int Channels;
        public string User;
        public string Password;
        /// <summary>Recorded spans, local times, from and to.</summary>
        public List<KeyValuePair<DateTime, DateTime>> Spans = new List<KeyValuePair<DateTime, DateTime>>();
        /// <summary>Sessions that asked for I-frames only (FRAMERATE).</summary>
        public HashSet<int> IFrameOnly = new HashSet<int>();
        /// <summary>Playback asked by PB_START, by session id: start time and channel mask.</summary>
        public Dictionary<int, KeyValuePair<DateTime, int>> Playback = new Dictionary<int, KeyValuePair<DateTime, int>>();
        /// <summary>Sends a packet (command, body) on a session's command link; set by the command link.</summary>
        public Action<int, int, byte[]> SendCommand;

        public bool IsRecorded(DateTime t)
        {
            foreach (KeyValuePair<DateTime, DateTime> span in Spans)
                if (t >= span.Key && t < span.Value)
                    return true;
            return false;
        }

        /// <summary>Runs body on a background thread.</summary>
        public static Thread Run(ThreadStart body)
        {
            Thread t = new Thread(body);
            t.IsBackground = true;
            t.Start();
            return t;
        }

        /// <summary>A packet: the header as PrepareHeader fills it, then the body.</summary>
        public static byte[] Packet(int cmd, byte[] body)
        {
            byte[] packet = new byte[HEADER + body.Length];
            for (int i = 0; i < 6; i++)
                packet[i] = 0xff;
            packet[6] = packet[7] = 0x55;
            BitConverter.GetBytes(cmd).CopyTo(packet, 8);
            BitConverter.GetBytes(~cmd).CopyTo(packet, 12);
            BitConverter.GetBytes(body.Length).CopyTo(packet, 16);
            body.CopyTo(packet, HEADER);
            return packet;
        }

        /// <summary>Fills buf from the socket; false when the peer closed first.</summary>
        public static bool Receive(Socket s, byte[] buf)
        {
            int got = 0;
            while (got < buf.Length)
            {
                int n = s.Receive(buf, got, buf.Length - got, SocketFlags.None);
                if (n <= 0)
                    return false;
                got += n;
            }
            return true;
        }
    }
}
