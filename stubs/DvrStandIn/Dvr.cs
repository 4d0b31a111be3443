// Stand-in for a DVR device (not a recorder's firmware): the state that its command, video and
// audio links share, computed from its command line.
using System;
using System.Collections.Generic;

namespace DvrStandIn
{
    public class Dvr
    {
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
    }
}
