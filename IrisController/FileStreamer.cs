using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using IrisNetworkControllerMC;

namespace IrisFileController
{
    /// <summary>
    /// Plays one channel's download files in a window of its own, decoding as StreamMC does. A
    /// download file is a run of records, each an int length and a frame body (FrameLayout). The
    /// current file is the first file of the channel's queue that is not a ".g723" audio companion.
    /// </summary>
    public class FileStreamer : UserControl
    {
        private struct Frame
        {
            public long offset;
            public int length;
            public uint sec;
            public int msec;
            public bool key;
        }

        public event EventHandler StreamIndexCompleted;
        public event EventHandler StreamStartEvent;
        public event EventHandler StreamPauseEvent;
        public event EventHandler StreamStopEvent;
        public event EventHandler StreamChangedEvent;
        public event EventHandler StreamRealStopEvent;

        // Playback speed as a multiple of real time.
        public volatile float fps = 1;

        private unsafe Decoder* decoder;
        private unsafe DDraw* ddraw;

        private Queue<FileInfo> playQueue;
        private FileInfo playFile;
        private FileStream playStream;

        // Guards the index, the position and the decoder between the UI and the play thread.
        private readonly object sync = new object();
        private List<Frame> frames;
        private Thread indexThread;
        private Thread playThread;
        private volatile bool isPlaying;
        private bool rebase;
        private int position;
        private long indexedBytes;
        private long fileLength;
        private int endSec;
        private uint playingSec;
        private DateTime playingTime;

        // FilePlayer hands in its channel counts; playing one channel needs neither.
        public unsafe FileStreamer(int TotalChannelCount)
        {
            BackColor = Color.Black;

            decoder = (Decoder*)Module1.@new((uint)sizeof(Decoder));
            Module1.InitializeDecoder(decoder);
            ddraw = (DDraw*)Module1.@new((uint)sizeof(DDraw));
            Module1.CreateDirectDraw((DDrawHelper*)ddraw);
            ddraw->hwnd = Handle;
            Module1.SetDDraw(decoder, ddraw);
        }

        public void initialize(Queue<FileInfo> playQueue)
        {
            this.playQueue = playQueue;
            playFile = null;
            foreach (FileInfo file in playQueue)
            {
                if (file.Extension != ".g723")
                {
                    playFile = file;
                    break;
                }
            }
            frames = null;
        }

        public void SetChannelCount(int count)
        {
        }

        public int EndSec
        {
            get { return endSec; }
        }

        public int PlayingSec
        {
            get { return (int)playingSec; }
        }

        public DateTime time
        {
            get { return playingTime; }
        }

        /// <summary>
        /// The picture shown last (black before the first one).
        /// </summary>
        public unsafe Image image
        {
            get
            {
                lock (sync)
                {
                    return Image.FromHbitmap(new IntPtr(NativeMethods.GetSurfaceImage(ddraw)));
                }
            }
        }

        /// <summary>
        /// Seeks to this share (0..1) of the file's time: decodes from the key frame before it up
        /// to it, and plays on from there.
        /// </summary>
        public float track_bar_rate
        {
            set
            {
                lock (sync)
                {
                    if (frames == null || frames.Count == 0)
                        return;
                    double first = Ms(frames[0]);
                    double target = first + value * (Ms(frames[frames.Count - 1]) - first);
                    int i = 0;
                    while (i < frames.Count - 1 && Ms(frames[i]) < target)
                        i++;
                    int k = i;
                    while (k > 0 && !frames[k].key)
                        k--;
                    for (int j = k; j <= i; j++)
                        Show(j);
                    position = i + 1;
                    rebase = true;
                }
            }
        }

        /// <summary>
        /// The share of the current file indexed, in percent.
        /// </summary>
        public int GetBuffering()
        {
            if (frames != null)
                return 100;
            if (fileLength == 0)
                return 0;
            return (int)(Interlocked.Read(ref indexedBytes) * 100 / fileLength);
        }

        /// <summary>
        /// Indexes the current file (once) and raises StreamIndexCompleted; LiveStart then plays it.
        /// </summary>
        public bool start()
        {
            if (StreamStartEvent != null)
                StreamStartEvent(this, EventArgs.Empty);
            if (playFile == null)
            {
                // A channel without a file is ready at once, so the other channels still play.
                RaiseLater(StreamIndexCompleted);
                return false;
            }
            if (frames != null)
            {
                RaiseLater(StreamIndexCompleted);
            }
            else if (indexThread == null)
            {
                indexThread = new Thread(Index);
                indexThread.IsBackground = true;
                indexThread.Start();
            }
            return true;
        }

        public void LiveStart()
        {
            if (frames == null || isPlaying)
                return;
            isPlaying = true;
            rebase = true;
            playThread = new Thread(Play);
            playThread.IsBackground = true;
            playThread.Start();
        }

        public bool pause()
        {
            bool wasPlaying = StopThread();
            if (StreamPauseEvent != null)
                StreamPauseEvent(this, EventArgs.Empty);
            return wasPlaying;
        }

