/*
 * Plays a network camera stream inside this control by driving a StreamMC object built on the
 * control's window handle. InitializeMe must run before any other member that uses streamMC, and
 * Reset repeats it. StartThread runs StreamMC.StreamThread on a worker thread, and StopThread or
 * StopThreadAsnyc ask it to end. A one-second timer polls StreamMC for status, counters and
 * playing time, rewrites the on-screen label, and raises one of four events whenever the polled
 * status changes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using IrisNetworkControllerMC;
using System.Resources;

namespace IrisNetworkController
{
    public partial class StreamControl : UserControl
    {
        /// <summary>
        /// Created in InitializeMe and dropped in Reset, so members that call it fail before the
        /// first InitializeMe.
        /// </summary>
        private StreamMC streamMC;

        private Thread StreamThread;
        public event EventHandler ConnectionEstablished;
        public event EventHandler ConnectionLost;
        public event EventHandler ConnectionFailed;
        public event EventHandler StreamingEstablished;
        private string CamID = null;
        private bool isAddSeq = false;
        /// <summary>
        /// Status seen on the previous tick, seeded in InitializeMe, so the first tick raises an
        /// event only if the status has moved since then.
        /// </summary>
        int laststat = 0;
        int nCH = 0;
        bool isPBMode = false;
        bool isDownloading = false;

        /// <summary>
        /// Counter values from the previous tick, which are averaged with the current ones.
        /// </summary>
        int last_fr, last_br;
        
        public StreamControl()
        {
            InitializeComponent();
        }

        public void SetCamID(string id)
        {
            // The DVR pads the id with zero bytes; Mono's label ends its text at the first one,
            // which hid the time line, so they are dropped as the capture drops them.
            CamID = id.Replace("\0", "");
        }
        
        /// <summary>
        /// When turning off, path is ignored and FinishDownload is called instead. The flag changes
        /// after the call, and the next timer tick adds or drops the "Downloading..." line.
        /// </summary>
        public void DownloadSwitch(bool isOn,string path)
        {
            if (isOn)
            {
                streamMC.setDownLoad(isOn, path);
            }
            else
            {
                streamMC.FinishDownload();
            }
            isDownloading = isOn;
        }

        public int getCH()
        {
            return nCH;
        }

        public bool DownloadState()
        {
            return isDownloading;
        }
        private void StreamControl_Load(object sender, EventArgs e)
        {
            lblNum.Hide();
        }

        public bool GetSeqState()
        {
            return isAddSeq;
        }

        public void HideSeq()
        {
            isAddSeq = false;
            lblNum.Hide();
        }

        public void SetSeq(int num)
        {
            isAddSeq = true;
            lblNum.Show();
            lblNum.Text = num.ToString();
        }
        public void SetSpeed(int speed)
        {
            streamMC.setPBSpeed(speed);
        }

        /// <summary>
        /// Builds a managed Image from the GDI bitmap handle that StreamMC returns.
        /// </summary>
        public Image getSurfaceImage()
        {
            return Image.FromHbitmap(streamMC.getSurfaceImage());
        }
        /// <summary>
        /// Reading Handle creates the window handle if it does not exist yet. The long session id
        /// is cast to int, so only its low 32 bits reach StreamMC.
        /// </summary>
        public void InitializeMe(bool PBMode, long sessionID)
        {
            streamMC = new StreamMC(Handle);
            StreamThread = null;
            laststat = streamMC.getStatus();
            checkStat.Enabled = true;
            isPBMode = PBMode;
            streamMC.setPBMode(isPBMode);
            streamMC.setSessionID((int)sessionID);
            last_fr = 0;
            last_br = 0;

        }

        /// <summary>
        /// Stops polling, then forces a collection and waits for finalizers, so any finalizer of
        /// the dropped StreamMC runs before a new one is built on the same handle. The earlier
        /// playback mode is kept.
        /// </summary>
        public void Reset(long sessionID)
        {
            streamMC = null;
            checkStat.Enabled = false;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            InitializeMe(isPBMode, sessionID);
        }

        public void SetIFrame(bool iFrame)
        {
            streamMC.setIFrameOnly(iFrame);
        }

        public void SetRender(bool isRender)
        {
            streamMC.SetIsRender(isRender);
        }


        /// <summary>
        /// A new Thread is built only when there is none or the last one has ended. A thread that
        /// is still running is left alone.
        /// </summary>
        public void StartThread()
        {
            if ((StreamThread == null) || (!StreamThread.IsAlive))
                StreamThread = new Thread(new ThreadStart(streamMC.StreamThread));
            if (StreamThread.IsAlive)
                return;
            StreamThread.Start();
        }

        /// <summary>
        /// Only signals the stream loop to stop and returns without waiting.
        /// </summary>
        public void StopThreadAsnyc()
        {
            streamMC.StreamThreadKill();            
        }

        /// <summary>
        /// Join blocks the caller until the worker exits. Refresh then repaints the control.
        /// </summary>
        public void StopThread()
        {
            streamMC.StreamThreadKill();

            if ((StreamThread != null) && (StreamThread.IsAlive))
                StreamThread.Join();

            Refresh();
        }

        public void SetServer(string ServerAddress, int port, int CH)
        {
            streamMC.setServerInfo(ServerAddress, port, CH);
            nCH = CH;
        }

        public uint GetPlayingSec()
        {
            return streamMC.getPlayingSec();
        }

        public string GetCamID()
        {
            return CamID;
        }

        private void checkStat_Tick(object sender, EventArgs e)
        {
            int stat;
            int fr = 0;
            int br = 0;
            stat = streamMC.getStatus();
            
            fr = streamMC.getRendredFrame();
            br = streamMC.getReceivedBits();

            // Two-tick moving average, for example previous 24 and current 26 give 25.
            float fps = ((last_fr+fr)/2f); // check frame
            last_fr = fr;
            float kbps = ((last_br+br)/2f); // check frame
            last_br = br;

            // Playing time is read as seconds since 1970-01-01 UTC, so 86400 gives 1970-01-02
            // 00:00:00, formatted in the current culture.
            DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            dateTime = dateTime.AddSeconds(streamMC.getPlayingSec());

            lblOSD.Text = CamID + "\n";
            lblOSD.Text += dateTime.ToString();
            if (isDownloading)
            {
                lblOSD.Text += "\n";
                lblOSD.Text += "Downloading...";
            }
            if (laststat == stat) //당시에 정한 status 값이 바뀌면? 체크
            {
                
            }
            else
            {
                // Status is recorded even when it matches none of the four values below, and such
                // values raise no event.
                laststat = stat;

                if (stat == (int)SCSTAT.SCSTAT_CONNFAIL)
                {
                    if (ConnectionFailed != null) ConnectionFailed(this, new EventArgs());
                }
                else
                    if (stat == (int)SCSTAT.SCSTAT_CONNSUCC)
                    {
                        if (ConnectionEstablished != null) ConnectionEstablished(this, new EventArgs());
                    }
                    else
                        if (stat == (int)SCSTAT.SCSTAT_CONNLOST)
                        {
                            if (ConnectionLost != null) ConnectionLost(this, new EventArgs());
                        }
                        else
                            if (stat == (int)SCSTAT.SCSTAT_STREAMING)
                            {
                                if (StreamingEstablished != null) StreamingEstablished(this, new EventArgs());
                            }
            }
        }


        private void StreamControl_SizeChanged(object sender, EventArgs e)
        {

        }

    }
}
