/*
 * Manages one networked recorder for the viewer. It stores the device's address and login, runs a
 * live command link and an optional playback command link, and places one stream control per
 * enabled channel into the main form's panels. The constructor resolves the host and wires the
 * live link's events. Start connects that link, and its handlers then log in, load the options
 * into Option and, on DVRTypeChanged, set the channel count and turn channels on. LiveStart and
 * PlabackStart create controls in streamControl and PBstreamControl, tag each with its panel and
 * slot, and mark the panels used; StopStreaming, StopPBStreaming and Stop release them and give
 * panels back to the layout. Selection, sequence numbering and the sequence list are static, so
 * every instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Runtime.InteropServices;
using IrisNetworkController;
using IrisNetworkViewer.Class;
using System.IO;
using System.Net;

namespace IrisNetworkViewer
{
    public class DVR
    {
        #region DVRSTATE
        /// <summary>
        /// Key passed with every motion and alarm event log entry. It stays null until
        /// SetDVRUniqueKey is called.
        /// </summary>
        private string unisqueKey = null;
        
        /// <summary>
        /// Replaces the stored connection details. The host is resolved with Dns.GetHostAddresses
        /// and the first address is kept as text. A failed resolution throws after the name, id,
        /// password and port have already changed. Nothing reconnects here; Start reads m_Ip and
        /// m_Port when it next runs.
        /// </summary>
        public void SetDVR(string name, string id, string pw, string ip, int port)
        {
            m_Name = name;
            m_Id = id;
            m_Pw = pw;
            m_Port = port;

            IPAddress[] ipv4= Dns.GetHostAddresses(ip);
            m_Ip = ipv4[0].ToString();
        }
        public string GetDVRUniqueKey()
        {
            return unisqueKey;
        }

        public void SetDVRUniqueKey(string Key)
        {
            unisqueKey = Key;
        }
        #endregion
        /// <summary>
        /// This is the per-slot state for one live or playback stream. The control, an optional
        /// separate window, and flags for separate-window mode, use, playback and pause.
        /// Value type, so setting inUse on a copy leaves the original unchanged.
        /// </summary>
        public struct streamControlPack
        {
            public StreamControl control;
            public SepView sepview;
            public bool SepMode;
            public bool inUse;
            public bool isPB;
            public bool isPause;
        }

        /// <summary>
        /// Stored in each StreamControl's Tag so the click, double-click, stop and separate-window
        /// code can find the panel index and the slot index. isPB records whether the playback path
        /// made the tag.
        /// </summary>
        public struct StreamControlTag
        {
            public int pnlIdx;
            public int streamIdx;
            public bool isPB;

            public StreamControlTag(int pnlidx, int streamidx, bool pb)
            {
                this.pnlIdx = pnlidx;
                this.streamIdx = streamidx;
                this.isPB = pb;
            }
        }

        /// <summary>
        /// These values are stored as integers in SelectedPanelType: Live is 0 and PB is 1, by
        /// default enum numbering.
        /// </summary>
        public enum DVRType
        {
            Live, PB
        }

        //for different frame rate
        int[] frameRate = new int[] { 30, 15, 10, 6, 3, 2, 1 };

        #region CONSTANT
        //CONSTANT
        private const int nTHREAD = 32;
        /// <summary>
        /// Upper bound for the channel flag arrays, the camera ID length and the channel count
        /// accepted from DVRTypeChanged. nTHREAD sizes the slot arrays as nTHREAD + 1 = 33 entries,
        /// of which the start paths use only indices below nChannel.
        /// </summary>
        private const int nMaxChannel = 16;
        #endregion

        //var
        int nChannel = 4;
        /// <summary>
        /// Holds the option blocks the device sends after login. LiveStart, PlabackStart and the
        /// event handlers read camera IDs and event frame settings from it.
        /// </summary>
        private Option opt;

        /// <summary>
        /// Per-channel on flags, where the index is the channel number minus one (channel 1 is
        /// index 0). LiveStart and PlabackStart start only channels whose flag is set, and
        /// DVRTypeChanged sets the first nChannel flags to true.
        /// </summary>
        private bool[] LiveChannelOn = new bool[nMaxChannel];
        private bool[] PBChannelOn = new bool[nMaxChannel];
        private frmMain MainForm;
        private TreeNode Node;

        /// <summary>
        /// Static, so every DVR shares it. It numbers streams added to the sequence by Ctrl-click
        /// across all devices and starts at 1 because it is pre-incremented.
        /// </summary>
        public static int seqIdx = 0;
        /// <summary>
        /// Also static, but each constructor assigns a new list, so all instances use the list
        /// created by the most recently constructed DVR.
        /// </summary>
        public static List<StreamControl> lstSeqStream;

        #region DeviceInfo
        private string m_Name, m_Id, m_Pw, m_Ip;
        private int m_Port;
        #endregion

        /// <summary>
        /// One context menu shared by every live stream control of this DVR. Its single item opens
        /// the enlarged view through cmsMaximum.
        /// </summary>
        ContextMenuStrip cmsSeq = null;

        /// <summary>
        /// Builds an idle device; nothing connects until Start. The host is resolved right away, so
        /// a name that fails to resolve makes the constructor throw. Both slot arrays get 33
        /// entries, with PBstreamControl marked isPB. The live link's events are wired, and
        /// qPBIdleStream is filled with 0 through 31.
        /// </summary>
        public DVR(frmMain MainForm, string name, string id, string pw, string ip, int port)
        {
            opt = new Option(this);
            lstSeqStream = new List<StreamControl>();

            //cmsSeq down
            cmsSeq = new ContextMenuStrip();
            cmsSeq.Items.Add(ProgramMessage.GetMessage(6));

            // The item's Tag points back at its own menu.
            cmsSeq.Items[0].Tag = cmsSeq;
            cmsSeq.ItemClicked += new ToolStripItemClickedEventHandler(cmsMaximum);

            this.MainForm = MainForm;
            m_Name = name;
            m_Id = id;
            m_Pw = pw;
            m_Port = port;

            // These fields are static and reset for every DVR created, so constructing a new
            // device clears the current panel selection for all devices.
            SelectedPanelIdx = -1;
            SelectedPanelType = (int)DVRType.Live;

            IPAddress[] ipv4 = Dns.GetHostAddresses(ip);
            m_Ip = ipv4[0].ToString();

            //message timer
            tmr = new Timer();
            // A Windows Forms timer, so Tick runs on the UI thread once a second while a motion or
            // alarm notice is shown.
            tmr.Tick += new EventHandler(tmr_Tick);
            tmr.Interval = 1000;
            tmr.Enabled = false;

            //streamControl Initialize
            streamControl = new streamControlPack[nTHREAD + 1];
            PBstreamControl = new streamControlPack[nTHREAD + 1];
            for (int i = 0; i <= nTHREAD; i++)
            {
                streamControl[i].control = null;
                streamControl[i].sepview = null;
                streamControl[i].isPB = false;
                streamControl[i].isPause = false;
                PBstreamControl[i].control = null;
                PBstreamControl[i].sepview = null;
                PBstreamControl[i].isPB = true;
                PBstreamControl[i].isPause = false;
            }

            // Live command link. Its events drive the login, option and channel-count sequence
            // handled further down.
            CmdControl = new CommandControl();
            CmdControl.DVRTypeChanged += new EventHandler<DVRTypeArgs>(CmdControl_DVRTypeChanged);
            CmdControl.ConnectionEstablished += new EventHandler(CmdControl_ConnectionEstablished);
            CmdControl.LoginSuccess += new EventHandler(CmdControl_LoginSuccess);
            CmdControl.ConnectionFailed += new EventHandler(CmdControl_ConnectionFailed);
            CmdControl.ConnectionLost += new EventHandler(CmdControl_ConnectionLost);
            CmdControl.OptionReceived += new EventHandler<DVROptionArgs>(CmdControl_DVROptionReceived);
            CmdControl.MotionDetected += new EventHandler(CmdControl_MotionDetected);
            CmdControl.AlarmDetected += new EventHandler(CmdControl_AlarmDetected);

            lstPBControl = new List<CommandControl>();
            qPBIdleStream = new Queue<int>();
            for (int i = 0; i < nTHREAD; i++)
            {
                qPBIdleStream.Enqueue(i);
            }
        }
        /// <summary>
        /// Opens the enlarged view for the sequence streams. With an empty sequence list, the
        /// stream the menu was opened on becomes the only entry. Every listed control is removed
        /// from the panel named by its tag before frmMaximum receives the list, because a WinForms
        /// control can sit in only one Controls collection.
        /// </summary>
        private void cmsMaximum(object sender, ToolStripItemClickedEventArgs e)
        {
            ContextMenuStrip sn = (ContextMenuStrip)sender;
            if (lstSeqStream.Count == 0)
            {
                lstSeqStream.Add((StreamControl)sn.SourceControl);
            }
            for (int i = 0; i < lstSeqStream.Count; i++)
            {
                StreamControlTag SCT = (StreamControlTag)lstSeqStream[i].Tag;
                MainForm.pnlStream[SCT.pnlIdx].Controls.Remove(lstSeqStream[i]);
            }

            frmMaximum frm = new frmMaximum(lstSeqStream, MainForm, cmsSeq);
            frm.Show();
        }

        /// <summary>
        /// Sends the text to the main form's log together with this device's name.
        /// </summary>
        public void AddLog(string Log)
        {
            MainForm.AddLog(m_Name, Log);
        }

        public CommandControl GetCommandControl()
        {
            return CmdControl;
        }

        public string GetDVRName()
        {
            return m_Name;
        }

        public string GetDVRIP()
        {
            return m_Ip;
        }

        public int GetDVRPort()
        {
            return m_Port;
        }

        public string GetDVRId()
        {
            return m_Id;
        }

        public String GetDVRPw()
        {
            return m_Pw;
        }

        public Option GetOption()
        {
            return opt;
        }
       

        public bool GetLiveIFrame()
        {
            return isLiveIFrameMode;
        }

        /// <summary>
        /// Sends the frame-rate mode to the device first, then applies it to each live control
        /// among the first nChannel slots, skipping empty slots. The flag is stored last.
        /// </summary>
        public void SetLiveIFrame(bool iFrame)
        {
            CmdControl.SendFramerate(iFrame);

            for (int i = 0; i < GetChannelCount(); i++)
            {
                if (streamControl[i].control != null)
                    streamControl[i].control.SetIFrame(iFrame);
            }

            isLiveIFrameMode = iFrame;
        }

        public bool GetPBIFrame()
        {
            return isPBIFrameMode;
        }

        /// <summary>
        /// Reaches the device and the playback controls only while playback is on; otherwise only
        /// the flag changes. PBControl must exist whenever isPBOn is set.
        /// </summary>
        public void SetPBIFrame(bool iFrame)
        {
            if (isPBOn)
            {
                PBControl.SendFramerate(iFrame);
                for (int i = 0; i < GetChannelCount(); i++)
                {
                    if (PBstreamControl[i].control != null)
                        PBstreamControl[i].control.SetIFrame(iFrame);
                }
            }

            isPBIFrameMode = iFrame;
        }

        /// <summary>
        /// Returns the array itself, not a copy, so a caller's writes change this DVR's state.
        /// DVRTypeChanged also passes these arrays by ref to the main form.
        /// </summary>
        public bool[] GetAllLiveChannelState()
        {
            return LiveChannelOn;
        }

        /// <summary>
        /// ch is 1-based, with valid values 1 to 16. A value of 0 or above 16 throws
        /// IndexOutOfRangeException, and the same holds for the setters below.
        /// </summary>
        public bool GetLiveChannelState(int ch)
        {
            return LiveChannelOn[ch - 1];
        }

        public void SetLiveChannelState(int ch, bool state)
        {
            LiveChannelOn[ch - 1] = state;
        }

        /// <summary>
        /// Clears all 16 flags, not just the first nChannel.
        /// </summary>
        public void ClearLiveChannelState()
        {
            for (int i = 0; i < nMaxChannel; i++)
                LiveChannelOn[i] = false;
        }

        public bool[] GetAllPBChannelState()
        {
            return PBChannelOn;
        }

        public bool GetPBChannelState(int ch)
        {
            return PBChannelOn[ch - 1];
        }

        public void SetPBChannelState(int ch, bool state)
        {
            PBChannelOn[ch - 1] = state;
        }

        public void ClearPBChannelState()
        {
            for (int i = 0; i < nMaxChannel; i++)
                PBChannelOn[i] = false;
        }

        /// <summary>
        /// Defaults to 4 until DVRTypeChanged reports the device's count, which is capped at 16.
        /// </summary>
        public int GetChannelCount()
        {
            return nChannel;
        }

        /// <summary>
        /// Becomes true only when DVRTypeChanged reports a positive type. It is set false again by
        /// login success, connection failure, connection loss and Stop.
        /// </summary>
        public bool GetConnectState()
        {
            return isConnect;
        }

        public bool GetLiveState()
        {
            return isLiveOn;
        }

        public bool GetPBState()
        {
            return isPBOn;
        }

        /// <summary>
        /// Remembers the tree node that shows this device's state, then resets the live command
        /// link and connects it to port m_Port + 17 (for example, 9017 for port 9000). The rest
        /// happens in event handlers: ConnectionEstablished logs in, LoginSuccess requests options,
        /// and DVRTypeChanged sets the channel count.
        /// </summary>
        public void Start( TreeNode n)
        {
            Node = n;
            CmdControl.InitializeMe();
            CmdControl.Reset();
            CmdControl.SetServer(m_Ip, m_Port + 17);
            CmdControl.StartThread();
        }

        /// <summary>
        /// Full teardown. Flags and channel states are cleared first, then live streams stop before
        /// the live command thread. StopPBStreaming runs while PBControl still exists, so its
        /// playback-stop request can be sent before that thread stops and the link is dropped. A
        /// later PlaybackConnect builds a new link.
        /// </summary>
        public void Stop()
        {
            isLiveOn = false;
            isPBOn = false;
            isPBConnect = false;
            isConnect = false;

            ClearLiveChannelState();
            ClearPBChannelState();
            StopStreaming();
            CmdControl.StopThread();
            StopPBStreaming();

            if (PBControl != null)
                PBControl.StopThread();
            PBControl = null;
        }


        /// <summary>
        /// Stops audio, then shuts live streams down in two passes over all 33 slots. The first
        /// pass closes separate windows and calls StopThreadAsnyc on every control; the second
        /// blocks on StopThread, disposes the control and empties the slot. Each freed panel that
        /// held a stream is unlinked from the layout, and the same number of idle panels is added
        /// back afterwards, so the layout keeps its panel count.
        /// </summary>
        public void StopStreaming()
        {
            int w = 0;
            int h = 0;
            int count = 0;

            //stop audio out
            if (isAudioOn)
            {
                AudioStop();
            }

            // pre-stop sepmode threads
            for (int i = 0; i <= nTHREAD; i++)
            {
                // The separate window is closed in this pass, before the next loop disposes the
                // control it shows.
                if (streamControl[i].SepMode)
                {
                    streamControl[i].sepview.Close();
                }
                if (streamControl[i].control != null)
                {
                    streamControl[i].control.StopThreadAsnyc();
                }
            }
            for (int i = 0; i <= nTHREAD; i++)
            {
                if (streamControl[i].control != null)
                {
                    // The tag written in LiveStart gives the panel this control occupies.
                    StreamControlTag streamTag = (StreamControlTag)(streamControl[i].control.Tag);

                    int pnlid = streamTag.pnlIdx;

                    streamControl[i].control.StopThread();
                    streamControl[i].control.Dispose();
                    streamControl[i].control = null;

                    streamControl[i].inUse = false;

                    //remove panel that not used
                    if (MainForm.pnlIsUseStream[pnlid])
                    {
                        MainForm.pnlIsUse[pnlid] = false;
                        MainForm.pnlIsUseStream[pnlid] = false;
                        MainForm.pnlStream[pnlid].BackColor = Color.Transparent;
                        MainForm.lstPanel.Remove(MainForm.pnlStream[pnlid]);
                        MainForm.RemovePanel(pnlid);
                        count++;
                    }
                }
            }

            // GetIdlePnl picks each replacement, so a re-added panel need not have the index of
            // the one removed.
            for (int i = 0; i < count; i++)
            {
                int f_idx = MainForm.GetIdlePnl();
                MainForm.pnlStream[f_idx].Width = w + 4;
                MainForm.pnlStream[f_idx].Height = h + 4;
                MainForm.lstPanel.Add(MainForm.pnlStream[f_idx]);
                MainForm.pnlStream[f_idx].BackColor = Color.Transparent;
                MainForm.AddPanel(f_idx);
                MainForm.pnlIsUse[f_idx] = true;
            }
        }

        /// <summary>
        /// Same two-pass shutdown for the playback slots, with two differences. Every panel holding
        /// a playback control is released without checking pnlIsUseStream. Replacement panels take
        /// the width and height of the last control stopped, each already increased by 4. It ends
        /// by asking the device to stop playback if the link exists.
        /// </summary>
        public void StopPBStreaming()
        {
            int w = 0;
            int h = 0;
            int count = 0;

            // pre-stop sepmode threads
            for (int i = 0; i <= nTHREAD; i++)
            {
                if (PBstreamControl[i].SepMode)
                {
                    PBstreamControl[i].sepview.Close();
                }
                if (PBstreamControl[i].control != null)
                {
                    PBstreamControl[i].control.StopThreadAsnyc();
                }
            }

            //close all thread
            for (int i = 0; i <= nTHREAD; i++)
            {
                if (PBstreamControl[i].control != null)
                {
                    StreamControlTag streamTag = (StreamControlTag)(PBstreamControl[i].control.Tag);

                    int pnlid = streamTag.pnlIdx;

                    // Overwritten for each slot, so only the last stopped control's size is kept.
                    w = PBstreamControl[i].control.Width + 4;
                    h = PBstreamControl[i].control.Height + 4;

                    PBstreamControl[i].control.StopThread();
                    PBstreamControl[i].control.Dispose();
                    PBstreamControl[i].control = null;

                    PBstreamControl[i].inUse = false;

                    MainForm.pnlIsUse[pnlid] = false;
                    MainForm.pnlIsUseStream[pnlid] = false;
                    MainForm.pnlStream[pnlid].BackColor = Color.Transparent;
                    MainForm.lstPanel.Remove(MainForm.pnlStream[pnlid]);
                    MainForm.RemovePanel(pnlid);

                    count++;
                }
            }
            for (int i = 0; i < count; i++)
            {
                int f_idx = MainForm.GetIdlePnl();
                MainForm.pnlStream[f_idx].Width = w;
                MainForm.pnlStream[f_idx].Height = h;
                MainForm.lstPanel.Add(MainForm.pnlStream[f_idx]);
                MainForm.pnlStream[f_idx].BackColor = Color.Transparent;
                MainForm.AddPanel(f_idx);
                MainForm.pnlIsUse[f_idx] = true;
            }

            if (PBControl != null)
                PBControl.SendReqPlaybackStop();
            
        }
        /// <summary>
        /// Passes straight to the live command link; pos, inout and ch are forwarded unchanged.
        /// </summary>
        public void SetPTZ(int pos, int ch)
        {
            CmdControl.SetPTZ(pos, ch);
        }

        public void SetFocus(int inout, int ch)
        {
            CmdControl.SetFocus(inout, ch);
        }

        /// <summary>
        /// ch is a 0-based slot index, not a channel number. An empty slot returns null.
        /// </summary>
        public Image GetStreamSurface(int ch)
        {
            if (streamControl[ch].control == null)
                return null;

            return streamControl[ch].control.getSurfaceImage();
        }

        /// <summary>
        /// Slot index of the last clicked live or playback stream, or -1 before any click.
        /// </summary>
        public int GetSelectedStream()
        {
            return SelectedStreamIdx;
        }

        /// <summary>
        /// Waits ms milliseconds while pumping the message loop with DoEvents. Other UI events,
        /// including ones that call back into this DVR, can run before it returns the current time.
        /// </summary>
        private DateTime Delay(int ms)
        {
            DateTime ThisMoment = DateTime.Now;
            TimeSpan duration = new TimeSpan(0, 0, 0, 0, ms);
            DateTime AfterWards = ThisMoment.Add(duration);

            while (AfterWards >= ThisMoment)
            {
                System.Windows.Forms.Application.DoEvents();
                ThisMoment = System.DateTime.Now;
            }

            return DateTime.Now;
        }

        /// <summary>
        /// Creates a stream control for each of the first nChannel channels that is flagged on and
        /// has no control yet, so calling it again only fills gaps. Each control gets the live
        /// link's session ID, so login must have completed. The stream port is m_Port + 1 + index
        /// and the channel number is index + 1; for example, port 9000 and index 2 give port 9003,
        /// channel 3.
        /// </summary>
        public void LiveStart()
        {
            isLiveOn = true;

            for (int i = 0; i < nChannel; i++)
            {
                if (streamControl[i].control == null && LiveChannelOn[i])
                {
                    StreamControlTag tmpSCT;
                    PanelInfo pi;

                    int pnlid = 0;

                    streamControl[i].control = new StreamControl();
                    // PlabackStart passes true where this passes false, together with the playback
                    // link's session ID.
                    streamControl[i].control.InitializeMe(false, CmdControl.getSessionID());
                    streamControl[i].control.ContextMenuStrip = cmsSeq;
                    // A panel is added to the layout only when no idle panel is left and one of the
                    // 64 is free; the new panel is marked in use before a stream-free panel is picked.
                    if (MainForm.GetIdlePnlCount() == 0 && MainForm.PanelQueue.Count > 0)
                    {
                        pnlid = MainForm.GetIdlePnl();
                        MainForm.lstPanel.Add(MainForm.pnlStream[pnlid]);
                        MainForm.pnlStream[pnlid].BackColor = Color.Blue;
                        MainForm.AddPanel(pnlid);
                        MainForm.pnlIsUse[pnlid] = true;
                    }
                    pnlid = MainForm.GetPnlNotUseStream();
                    // Returning here ends the whole loop, so channels after this one are not
                    // started on this call. The control made for this channel is dropped.
                    if (pnlid == -1)
                        { streamControl[i].control.Dispose(); streamControl[i].control = null; return; }
                    MainForm.pnlIsUseStream[pnlid] = true;

                    // unique name
                    tmpSCT = new StreamControlTag(pnlid, i, false /* is_playback? */);

                    // i is below nChannel, so i % nChannel equals i.
                    streamControl[i].control.SetServer(m_Ip, m_Port + 1 + i % nChannel, (i % nChannel) + 1);
                    streamControl[i].control.SetIFrame(false);
                    streamControl[i].control.DoubleClick += new EventHandler(StreamControl_DoubleClick);
                    streamControl[i].control.Click += new EventHandler(StreamControl_Click);
                    // The click, double-click, stop and ClosingSepView code cast Tag back to
                    // StreamControlTag, so every placed control must carry one.
                    streamControl[i].control.Tag = tmpSCT;
                    streamControl[i].control.StartThread();

                    streamControl[i].inUse = true;

                    streamControl[i].SepMode = false;
                    // The camera ID is the 16 bytes of row i of m_SETUP_CAMID, turned into text
                    // with the system default encoding.
                    byte[] camID = new byte[nMaxChannel];
                    for (int j = 0; j < nMaxChannel; j++)
                    {
                        camID[j] = opt.GetCameraInfo().m_SETUP_CAMID[i, j];
                    }
                    streamControl[i].control.SetCamID(System.Text.Encoding.Default.GetString(camID));

                    // The panel's Tag record is updated with the control, the panel's own index
                    // and this DVR, then stored back in Tag.
                    pi = (PanelInfo)MainForm.pnlStream[pnlid].Tag;
                    pi.isUse = true;
                    pi.sc = streamControl[i].control;
                    pi.q_idx = pnlid;
                    pi.dvr = this;
                    MainForm.pnlStream[pnlid].Tag = pi;
                    MainForm.pnlStream[pnlid].BackColor = Color.Blue;
                    MainForm.pnlStream[pnlid].Controls.Add(streamControl[i].control);
                    streamControl[i].control.Dock = System.Windows.Forms.DockStyle.Fill;
                    // The tree node icon is set to index 4 while live streams run. LiveStop and a
                    // positive DVRTypeChanged set 3, and connection failure or loss sets 2.
                    this.Node.ImageIndex = 4;
                    this.Node.SelectedImageIndex = 4;
                }
            }
        }

        /// <summary>
        /// Toggles by 0-based slot index, and the slot must hold a control. isPause and the
        /// SetRender argument change together: pausing passes true and resuming passes false.
        /// </summary>
        public void LivePause(int ch)
        {
            if (streamControl[ch].isPause)
            {
                streamControl[ch].control.SetRender(false);
                streamControl[ch].isPause = false;
            }
            else
            {
                streamControl[ch].control.SetRender(true);
                streamControl[ch].isPause = true;
            }
        }

        /// <summary>
        /// Unlike Stop, this keeps the command link and the channel flags, so LiveStart can restart
        /// the same channels.
        /// </summary>
        public void LiveStop()
        {
            isLiveOn = false;
            StopStreaming();

            this.Node.SelectedImageIndex = 3;
            this.Node.ImageIndex = 3;
        }

        #region AUDIO
        /// <summary>
        /// isAudioOn is one flag for both live and playback audio. AudioSwitch and PBAudioSwitch
        /// therefore each stop audio whenever it is set, whichever link started it.
        /// </summary>
        void AudioStart(int ch)
        {
            isAudioOn = true;
            CmdControl.SendReqAudioStart(ch);
        }
        void AudioStop()
        {
            isAudioOn = false;
            CmdControl.SendReqAudioStop();
        }
        void PBAudioStart(int ch)
        {
            isAudioOn = true;
            PBControl.SendReqAudioStart(ch);
            Console.WriteLine("PB Sess: {0}", PBControl.getSessionID());
        }
        void PBAudioStop()
        {
            isAudioOn = false;
            PBControl.SendReqAudioStop();
        }
        public void AudioDown()
        {
        }
        /// <summary>
        /// Toggles the audio; ch is used only when starting.
        /// </summary>
        public void AudioSwitch(int ch)
        {
            if (isAudioOn)
                AudioStop();
            else
                AudioStart(ch);
        }

        public void PBAudioSwitch(int ch)
        {
            if (isAudioOn)
                PBAudioStop();
            else
                PBAudioStart(ch);
        }
        #endregion

        #region MIC
        /// <summary>
        /// Mic requests always go over the live link and carry no channel.
        /// </summary>
        void MicStart()
        {
            isMicOn = true;
            CmdControl.SendReqMicStart();
        }
        void MicStop()
        {
            isMicOn = false;
            CmdControl.SendReqMicStop();
        }
        public void MicSwitch()
        {
            if (isMicOn)
                MicStop();
            else
                MicStart();
        }
        #endregion
        public bool GetPBConnectState()
        {
                return isPBConnect;    
        }

        /// <summary>
        /// Slot index 0 to 32; an empty slot returns null.
        /// </summary>
        public StreamControl GetStreamControl(int idx)
        {
            return streamControl[idx].control;
        }

        //Events  
        //Live event
        private void CmdControl_ConnectionEstablished(object sender, EventArgs e)
        {
            // First step once the link is up: send the stored id and password. LoginSuccess or a
            // failure event follows.
            AddLog("Connection Established!");
            CmdControl.SendReqLogin(m_Id, m_Pw);
        }

        /// <summary>
        /// Asks for the normal frame rate, the system version and the device options. Options
        /// arrive through OptionReceived and the channel count through DVRTypeChanged, which is
        /// where isConnect is set to true.
        /// </summary>
        private void CmdControl_LoginSuccess(object sender, EventArgs e)
        {
            AddLog("login success!");
            CmdControl.SendFramerate(false);
            CmdControl.SendReqSysver();
            CmdControl.SendReqRemoteOption();    //Demand auth-pass and options from Omnicatcher

            isConnect = false;
        }

        /// <summary>
        /// Marks live as off and the link as disconnected, stops the command thread and shows icon
        /// 2. Unlike ConnectionLost, it does not call StopStreaming.
        /// </summary>
        private void CmdControl_ConnectionFailed(object sender, EventArgs e)
        {
            isLiveOn = false;
            isConnect = false;
            AddLog("ConnectionFailed");
            CmdControl.StopThread();
            isConnect = false;
            if (Node != null)
            {
                Node.ImageIndex = 2;
                Node.SelectedImageIndex = 2;
            }
        }

        /// <summary>
        /// The node icon is updated inside a try block that swallows any exception. Live streams
        /// are then stopped before the command thread.
        /// </summary>
        private void CmdControl_ConnectionLost(object sender, EventArgs e)
        {
            isLiveOn = false;
            isConnect = false;
            try
            {
                if (Node != null)
                {
                    Node.ImageIndex = 2;
                    Node.SelectedImageIndex = 2;
                }
            }
            catch (Exception) { }

            AddLog("Connection Lost");
            StopStreaming();
            CmdControl.StopThread();
        }

        /// <summary>
        /// e.DVRType is treated as the channel count. Any positive value marks the link connected,
        /// stops live streams and turns on flags for the new count, clamped to 16: 8 gives nChannel
        /// 8 with channels 1 to 8 on, and 32 gives 16. A value of 0 or below logs the corruption,
        /// still stops the streams, and leaves nChannel as it was.
        /// </summary>
        private void CmdControl_DVRTypeChanged(object sender, DVRTypeArgs e)
        {
            if (e.DVRType > 0)
            {
                AddLog("Stream Established");
                isConnect = true;
                Node.ImageIndex = 3;
                Node.SelectedImageIndex = 3;
            }
            else
            {
                AddLog("Connection Corrupted!");
            }
            StopStreaming();

            if (e.DVRType >= 1)
            {
                int dvrChannels = Math.Min(e.DVRType, nMaxChannel);
                nChannel = dvrChannels;

                for (int i = 0; i < dvrChannels; i++)
                {
                    LiveChannelOn[i] = true;
                    PBChannelOn[i] = true;
                    // ChannelToggle takes 1-based channel numbers. The flag arrays go by ref, so
                    // the main form can write to them.
                    MainForm.ChannelToggle(i + 1, DVRType.Live, true, ref LiveChannelOn);
                    MainForm.ChannelToggle(i + 1, DVRType.PB, true, ref PBChannelOn);
                }

                CmdControl.isStreamConnected = true;
            }
        }

        /// <summary>
        /// Copies each option block from the event into opt. Later calls to LiveStart, PlabackStart
        /// and the event handlers read camera IDs and event frame settings from there.
        /// </summary>
        private void CmdControl_DVROptionReceived(object sender, DVROptionArgs e)
        {
            //IRIS_OMNI_OPTION 클래스를 option에 전달

            opt.SetDisplayInfo(e.dispinfo);
            opt.SetCameraInfo(e.caminfo);
            opt.SetRecordInfo(e.recinfo);
            opt.SetMotionInfo(e.motinfo);
            opt.SetEventInfo(e.evtinfo);
            opt.SetWeeklyInfo(e.weekinfo);
            opt.SetMonthlyInfo(e.monthinfo);
            opt.SetHDDInfo(e.hddinfo);
            opt.SetSubUserInfo(e.subinfo);
            opt.SetSystemInfo(e.sysinfo);
        }

        /// <summary>
        /// MotionCh is a 0-based channel. A value outside 0 to 15, or beyond the frame-setting
        /// array, is dropped after the pending channel is reset to -1.
        /// </summary>
        private void CmdControl_MotionDetected(object sender, EventArgs e)
        {
            int ch = CmdControl.MotionCh;

            if (ch < 0 || ch >= nMaxChannel || ch >= opt.GetEventInfo().m_SETUP_EVTREC_FRAME.Length)
            {
                CmdControl.setMotioned_Ch(-1);
                return;
            }

            ch++;   //ch start with 1

            // The event time is the live control's playing position read as seconds since
            // 1970-01-01 UTC, or the local clock if that channel has no control. For example,
            // 86400 gives 1970-01-02 00:00 UTC, logged as "700102 00:00:00".
            DateTime regDt;
            if (streamControl[ch - 1].control == null)
            {
                regDt = DateTime.Now;
            }
            else
            {
                DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                regDt = dt.AddSeconds(streamControl[ch - 1].control.GetPlayingSec());
            }

            MainForm.SetEventText(m_Name + " ch: " + ch + " Motion detected!");

            // The channel's event frame setting indexes frameRate {30, 15, 10, 6, 3, 2, 1}, so
            // setting 2 logs 10 and settings outside 0 to 6 throw. Motion sets the first of the
            // four flags and alarm sets the fourth.
            MainForm.AddEventLog(this, regDt, m_Name, true, false, false, false, frameRate[opt.GetEventInfo().m_SETUP_EVTREC_FRAME[ch - 1]], regDt.ToString("yyMMdd HH:mm:ss"), unisqueKey);

            // Resetting the channel to -1 and MotionTimerTick to 0 before enabling tmr restarts
            // the notice if one is already running.
            CmdControl.setMotioned_Ch(-1);
            MotionTimerTick = 0;
            tmr.Enabled = true;
        }

        int MotionTimerTick = 0;
        Timer tmr;
        /// <summary>
        /// Runs once per second. On the eighth tick (counter above 7), the event text goes back to
        /// "EVENT STATUS" and the timer stops.
        /// </summary>
        void tmr_Tick(Object Sender, EventArgs e)
        {
            MotionTimerTick++;
            // Console.Beep: Mono's SystemSounds player spins a thread for good when no sound
            // device opens.
            Console.Beep();

            if (MotionTimerTick > 7)
            {
                MainForm.SetEventText("EVENT STATUS");
                MotionTimerTick = 0;
                tmr.Enabled = false;
            }
        }


        /// <summary>
        /// Same checks and time rule as motion, but it logs before setting the text. It shares tmr
        /// and MotionTimerTick, so an alarm restarts any motion notice already running.
        /// </summary>
        private void CmdControl_AlarmDetected(object sender, EventArgs e)
        {
            int ch = CmdControl.AlarmCh;

            if (ch < 0 || ch >= nMaxChannel || ch >= opt.GetEventInfo().m_SETUP_EVTREC_FRAME.Length)
            {
                CmdControl.setAlarmed_Ch(-1);
                return;
            }

            ch++;   //ch start with 1

            DateTime regDt;
            if (streamControl[ch - 1].control == null)
            {
                regDt = DateTime.Now;
            }
            else
            {
                DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                regDt = dt.AddSeconds(streamControl[ch - 1].control.GetPlayingSec());
            }

            MainForm.AddEventLog(this, regDt, m_Name, false, false, false, true, frameRate[opt.GetEventInfo().m_SETUP_EVTREC_FRAME[ch - 1]], regDt.ToString("yyMMdd HH:mm:ss"), unisqueKey);
            MainForm.SetEventText(m_Name + " ch: " + ch + " Alarm detected!!");

            CmdControl.setAlarmed_Ch(-1);
            MotionTimerTick = 0;
            tmr.Enabled = true;
        }

        /// <summary>
        /// The selection is static and shared across DVRs, so the previously selected panel,
        /// possibly another device's, gets its normal colour back first. That colour is DarkRed for
        /// a live control whose DownloadState is true, Blue for other live controls, and
        /// DarkGoldenrod for playback. This stream then becomes the selection, and the tree node
        /// and info label switch to this device.
        /// </summary>
        private void StreamControl_Click(object sender, EventArgs e)
        {
            StreamControl sc = (StreamControl)sender;
            StreamControlTag streamTag = (StreamControlTag)(sc.Tag);

            if (SelectedPanelIdx != -1)
            {
                PanelInfo pi = (PanelInfo)(MainForm.pnlStream[SelectedPanelIdx].Tag);

                StreamControl tmpSC = pi.sc;
                if (SelectedPanelType == (int)DVRType.Live)
                {
                    if (tmpSC.DownloadState())
                        MainForm.pnlStream[SelectedPanelIdx].BackColor = Color.DarkRed;
                    else
                        MainForm.pnlStream[SelectedPanelIdx].BackColor = Color.Blue;
                }
                else
                {
                    MainForm.pnlStream[SelectedPanelIdx].BackColor = Color.DarkGoldenrod;
                }
            }
            SelectedPanelType = (int)DVRType.Live;
            SelectedStreamIdx = streamTag.streamIdx;
            SelectedPanelIdx = streamTag.pnlIdx;
            // The previously selected node goes back to Lime on Black before this device's node is
            // highlighted.
            MainForm.SelectedNode.ForeColor = System.Drawing.Color.Lime;
            MainForm.SelectedNode.BackColor = System.Drawing.Color.Black;

            Node.ForeColor = Color.Red;
            Node.BackColor = Color.Yellow;

            string strText = "Name: " + Node.Text;
            strText += "\n\nURL: " + GetDVRIP();
            MainForm.SetLblInfo(strText);
            MainForm.SetSelectNode(Node);

            MainForm.SelectedNode = Node;

            //CONTROL키를 누른상태와 누르지 않은 상태를 구분
            //ctrl 누른상태로 SeqMode로 설정해놓은 Stream만 가져옴
            if (((Control.ModifierKeys & Keys.Control) == Keys.Control) && (!sc.GetSeqState()))
            {
                // Control.ModifierKeys tells whether Ctrl is down right now. A Ctrl-click adds a
                // stream to the sequence list once, because a stream already in sequence mode is
                // skipped.
                sc.SetSeq(++seqIdx);
                lstSeqStream.Add(sc);
            }
            //모든 SEQ MODE 설정된 스트림을 가져오지 않음
            else
            {
                // A plain click, or a Ctrl-click on a stream already in the sequence, marks the
                // panel LawnGreen. A Ctrl-click that adds to the sequence leaves the colour alone.
                MainForm.pnlStream[streamTag.pnlIdx].BackColor = Color.LawnGreen;
            }
        }

        /// <summary>
        /// Moves a live control out of its panel into a SepView window. The pack is copied, and
        /// SepMode is set and written back first, so a second double-click returns early. Any old
        /// SepView is stopped and disposed, then a new one is created, stored in the array and
        /// shown with the main form as owner. ClosingSepView reverses the move.
        /// </summary>
        private void StreamControl_DoubleClick(object sender, EventArgs e)
        {
            StreamControl sc = (StreamControl)sender;
            StreamControlTag streamTag = (StreamControlTag)(sc.Tag);
            streamControlPack dsc = streamControl[streamTag.streamIdx];

            if (dsc.SepMode || dsc.control == null || !dsc.inUse)
                return;
            dsc.SepMode = true;
            streamControl[streamTag.streamIdx] = dsc;

            MainForm.pnlStream[streamTag.pnlIdx].Controls.Remove(dsc.control);

            if (dsc.sepview != null)
            {
                dsc.sepview.reqStop();
                dsc.sepview.Dispose();
                dsc.sepview = null;
            }
            dsc.sepview = new SepView(this, dsc.control, streamTag.streamIdx);
            streamControl[streamTag.streamIdx].sepview = dsc.sepview;
            dsc.sepview.Show(MainForm);
        }

        /// <summary>
        /// Takes the slot index and which array the slot belongs to. It clears SepMode and puts the
        /// control back into the panel recorded in its tag, so the slot must still hold a control.
        /// </summary>
        public void ClosingSepView(int idx, bool isPB)
        {
            streamControlPack dsc;
            if (isPB)
            {
                dsc = PBstreamControl[idx];
                PBstreamControl[idx].SepMode = false;
            }
            else
            {
                dsc = streamControl[idx];
                streamControl[idx].SepMode = false;
            }
            StreamControlTag streamTag = (StreamControlTag)(dsc.control.Tag);

            MainForm.pnlStream[streamTag.pnlIdx].Controls.Add(dsc.control);
        }

        //Events  
        //Playback event
        private void PlaybackControl_ConnectionEstablished(object sender, EventArgs e)
        {
            // The playback handlers take the link from sender and log its Tag to tell links apart.
            CommandControl cc = (CommandControl)sender;
            AddLog("Connection Established! " + cc.Tag);
            cc.SendReqLogin(m_Id, m_Pw);
        }

        /// <summary>
        /// Unlike the live login, no options are requested on the playback link.
        /// </summary>
        private void PlaybackControl_LoginSuccess(object sender, EventArgs e)
        {
            CommandControl cc = (CommandControl)sender;
            AddLog("login success! " + cc.Tag);
            cc.SendFramerate(false);
            cc.SendReqSysver();
        }

        private void PlaybackControl_ConnectionFailed(object sender, EventArgs e)
        {
            CommandControl cc = (CommandControl)sender;
            AddLog("ConnectionFailed " + cc.Tag);
            cc.StopThread();
        }

        /// <summary>
        /// Losing the playback link also stops all playback streams before its thread.
        /// </summary>
        private void PlaybackControl_ConnectionLost(object sender, EventArgs e)
        {
            CommandControl cc = (CommandControl)sender;
            AddLog("Connection Lost " + cc.Tag);
            StopPBStreaming();
            cc.StopThread();
        }

        /// <summary>
        /// A failed playback request is followed by a stop request on the same link.
        /// </summary>
        private void PlaybackControl_PlaybackFail(object sender, EventArgs e)
        {
            CommandControl cc = (CommandControl)sender;
            cc.SendReqPlaybackStop();
            AddLog("Playback Fail " + cc.Tag);
        }

        /// <summary>
        /// isPBConnect is set before DVRType is checked, so it is true even for a corrupted reply.
        /// A positive type turns on playback flags for up to 16 channels without changing nChannel,
        /// then asks the device to stop any playback.
        /// </summary>
        private void PlaybackControl_DVRTypeChanged(object sender, DVRTypeArgs e)
        {
            CommandControl cc = (CommandControl)sender;
            isPBConnect = true;
            if (e.DVRType > 0)
            {
                AddLog("Connection Established " + cc.Tag);
            }
            else
            {
                AddLog("Connection Corrupted! " + cc.Tag);
            }

            if (e.DVRType >= 1)
            {
                int dvrChannels = Math.Min(e.DVRType, nMaxChannel);
                for (int i = 0; i < dvrChannels; i++)
                {
                    PBChannelOn[i] = true;
                }

                cc.SendReqPlaybackStop();
            }

        }

        /// <summary>
        /// getm_DAYTIME gives 24 bytes, one per hour, and each byte equal to 1 adds that hour. For
        /// example, bytes of 1 at 9 and 14 add 9 and 14.
        /// </summary>
        private void PlaybackControl_HourReceived(object sender, EventArgs e)
        {
            bool bFlag = true;             //24시간 데이터가 없을 시 -1을 입력해서 PDT에서 feedback
            byte[] dtbyte = PBControl.getm_DAYTIME();
            for (int i = 0; i < 24; i++)
            {
                if (dtbyte[i] == 1)
                {
                    MainForm.AddHourList(i);
                    bFlag = false;
                }
            }

            if (bFlag)
                MainForm.AddHourList(-1);
        }

        private void PlaybackControl_MinuteReceived(object sender, EventArgs e)
        {
            // pb is indexed [channel, minute]. A minute is added once if any of the 16 channels
            // has data, and the break skips the remaining channels. For example, data on channels
            // 2 and 7 at minute 5 adds 5 once.
            byte[,] pb = PBControl.getm_PBDATA();
            for (int i = 0; i < 60; i++)
            {
                for (int j = 0; j < nMaxChannel; j++)
                {
                    if (pb[j, i] == 1)
                    {
                        MainForm.AddMinuteList(i);
                        break;
                    }
                }
            }
        }

        private void PlaybackControl_DayFullReceived(object sender, EventArgs e)
        {
        }

        #region VARIABLE
        private CommandControl CmdControl;
        private bool isConnect = false;
        private bool isPBConnect = false;
        private bool isLiveOn = false;
        private bool isAudioOn = false;
        private bool isMicOn = false;
        private bool isLiveIFrameMode = false;
        private bool isPBIFrameMode = false;

        /// <summary>
        /// -1 until a stream of this device is clicked.
        /// </summary>
        int SelectedStreamIdx = -1;
        /// <summary>
        /// Static, so there is one selection across all devices; -1 means none.
        /// </summary>
        public static int SelectedPanelIdx = -1;
        public static int SelectedPanelType = (int)DVRType.Live;

        //PLAYBACK VARIABLE
        private bool isPBOn = false;
        private List<CommandControl> lstPBControl;

        /// <summary>
        /// Counter for GenPBKey.
        /// </summary>
        int PBKey = 0;
        private Queue<int> qPBIdleStream;
        /// <summary>
        /// Slot arrays of 33 entries each. The start paths use the 0-based channel index as the
        /// slot.
        /// </summary>
        private streamControlPack[] streamControl;
        private streamControlPack[] PBstreamControl;
        /// <summary>
        /// Playback command link. It is null until PlaybackConnect and again after Stop.
        /// </summary>
        private CommandControl PBControl;

        #endregion

        /// <summary>
        /// Pre-increments, so the first key is 1. Stop does not reset it.
        /// </summary>
        public int GenPBKey()
        {
            PBKey++;
            return PBKey;
        }

        /// <summary>
        /// Same toggle as LivePause, applied to the playback slots.
        /// </summary>
        public void PBPause(int ch)
        {
            if (PBstreamControl[ch].isPause)
            {
                PBstreamControl[ch].control.SetRender(false);
                PBstreamControl[ch].isPause = false;
            }
            else
            {
                PBstreamControl[ch].control.SetRender(true);
                PBstreamControl[ch].isPause = true;
            }
        }

        /// <summary>
        /// Needs PBControl, created by PlaybackConnect and logged in. It sends one playback request
        /// for all flagged channels as a bit mask, with bit i for channel i + 1. It then creates
        /// every control before placing any of them in a panel.
        /// </summary>
        public void PlabackStart(DateTime dt)
        {
            isPBOn = true;

            // For example, flags on for channels 1, 3 and 4 give 1 + 4 + 8 = 13.
            int mask = 0;
            for (int i = 0; i < nChannel; i++)
            {
                if (PBChannelOn[i])
                    mask |= 1 << i;
            }

            PBControl.SendReqPlaybackStart(dt, mask);

            //start play-back channel thread
            for (int i = 0; i < nChannel; i++)
            {
                // Each flagged channel gets a new control with the playback session ID; panel
                // placement follows in the next loop.
                if (PBChannelOn[i])
                {
                    PBstreamControl[i].control = new StreamControl();
                    PBstreamControl[i].control.InitializeMe(true, PBControl.getSessionID());
                }
            }

            for (int i = 0; i < nChannel; i++)
            {
                StreamControlTag tmpSCT;
                PanelInfo pi;
                int pnlid = 0;

                if (PBChannelOn[i])
                {
                    // Unlike LiveStart, a panel added to the layout here gets no colour until
                    // DarkGoldenrod is set below.
                    if (MainForm.GetIdlePnlCount() == 0 && MainForm.PanelQueue.Count > 0)
                    {
                        pnlid = MainForm.GetIdlePnl();
                        MainForm.lstPanel.Add(MainForm.pnlStream[pnlid]);
                        MainForm.AddPanel(pnlid);
                        MainForm.pnlIsUse[pnlid] = true;
                    }
                    pnlid = MainForm.GetPnlNotUseStream();
                    // As in LiveStart, a lack of stream-free panels ends the start early, and the
                    // controls made for this channel and the ones after it are dropped.
                    if (pnlid == -1)
                    {
                        for (int j = i; j < nChannel; j++)
                            if (PBChannelOn[j]) { PBstreamControl[j].control.Dispose(); PBstreamControl[j].control = null; }
                        return;
                    }
                    MainForm.pnlIsUseStream[pnlid] = true;
                    // unique name
                    tmpSCT = new StreamControlTag(pnlid, i, true /* playback screen */);

                    if (PBstreamControl[i].control != null)
                    {
                        // Reset receives the session ID again before the server and channel are
                        // set. The port and channel follow the live formula.
                        PBstreamControl[i].control.Reset(PBControl.getSessionID());
                        PBstreamControl[i].control.SetServer(m_Ip, m_Port + 1 + i % nChannel, (i % nChannel) + 1);
                        PBstreamControl[i].control.SetIFrame(false);

                        PBstreamControl[i].control.Click += new EventHandler(PBStreamControl_Click);
                        PBstreamControl[i].control.DoubleClick += new EventHandler(PBStreamControl_DoubleClick);
                        PBstreamControl[i].control.Tag = tmpSCT;
                        PBstreamControl[i].control.StartThread();
                        byte[] camID = new byte[nMaxChannel];
                        for (int j = 0; j < nMaxChannel; j++)
                        {
                            camID[j] = opt.GetCameraInfo().m_SETUP_CAMID[i, j];
                        }
                        PBstreamControl[i].control.SetCamID(System.Text.Encoding.Default.GetString(camID));

                        PBstreamControl[i].inUse = true;

                        PBstreamControl[i].SepMode = false;

                    }

                    pi = (PanelInfo)MainForm.pnlStream[pnlid].Tag;
                    pi.isUse = true;
                    pi.sc = PBstreamControl[i].control;
                    pi.q_idx = pnlid;
                    pi.dvr = this;
                    MainForm.pnlStream[pnlid].Tag = pi;
                    // DarkGoldenrod marks playback panels. Both click handlers restore this colour
                    // when the selection moves away.
                    MainForm.pnlStream[pnlid].BackColor = Color.DarkGoldenrod;
                    PBstreamControl[i].control.Dock = System.Windows.Forms.DockStyle.Fill;
                    MainForm.pnlStream[pnlid].Controls.Add(PBstreamControl[i].control);
                }
            }
        }
        public void PlaybackConnect()
        {
            // The playback link is created once per connection; Stop drops it, so the next
            // connection builds a new one.
            if (PBControl == null)
            {
                PBControl = new CommandControl();
                PBControl.ConnectionEstablished += new EventHandler(PlaybackControl_ConnectionEstablished);
                PBControl.ConnectionLost += new EventHandler(PlaybackControl_ConnectionLost);
                PBControl.ConnectionFailed += new EventHandler(PlaybackControl_ConnectionFailed);
                PBControl.LoginSuccess += new EventHandler(PlaybackControl_LoginSuccess);
                PBControl.PlaybackFail += new EventHandler(PlaybackControl_PlaybackFail);
                PBControl.DVRTypeChanged += new EventHandler<DVRTypeArgs>(PlaybackControl_DVRTypeChanged);
                PBControl.HourListReceived += new EventHandler(PlaybackControl_HourReceived);
                PBControl.MinuteListReceived += new EventHandler(PlaybackControl_MinuteReceived);
                PBControl.InitializeMe();
                PBControl.SetServer(m_Ip, m_Port + 17);
                PBControl.StartThread();
            }
        }
        /// <summary>
        /// Keeps PBControl connected, so PlabackStart can run again with another time.
        /// </summary>
        public void PlaybackStop()
        {
            isPBOn = false;
            StopPBStreaming();
        }

        /// <summary>
        /// Passes through to the playback link, so PBControl must exist. Replies arrive as events
        /// wired in PlaybackConnect.
        /// </summary>
        public void SendReqPlaybackDayInfo(DateTime dt)
        {
            PBControl.SendReqPlaybackDayInfo(dt);
        }

        public void SendReqPlaybackHourInfo(DateTime dt)
        {
            PBControl.SendReqPlaybackHourInfo(dt);
        }

        /// <summary>
        /// Returns the link's current arrays, the same ones the hour and minute handlers read.
        /// </summary>
        public byte[] GetPBHour()
        {
            return PBControl.getm_DAYTIME();
        }

        public byte[,] GetPBMinute()
        {
            return PBControl.getm_PBDATA();
        }

        /// <summary>
        /// Like StreamControl_Click, but a previously selected live panel always goes back to Blue
        /// without a DownloadState check. The tree node and info label are not changed.
        /// </summary>
        private void PBStreamControl_Click(object sender, EventArgs e)
        {
            StreamControl sc = (StreamControl)sender;
            StreamControlTag streamTag = (StreamControlTag)(sc.Tag);

            if (SelectedPanelIdx != -1)
            {
                if (SelectedPanelType == (int)DVRType.Live)
                {
                    MainForm.pnlStream[SelectedPanelIdx].BackColor = Color.Blue;
                }
                else
                {
                    MainForm.pnlStream[SelectedPanelIdx].BackColor = Color.DarkGoldenrod;
                }
            }
            SelectedPanelType = (int)DVRType.PB;
            SelectedStreamIdx = streamTag.streamIdx;
            SelectedPanelIdx = streamTag.pnlIdx;

            //CONTROL키를 누른상태와 누르지 않은 상태를 구분
            //ctrl 누른상태로 SeqMode로 설정해놓은 Stream만 가져옴
            if (((Control.ModifierKeys & Keys.Control) == Keys.Control) && (!sc.GetSeqState()))
            {
                sc.SetSeq(++seqIdx);
                lstSeqStream.Add(sc);
            }
            //모든 SEQ MODE 설정된 스트림을 가져오지 않음
            else
            {
                MainForm.pnlStream[streamTag.pnlIdx].BackColor = Color.LawnGreen;
            }
        }

        /// <summary>
        /// Playback version of StreamControl_DoubleClick; here the SepView is shown without an
        /// owner form.
        /// </summary>
        private void PBStreamControl_DoubleClick(object sender, EventArgs e)
        {
            StreamControl sc = (StreamControl)sender;
            StreamControlTag streamTag = (StreamControlTag)(sc.Tag);
            streamControlPack dsc = PBstreamControl[streamTag.streamIdx];

            if (dsc.SepMode || dsc.control == null || !dsc.inUse)
                return;
            dsc.SepMode = true;
            PBstreamControl[streamTag.streamIdx] = dsc;
            MainForm.pnlStream[streamTag.pnlIdx].Controls.Remove(dsc.control);

            if (dsc.sepview != null)
            {
                dsc.sepview.reqStop();
                dsc.sepview.Dispose();
                dsc.sepview = null;
            }
            dsc.sepview = new SepView(this, dsc.control, streamTag.streamIdx);
            PBstreamControl[streamTag.streamIdx].sepview = dsc.sepview;
            dsc.sepview.Show();
        }
    }
}