        public bool stop()
        {
            StopThread();
            lock (sync)
            {
                position = 0;
                if (playStream != null)
                {
                    playStream.Close();
                    playStream = null;
                }
            }
            if (StreamStopEvent != null)
                StreamStopEvent(this, EventArgs.Empty);
            return true;
        }

        private bool StopThread()
        {
            bool wasPlaying = isPlaying;
            isPlaying = false;
            if (playThread != null)
            {
                playThread.Join();
                playThread = null;
            }
            return wasPlaying;
        }

        private void RaiseLater(EventHandler handler)
        {
            if (handler != null)
                BeginInvoke(handler, this, EventArgs.Empty);
        }

        private static double Ms(Frame frame)
        {
            return frame.sec * 1000.0 + frame.msec;
        }

        private void Index()
        {
            List<Frame> list = new List<Frame>();
            using (FileStream fs = new FileStream(playFile.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                fileLength = fs.Length;
                byte[] head = new byte[4 + FrameLayout.HEADER];
                long at = 0;
                // A record cut short at the end of the file is left out.
                while (at + head.Length <= fileLength && fs.Read(head, 0, head.Length) == head.Length)
                {
                    Frame frame;
                    frame.offset = at + 4;
                    frame.length = BitConverter.ToInt32(head, 0);
                    if (frame.length < FrameLayout.HEADER || frame.offset + frame.length > fileLength)
                        break;
                    frame.sec = BitConverter.ToUInt32(head, 4 + FrameLayout.SEC_OFFSET);
                    frame.msec = BitConverter.ToInt32(head, 4 + FrameLayout.MSEC_OFFSET);
                    frame.key = BitConverter.ToInt32(head, 4 + FrameLayout.KEY_OFFSET) != 0;
                    list.Add(frame);
                    at = frame.offset + frame.length;
                    fs.Position = at;
                    Interlocked.Exchange(ref indexedBytes, at);
                }
            }
            lock (sync)
            {
                frames = list;
                position = 0;
                endSec = list.Count > 0 ? (int)list[list.Count - 1].sec : 0;
            }
            indexThread = null;
            RaiseLater(StreamIndexCompleted);
        }

        /// <summary>
        /// Shows the frames in real time times fps until the file ends or play is stopped.
        /// </summary>
        private void Play()
        {
            Stopwatch clock = Stopwatch.StartNew();
            double startMs = 0;
            double startFrameMs = 0;
            float speed = 1;
            while (isPlaying)
            {
                double wait;
                lock (sync)
                {
                    if (position >= frames.Count)
                        break;
                    double frameMs = Ms(frames[position]);
                    if (rebase || speed != fps)
                    {
                        rebase = false;
                        speed = fps;
                        startMs = clock.Elapsed.TotalMilliseconds;
                        startFrameMs = frameMs;
                    }
                    wait = startMs + (frameMs - startFrameMs) / speed - clock.Elapsed.TotalMilliseconds;
                    if (wait <= 0)
                    {
                        Show(position);
                        position++;
                    }
                }
                if (wait > 0)
                    Thread.Sleep((int)Math.Min(wait, 20) + 1);
            }
            lock (sync)
            {
                if (!isPlaying)
                    return;
                isPlaying = false;
            }
            BeginInvoke(new MethodInvoker(FileEnded));
        }

        /// <summary>
        /// At a file's end: StreamChangedEvent when the channel's queue holds another file, else
        /// StreamRealStopEvent.
        /// </summary>
        private void FileEnded()
        {
            int count = 0;
            foreach (FileInfo file in playQueue)
            {
                if (file.Extension != ".g723")
                    count++;
            }
            EventHandler handler = count > 1 ? StreamChangedEvent : StreamRealStopEvent;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Decodes frame i onto this window; the caller holds sync.
        /// </summary>
        private unsafe void Show(int i)
        {
            Frame frame = frames[i];
            if (playStream == null)
                playStream = new FileStream(playFile.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            byte[] body = new byte[frame.length];
            playStream.Position = frame.offset;
            int read = 0;
            while (read < body.Length)
                read += playStream.Read(body, read, body.Length - read);
            fixed (byte* data = body)
            {
                Module1.DecodeVideo(decoder, data + FrameLayout.HEADER, frame.length - FrameLayout.HEADER);
            }
            playingSec = frame.sec;
            // The DVR's clock, shown as the live view shows it: without conversion to local time.
            playingTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(frame.sec).AddMilliseconds(frame.msec);
        }

        protected override unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                StopThread();
                if (playStream != null)
                    playStream.Close();
                if (decoder != null)
                {
                    Module1.DestroyDecoder(decoder, 1u);
                    decoder = null;
                }
                if (ddraw != null)
                {
                    Module1.DestroyDDraw(ddraw, 1u);
                    ddraw = null;
                }
            }
            base.Dispose(disposing);
        }
    }
}
