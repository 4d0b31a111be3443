/*
 * Main window of a recorder viewer. It keeps a tree of groups and recorders that is read from
 * DVR.db on load and rewritten on close. It also holds a fixed pool of 64 stream panels laid out
 * in a grid, and side tabs for connecting, live control with pan/tilt/zoom, and playback search by
 * date, hour and minute. Recorder nodes carry their DVR object in Tag, and most handlers act on
 * the DVR of trvConnect.SelectedNode. Panel-level actions use the static DVR.SelectedPanelIdx
 * instead. A panel index moves between PanelQueue (free), lstPanel (on the grid, in display order)
 * and the pnlIsUse/pnlIsUseStream flags. The event list window fel is only created in
 * frmMain_Load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using IrisNetworkController;
using IrisNetworkViewer.Properties;
using p = IrisNetworkViewer.Properties;
using IrisNetworkViewer.Class;
using System.Drawing.Imaging;

namespace IrisNetworkViewer
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Number of channel icons in each of the live and playback tabs; the icon controls are
        /// named picLiveChannel1..16 and picPBChannel1..16.
        /// </summary>
        private const int ChannelCount = 16;
        /// <summary>
        /// Pool of every stream panel, created once in the constructor; indices 0..63 are the panel
        /// numbers kept in PanelQueue and lstPanel.
        /// </summary>
        public Panel[] pnlStream = new Panel[64];

        /// <summary>
        /// True while a panel index has been handed out to the grid, whether or not a stream is
        /// attached to it.
        /// </summary>
        public bool[] pnlIsUse = new bool[64];
        /// <summary>
        /// True while the panel holds a stream; btnCell_Click keeps such panels when the grid is
        /// rebuilt and releases the others.
        /// </summary>
        public bool[] pnlIsUseStream = new bool[64];

        public int SelectedPanelIndex = -1;

        /// <summary>
        /// Height-to-width ratio applied to every panel: 0.75 for 4:3 and 0.5625 for 16:9, toggled
        /// by btnStreamRate_Click.
        /// </summary>
        private double StreamRate;

        /// <summary>
        /// The recorder node currently highlighted red on yellow by trvConnect_NodeMouseClick;
        /// tabMain_SelectedIndexChanged also recolours it.
        /// </summary>
        public TreeNode SelectedNode;
        public TreeNode SelectNode;

        public frmEventList fel;

        /// <summary>
        /// Panels in grid order; PanelRedraw and btnCell_Click add them to flpStreamGroup in this
        /// order, so position i in the list is cell i of the grid.
        /// </summary>
        public List<Panel> lstPanel;
        public bool isNeedRedraw;
        /// <summary>
        /// Free panel indices; GetIdlePnl takes from the front, while releases are appended to the
        /// end.
        /// </summary>
        public List<int> PanelQueue;

        /// <summary>
        /// Recorders started in this session; frmMain_FormClosing calls Stop on each of them.
        /// </summary>
        private List<DVR> lstDVR;
        /// <summary>
        /// Recorders by unique key, filled from DVR.db and by the add dialog; Add throws if a key
        /// is already present.
        /// </summary>
        private Dictionary<string, DVR> dicDVR;

        /// <summary>
        /// Called on every resize event wired in the designer, so it must stay cheap and free of
        /// side effects beyond layout.
        /// </summary>
        private void FormAutoSizing()
        {
            // The tab control is stretched to the whole upper right panel and moved to its
            // top-left corner.
            tabMain.Width = scRight.Panel1.Width;
            tabMain.Height = scRight.Panel1.Height;

            tabMain.Top = 0;
            tabMain.Left = 0;

            // Keeps the lower panel of scTop, which holds the toolbar buttons, about 60 pixels
            // high whatever the window height.
            scTop.SplitterDistance = scTop.Height - 60;
        }

        /// <summary>
        /// Builds the panel pool, the icon lists and the channel icons before the form is shown;
        /// loading of DVR.db waits until frmMain_Load.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            DVR.seqIdx = 0;
            this.isNeedRedraw = false;
            // Starts in 4:3, matching Tag 4 and the _4_3 image set on the button in the designer.
            StreamRate = 0.75;
            this.btnStreamRate.Tag = 4;
            // The instance is not kept; it is constructed before any ProgramMessage.GetMessage
            // call below.
            new ProgramMessage(ProgramMessage.Language.ENG);

            // Default grid of 4 by 4, so pnl_cnt is 16 until btnCell_Click changes it; no panel is
            // on the grid yet.
            pnl_xs = 4;
            pnl_ys = 4;

            pnl_cnt = pnl_xs * pnl_ys;

            // Each pooled panel starts at 320x240 and carries a PanelInfo in Tag that later code
            // casts back to read its stream control and recorder.
            for (int i = 0; i < 64; i++)
            {
                PanelInfo info = new PanelInfo();

                info.isUse = false;
                info.sc = null;
                info.q_idx = -1;
                info.isVisible = false;

                pnlStream[i] = new Panel();

                pnlStream[i].Width = 320;
                pnlStream[i].Height = 240;
                pnlStream[i].BackColor = Color.Transparent;
                pnlStream[i].Margin = new Padding(0, 0, 0, 0);
                pnlStream[i].Padding = new Padding(2, 2, 2, 2);

                pnlStream[i].Tag = info;
            }

            this.lstDVR = new List<DVR>();
            this.dicDVR = new Dictionary<string, DVR>();

            this.PanelQueue = new List<int>();
            this.lstPanel = new List<Panel>();

            // Indices are queued in ascending order, so the first panels handed out are 0, 1, 2
            // and so on.
            for (int i = 0; i < 64; i++)
            {
                PanelQueue.Add(i);
            }

            // The size is set before any image is added, so the tree icons are stored at 16x16
            // rather than the 32x32 set in the designer.
            imgList.ImageSize = new Size(16, 16);

            // Order gives the tree image indices used elsewhere: 0 closed group, 1 open group, 2
            // not connected, 3 connecting, 4 connected.
            imgList.Images.Add(new Bitmap(p.Resources.folder_close));
            imgList.Images.Add(new Bitmap(p.Resources.folder_open));
            imgList.Images.Add(new Bitmap(p.Resources.connect_no));
            imgList.Images.Add(new Bitmap(p.Resources.connect_ing));
            imgList.Images.Add(new Bitmap(p.Resources.connect_yes));

            // Index 0, 1 and 2 match the order of the Connect, Live and Search pages, which is
            // also the SelectedIndex order checked in tabMain_SelectedIndexChanged.
            imglstTab.Images.Add(new Bitmap(p.Resources.connect));
            imglstTab.Images.Add(new Bitmap(p.Resources.play));
            imglstTab.Images.Add(new Bitmap(p.Resources.search));

            tabConnect.ImageIndex = 0;
            tabLive.ImageIndex = 1;
            tabSearch.ImageIndex = 2;

            // Find searches all nested controls and index [0] needs the named control to exist;
            // all 16 of each kind are created in the designer.
            for (int i = 0; i < ChannelCount; i++)
            {
                PictureBox pb = this.Controls.Find("picPBChannel" + (i + 1).ToString(), true)[0] as PictureBox;
                PictureBox pb2 = this.Controls.Find("picLiveChannel" + (i + 1).ToString(), true)[0] as PictureBox;

                // Tag holds the resource number of the image shown: 200 + 5 × (channel − 1) for
                // off, one more for on. Channel 1 gets 200 and channel 16 gets 275.
                pb.Tag = 200 + i * 5;
                pb.Image = p.Resources.ResourceManager.GetObject((200 + i * 5).ToString()) as System.Drawing.Image;

                pb2.Tag = 200 + i * 5;
                pb2.Image = p.Resources.ResourceManager.GetObject((200 + i * 5).ToString()) as System.Drawing.Image;
            }

            trvConnect.ImageList = imgList;

            // Menu texts are replaced with ProgramMessage strings, overriding the captions set in
            // the designer.
            cmsDVR_Connect.Text = ProgramMessage.GetMessage((int)ProgramMessage.Idx.Connect);
            cmsDVR_Disconnect.Text = ProgramMessage.GetMessage((int)ProgramMessage.Idx.Disconnect);
            cmsDVR_Modify.Text = ProgramMessage.GetMessage((int)ProgramMessage.Idx.Modify);
            cmsDVR_Delete.Text = ProgramMessage.GetMessage((int)ProgramMessage.Idx.Delete);
            cmsRoot_NewGroup.Text = ProgramMessage.GetMessage((int)ProgramMessage.Idx.NewGroup);
            cmsGroup_AddDVR.Text = ProgramMessage.GetMessage((int)ProgramMessage.Idx.AddDVR);
            cmsGroup_DelGroup.Text = ProgramMessage.GetMessage((int)ProgramMessage.Idx.DelGroup);
        }

        /// <summary>
        /// Dictionary indexer: an unknown key throws KeyNotFoundException rather than returning
        /// null.
        /// </summary>
        public DVR GetDVRFromKey(string key)
        {
            return this.dicDVR[key];
        }

        /// <summary>
        /// Appends a row with the recorder name and message to the log list. The same entry goes to
        /// the event list window with the current time, so fel must already exist.
        /// </summary>
        public void AddLog(string DVRName, string Log)
        {
            ListViewItem item = this.lstLog.Items.Add(DVRName);
            item.SubItems.Add(Log);

            // Selecting, focusing and EnsureVisible on the new row keep the list scrolled to the
            // latest entry.
            this.lstLog.Items[item.Index].Selected = true;
			this.lstLog.Items[item.Index].Focused = true;
            this.lstLog.Items[item.Index].EnsureVisible();

            fel.AddDVRLog(DateTime.Now, DVRName, Log);
        }

        /// <summary>
        /// Forwards straight to the event list window; no row is added to lstLog.
        /// </summary>
        public void AddEventLog(DVR dvr, DateTime dt, String Name, bool Motion, bool Vloss, bool Sensor, bool Alarm, int Record, string PBCode, string DVRCode)
        {
            fel.AddEventLog(dvr, dt, Name, Motion, Vloss, Sensor, Alarm, Record, PBCode, DVRCode);
        }

        public void SetLblInfo(string txt)
        {
            lblInfo.Text = txt;
        }

        public void SetSelectNode(TreeNode node)
        {
            trvConnect.SelectedNode = node;
        }

        public void SetEventText(string msg)
        {
            this.lblEvent.Text = msg;
        }

        public void AddDVR(DVR dvr)
        {
            this.lstDVR.Add(dvr);
        }

        /// <summary>
        /// Creates the working folders, the event list window and the tree from DVR.db, in that
        /// order, since reading records calls fel.AddDVRList.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // EventDB and LogDB are created under the current directory, which can differ from
            // Application.StartupPath used for DVR.db.
            DirectoryInfo di0 = new DirectoryInfo(Environment.CurrentDirectory + "\\EventDB");
            if (!di0.Exists)
                di0.Create();

            DirectoryInfo di = new DirectoryInfo(Environment.CurrentDirectory + "\\LogDB");
            if (!di.Exists)
                di.Create();

            fel = new frmEventList(this);
            // -1 means no stream panel is selected; most panel-level handlers return early on it.
            DVR.SelectedPanelIdx = -1;

            FormAutoSizing();

            // Leaves about 265 pixels for the right pane. btnExpand_Click restores the pane with the
            // same width.
            scMainFrame.SplitterDistance = this.Width - 265;

            // These Tags hold toggle state as bool and are cast back with (bool) in their click
            // handlers, so they must be set before any click.
            btnExpand.Tag = false;
            btnMic.Tag = false;
            btnAudio.Tag = false;

            // Any failure ends reading at that record, and nodes already added stay in the tree.
            // Such failures include a missing file, a "2" record before any "1", a short record, a
            // non-numeric port or a duplicate key.
            try
            {
                TreeNode upperNode = null;
                TreeNode childNode = null;

                // DVR.db holds one record per line, with fields joined by "[split]". "1" starts a
                // group with its name. "2" is a recorder under the last group: node text, unique
                // key, name, address, port, id, password (see ProtectPw). frmMain_FormClosing writes
                // the same layout, so field order must match in both places.
                StreamReader sr = new StreamReader(Application.StartupPath + "\\DVR.db", Encoding.GetEncoding("utf-8"));

                // Records are applied in file order; each "2" attaches to the most recent "1" read
                // before it.
                while (!sr.EndOfStream)
                {
                    string rLine = sr.ReadLine();
                    string[] splitStr = { "[split]" };

                    // StringSplitOptions.None keeps empty fields, so field positions stay fixed
                    // even when a value is empty.
                    string[] strDBParse = rLine.Split(splitStr, System.StringSplitOptions.None);
                    
                    if (strDBParse[0] == "1")
                    {
                        upperNode = trvConnect.Nodes[0].Nodes.Add(strDBParse[1]);
                        upperNode.ContextMenuStrip = cmsGroup;
                    }
                    else if (strDBParse[0] == "2")
                    {
                        // Recorder nodes get the recorder context menu and, below, the DVR in Tag,
                        // which every recorder handler casts back.
                        childNode = upperNode.Nodes.Add(strDBParse[1]);
                        childNode.ContextMenuStrip = cmsDVR;

                        // Constructor argument order differs from the file order: name (field 3),
                        // id (6), password (7), address (4), port (5).
                        DVR dvr = new DVR(this, strDBParse[3], strDBParse[6], UnprotectPw(strDBParse[7]), strDBParse[4], int.Parse(strDBParse[5]));
                        
                        dvr.SetDVRUniqueKey(strDBParse[2]);
                        // The key read from the file, not one generated here, identifies the
                        // recorder in dicDVR.
                        this.dicDVR.Add(strDBParse[2], dvr);

                        fel.AddDVRList(strDBParse[1]);

                        childNode.Tag = dvr;

                        childNode.SelectedImageIndex = 2;
                        childNode.ImageIndex = 2;
                    }
                    Thread.Sleep(1);
                }
                sr.Close();

            }
            catch (Exception) { }
            // Runs even after a read failure; expanding raises AfterExpand, which switches every
            // group to the open-folder icon.
            trvConnect.ExpandAll();
        }

        private void Common_Resize(object sender, EventArgs e)
        {
            FormAutoSizing();
        }

        /// <summary>
        /// pnl_xs columns by pnl_ys rows gives pnl_cnt cells; pnlWidth and pnlHeight hold the last
        /// computed panel size.
        /// </summary>
        int pnl_cnt, pnl_xs, pnl_ys, pnlWidth, pnlHeight;
        
        public int idleIdx;

        /// <summary>
        /// Resizes every pooled panel to fit pnl_xs columns across the stream area, without
        /// changing which panels are on the grid.
        /// </summary>
        private void PanelAdjustment()
        {
            // Guards the division below against a zero column count.
            if (pnl_xs == 0)
                return;

            // 20 pixels are kept back, for the scroll bar and borders. For example, a width of 914
            // with 4 columns gives (914 − 20) / 4 = 223, and a height of 223 × 0.75 = 167.
            pnlWidth = (flpStreamGroup.Width - 20) / pnl_xs;
            pnlHeight = (int)((float)pnlWidth * StreamRate);

            for (int i = 0; i < 64; i++)
                SetPanelSize(i, pnlWidth, pnlHeight);
        }

        /// <summary>
        /// Rebuilds the grid in lstPanel order at the current ratio, then tops it up from
        /// PanelQueue until it holds pnl_cnt panels.
        /// </summary>
        private void PanelRedraw()
        {
            int pnl_mis_Cnt = 0;

            // pnl_cnt is checked before it is recomputed, so a zero count from before stops the
            // redraw.
            if (pnl_cnt == 0) return;

            this.pnl_cnt = pnl_xs * pnl_ys;
            int newWidth = (flpStreamGroup.Width - 20) / pnl_xs;
            int newHeight = (int)((float)newWidth * StreamRate);

            // The flow panel is emptied and refilled so panels appear in lstPanel order.
            flpStreamGroup.Controls.Clear();

            //화면에 붙어있는 스트림 수 계산
            for (int i = 0; i < 64; i++)
            {
                SetPanelSize(i, newWidth, newHeight);

                // Unlike btnCell_Click, lstPanel may still hold empty panels here: they go back
                // on the grid too, and Tag and sc are checked.
                if (i >= lstPanel.Count) continue;
                flpStreamGroup.Controls.Add(lstPanel[i]);
                if (lstPanel[i].Tag == null) continue;

                StreamControl sc = ((PanelInfo)lstPanel[i].Tag).sc;

                if (sc == null) continue;

                DVR.StreamControlTag tag = (DVR.StreamControlTag)sc.Tag;

                int pnl_idx = tag.pnlIdx;

                pnlIsUse[pnl_idx] = true;
                pnlIsUseStream[pnl_idx] = true;
            }

            // A negative value, when lstPanel holds more panels than the grid, makes the fill loop
            // do nothing. For example, a 3x3 grid holding 4 panels gets 5 more.
            pnl_mis_Cnt = pnl_cnt - lstPanel.Count;

            //빈거 채운다
            for (int i = 0; i < pnl_mis_Cnt; i++)
            {
                int tidx = GetIdlePnl();

                SetPanelSize(tidx, newWidth, newHeight);

                lstPanel.Add(pnlStream[tidx]);

                flpStreamGroup.Controls.Add(pnlStream[tidx]);

                pnlIsUse[tidx] = true;
            }
        }



        /// <summary>
        /// Asks for a new grid size. Panels without a stream are released, panels with a stream are
        /// kept in order, and free panels are added until rows × columns cells are filled.
        /// </summary>
        private void btnCell_Click(object sender, EventArgs e)
        {
            int pnl_mis_Cnt = 0;

            // Shown modally, so the grid is rebuilt only after the dialog closes.
            frmCellSetting frm = new frmCellSetting(this);

            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = new Point(this.btnCell.Left, this.btnCell.Top + 100);
            frm.ShowDialog();

            // Cancelling leaves the grid, sizes and queues untouched.
            if (!frm.isCancel)
            {
                this.pnl_xs = frm.CurX;
                this.pnl_ys = frm.CurY;

                this.pnl_cnt = pnl_xs * pnl_ys;

                this.pnlWidth = (flpStreamGroup.Width - 20) / pnl_xs;
                this.pnlHeight = (int)((float)pnlWidth * StreamRate);

                flpStreamGroup.Controls.Clear();

                //비우고 (스트리밍 아닌것만)
                for (int i = 0; i < 64; i++)
                {
                    // Released indices go to the end of PanelQueue, so older free panels are
                    // handed out before them.
                    if (pnlIsUse[i] && !pnlIsUseStream[i])
                    {
                        lstPanel.Remove(pnlStream[i]);

                        PanelQueue.Add(i);
                        pnlIsUse[i] = false;
                    }
                }

                //화면에 붙어있는 스트림 수 계산
                for (int i = 0; i < 64; i++)
                {
                    // All 64 pool panels are resized, including those off the grid, so later
                    // additions already have the right size.
                    SetPanelSize(i, pnlWidth, pnlHeight);

                    if (i >= lstPanel.Count) continue;
                    
                    // Every panel left in lstPanel here is expected to hold a stream control,
                    // since its Tag and sc.Tag are read without checks.
                    StreamControl sc = ((PanelInfo)lstPanel[i].Tag).sc;

                    DVR.StreamControlTag tag = (DVR.StreamControlTag)sc.Tag;
                    int pnl_idx = tag.pnlIdx;

                    flpStreamGroup.Controls.Add(lstPanel[i]);

                    pnlIsUse[pnl_idx] = true;
                    pnlIsUseStream[pnl_idx] = true;
                }

                // For example, a 2x2 grid with 3 streaming panels kept gives 4 − 3 = 1 panel taken
                // from the queue.
                pnl_mis_Cnt = pnl_cnt - lstPanel.Count;

                //빈거 채운다
                for (int i = 0; i < pnl_mis_Cnt; i++)
                {
                    // Each free panel is marked in use, appended to lstPanel and placed after the
                    // streaming ones.
                    int tidx = GetIdlePnl();

                    SetPanelSize(tidx, pnlWidth, pnlHeight);

                    lstPanel.Add(pnlStream[tidx]);

                    flpStreamGroup.Controls.Add(pnlStream[tidx]);

                    pnlIsUse[tidx] = true;
                }
            }
        }

        /// <summary>
        /// Hands out the panel index at the front of PanelQueue and marks it in use. The queue must
        /// hold at least one index, since PanelQueue[0] throws otherwise.
        /// </summary>
        public int GetIdlePnl()
        {
            int ret = PanelQueue[0];
            pnlIsUse[ret] = true;

            // Remove drops the first occurrence, which is the front entry just read; any later
            // copy of the same index stays queued.
            PanelQueue.Remove(ret);

            return ret;
        }

        /// <summary>
        /// Counts panels placed on the grid that carry no stream yet.
        /// </summary>
        public int GetIdlePnlCount()
        {
            int ret = 0;

            for (int i = 0; i < 64; i++)
                if (pnlIsUse[i] && !pnlIsUseStream[i])
                    ret++;

            return ret;
        }

        /// <summary>
        /// Returns the lowest panel index that is on the grid without a stream, or -1 when there is
        /// none.
        /// </summary>
        public int GetPnlNotUseStream()
        {
            for (int i = 0; i < 64; i++)
                if (pnlIsUse[i] && !pnlIsUseStream[i])
                    return i;
            return -1;
        }

        /// <summary>
        /// Takes the panel off the grid and queues its index again. lstPanel and both flag arrays
        /// are left for the caller to update.
        /// </summary>
        public void RemovePanel(int idx)
        {
			flpStreamGroup.Controls.Remove(pnlStream[idx]);
			PanelQueue.Add(idx);
        }

        /// <summary>
        /// The panel is appended at the end of the flow layout, so it shows in the last grid
        /// position.
        /// </summary>
        public void AddPanel(int idx)
        {
            flpStreamGroup.Controls.Add(pnlStream[idx]);
        }


        /// <summary>
        /// A zero width or height, for example when the stream area is narrower than 20 plus the
        /// column count, falls back to the 320x240 default.
        /// </summary>
        public void SetPanelSize(int idx, int Width, int Height)
        {
            if (Width == 0)
                pnlStream[idx].Width = 320;
            else
                pnlStream[idx].Width = Width;

            if (Height == 0)
                pnlStream[idx].Height = 240;
            else
                pnlStream[idx].Height = Height;
        }

        /// <summary>
        /// Recorder, channel and link type remembered when audio was switched on; the off path
        /// reuses them.
        /// </summary>
        private int AudioChannel = 0;
        private bool isAudioPB = false;
        DVR dvrAudio;
        private void btnAudio_Click(object sender, EventArgs e)
        {
            // Switching off uses the recorder, channel and link stored when audio was switched on,
            // not the current selection.
            if ((bool)btnAudio.Tag)
            {
                btnAudio.BackColor = Color.White;
                btnAudio.Tag = false;
                btnAudio.BackgroundImage = Properties.Resources.sound;
                btnAudio.BackgroundImageLayout = ImageLayout.Stretch;

                if (isAudioPB)
                    dvrAudio.PBAudioSwitch(AudioChannel);
                else
                    dvrAudio.AudioSwitch(AudioChannel);
                return;
            }

            // Switching on needs a selected panel whose PanelInfo carries a recorder.
            if (DVR.SelectedPanelIdx == -1) return;

            // The selected panel's PanelInfo gives the recorder and the stream control whose tag
            // says live or playback.
            PanelInfo pi = (PanelInfo)pnlStream[DVR.SelectedPanelIdx].Tag;

            DVR dvr = pi.dvr;

            if (dvr == null) return;

            this.dvrAudio = dvr;

            // The channel comes from the recorder's own selected stream, not from the panel's
            // stream control.
            AudioChannel = dvr.GetSelectedStream();

            // Playback and live streams use separate audio methods, chosen by the isPB flag in the
            // stream control's tag.
            isAudioPB = ((DVR.StreamControlTag)pi.sc.Tag).isPB;
            if (isAudioPB)
                dvr.PBAudioSwitch(AudioChannel);
            else
                dvr.AudioSwitch(AudioChannel);
            
            btnAudio.BackgroundImage = Properties.Resources.sound_on;
            btnAudio.BackgroundImageLayout = ImageLayout.Stretch;

            btnAudio.Tag = true;
        }

        private void flpStreamGroup_Resize(object sender, EventArgs e)
        {
            PanelAdjustment();
        }

        /// <summary>
        /// New groups are always placed directly under Root and are written to DVR.db only when the
        /// form closes.
        /// </summary>
        private void cmsRoot_NewGroup_Click(object sender, EventArgs e)
        {
            frmNewGroup frm = new frmNewGroup();
            frm.ShowDialog();

            if (!frm.isCancel)
            {
                // Group nodes get cmsGroup, which is what later lets recorders be added to them.
                TreeNode Node = trvConnect.Nodes[0].Nodes.Add(frm.GroupName);
                Node.ContextMenuStrip = cmsGroup;

                trvConnect.ExpandAll();
            }
        }

        /// <summary>
        /// Adds the recorder built by the dialog under the group node that is selected when the
        /// menu is used.
        /// </summary>
        private void cmsGroup_AddDVR_Click(object sender, EventArgs e)
        {
            frmAddDVR frm = new frmAddDVR(this);
            frm.ShowDialog();

            if (!frm.isCancel)
            {
                // trvConnect_NodeMouseClick selects the node under the mouse for any button, so
                // this is the right-clicked group.
                TreeNode Node = trvConnect.SelectedNode;
                TreeNode NewNode = Node.Nodes.Add(frm.dvr.GetDVRName());

                // Registered under the recorder's unique key; a duplicate key throws here.
                dicDVR.Add(frm.dvr.GetDVRUniqueKey(), frm.dvr);

                NewNode.ContextMenuStrip = cmsDVR;
                NewNode.Tag = frm.dvr;

                NewNode.ImageIndex = 2;
                NewNode.SelectedImageIndex = 2;

                Node.Expand();

                fel.AddDVRList(frm.dvr.GetDVRName());
            }
        }

        /// <summary>
        /// Selects the clicked node for every mouse button, so that context menu handlers that read
        /// SelectedNode act on it. It then shows group or recorder details in lblInfo.
        /// </summary>
        private void trvConnect_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeView tv = (TreeView)sender;

            tv.SelectedNode = tv.GetNodeAt(e.X, e.Y);
            TreeNode Node = tv.SelectedNode;

            if (Node.Level == (int)TreeNodeLevel.Root)
                return;
            else if (Node.Level == (int)TreeNodeLevel.Group)
            {
                lblInfo.Text = "Name: " + Node.Text;
                // For a group, lblInfo shows its name and the number of recorders in it.
                lblInfo.Text += "\n\nEA: " + Node.Nodes.Count;
            }
            else if (Node.Level == (int)TreeNodeLevel.DVR)
            {
                DVR dvr = (DVR)Node.Tag;

                this.lblInfo.Text = "Name: " + Node.Text;
                this.lblInfo.Text += "\n\nURL: " + dvr.GetDVRIP();

                // The new node is highlighted and the previous one, if another, is reset.
                Node.ForeColor = Color.Red;
                Node.BackColor = Color.Yellow;

                if (this.SelectedNode != null && this.SelectedNode != Node)
                {
                    this.SelectedNode.ForeColor = Color.Lime;
                    this.SelectedNode.BackColor = Color.Black;
                }

                this.SelectedNode = Node;
            }
        }

        /// <summary>
        /// Shows the connecting icon (3) and starts the recorder. The node is passed to Start and
        /// the recorder is recorded for shutdown.
        /// </summary>
        private void cmsDVR_Connect_Click(object sender, EventArgs e)
        {
            TreeNode Node = trvConnect.SelectedNode;

            if (Node == null)
                return;

            DVR dvr = (DVR)Node.Tag;

            if (dvr == null)
                return;

            Node.SelectedImageIndex = 3;
            Node.ImageIndex = 3;

            dvr.Start(Node);

            // Added to lstDVR so that frmMain_FormClosing stops it.
            lstDVR.Add(dvr);

        }

        /// <summary>
        /// Stops the recorder and resets all 32 channel icons of both tabs to their off image.
        /// </summary>
        private void cmsDVR_Disconnect_Click(object sender, EventArgs e)
        {
            TreeNode Node = trvConnect.SelectedNode;

            if (Node == null)
                return;

            DVR dvr = (DVR)Node.Tag;

            if (dvr == null)
                return;

            dvr.Stop();

            // Same reset as in the constructor: Tag goes back to 200 + 5 × i, the off state.
            for (int i = 0; i < ChannelCount; i++)
            {
                PictureBox pb = this.Controls.Find("picPBChannel" + (i + 1).ToString(), true)[0] as PictureBox;
                PictureBox pb2 = this.Controls.Find("picLiveChannel" + (i + 1).ToString(), true)[0] as PictureBox;

                pb.Tag = 200 + i * 5;
                pb.Image = p.Resources.ResourceManager.GetObject((200 + i * 5).ToString()) as System.Drawing.Image;

                pb2.Tag = 200 + i * 5;
                pb2.Image = p.Resources.ResourceManager.GetObject((200 + i * 5).ToString()) as System.Drawing.Image;
            }

            // Remove drops only the first matching entry in lstDVR.
            lstDVR.Remove(dvr);
        }

        /// <summary>
        /// DVR.db keeps each password encrypted for the current user (DPAPI), in Base64.
        /// </summary>
        static string ProtectPw(string pw)
        {
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(pw), null, DataProtectionScope.CurrentUser));
        }

        /// <summary>
        /// A field that does not decrypt is a password written in plain text, and is taken as it is.
        /// </summary>
        static string UnprotectPw(string field)
        {
            try
            {
                // Both a non-Base64 field and data that cannot be decrypted for this user throw,
                // and both lead to the catch.
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(field), null, DataProtectionScope.CurrentUser));
            }
            catch (Exception)
            {
                return field;
            }
        }

        /// <summary>
        /// Rewrites DVR.db from the tree, then stops every started recorder. Only Root's groups and
        /// their direct recorder nodes are saved.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // append is false, so the file is replaced; groups and recorders deleted in this
            // session disappear from it.
            StreamWriter w = new StreamWriter(Application.StartupPath + "\\DVR.db", false, Encoding.UTF8);

            // GetNodeCount(false) counts direct children only. A group with no recorders is
            // written as a lone "1" line and reloads as an empty group.
            for (int Cnt = 0; Cnt < trvConnect.Nodes[0].GetNodeCount(false); Cnt++)
            {
                w.WriteLine("1[split]" + trvConnect.Nodes[0].Nodes[Cnt].Text);

                if (trvConnect.Nodes[0].Nodes[Cnt].GetNodeCount(false) > 0)
                    for (int tp = 0; tp < trvConnect.Nodes[0].Nodes[Cnt].GetNodeCount(false); tp++)
                    {
                        DVR dvr = (DVR)trvConnect.Nodes[0].Nodes[Cnt].Nodes[tp].Tag;

                        // Every node under a group must carry a DVR in Tag. The password is stored
                        // through ProtectPw, so UnprotectPw can read it back on load.
                        w.WriteLine("2[split]" + trvConnect.Nodes[0].Nodes[Cnt].Nodes[tp].Text +
                            "[split]" + dvr.GetDVRUniqueKey() +
                            "[split]" + dvr.GetDVRName() +
                            "[split]" + dvr.GetDVRIP() +
                            "[split]" + dvr.GetDVRPort().ToString() +
                            "[split]" + dvr.GetDVRId() +
                            "[split]" + ProtectPw(dvr.GetDVRPw()));
                    }
            }

            w.Close();

            // Recorders are stopped only after the file has been written and closed.
            for (int i = 0; i < lstDVR.Count; i++)
            {
                lstDVR[i].Stop();
            }
        }

        /// <summary>
        /// Sets the 16 icons of one tab to match the selected recorder's channel flags. Live uses
        /// the live icons, and any other type uses the playback icons.
        /// </summary>
        public void InitToggle(DVR.DVRType type)
        {
            TreeNode Node = trvConnect.SelectedNode;

            if (Node == null)
                return;

            DVR dvr = (DVR)Node.Tag;

            if (dvr == null)
                return;

            bool[] Channels;

            // Live reads live state; any other type reads playback state. Channels must hold at
            // least 16 entries.
            if (type == DVR.DVRType.Live)
                Channels = dvr.GetAllLiveChannelState();
            else
                Channels = dvr.GetAllPBChannelState();

            for (int i = 0; i < ChannelCount; i++)
            {
                PictureBox pb;

                if (type == DVR.DVRType.Live)
                    pb = this.Controls.Find("picLiveChannel" + (i + 1).ToString(), true)[0] as PictureBox;
                else
                    pb = this.Controls.Find("picPBChannel" + (i + 1).ToString(), true)[0] as PictureBox;

                // On shows resource 201 + 5 × i and off shows 200 + 5 × i. For example, channel 3
                // (i = 2) shows 211 when on and 210 when off.
                if (Channels[i])
                {
                    pb.Tag = 201 + i * 5;
                    pb.Image = Properties.Resources.ResourceManager.GetObject((201 + i * 5).ToString()) as System.Drawing.Image;
                }
                else
                {
                    pb.Tag = 200 + i * 5;
                    pb.Image = Properties.Resources.ResourceManager.GetObject((200 + i * 5).ToString()) as System.Drawing.Image;
                }
            }
        }


        /// <summary>
        /// Flips one icon between its off and on image and sets the matching flag in arr, which is
        /// passed by ref so the caller's array changes.
        /// </summary>
        public void ChannelToggle(int ch, DVR.DVRType type, bool isOn, ref bool[] arr)
        {
            // ch is the 1-based icon suffix, so its flag in arr is arr[ch - 1].
            PictureBox pb;

            if (type == DVR.DVRType.PB)
                pb = this.Controls.Find("picPBChannel" + (ch).ToString(), true)[0] as PictureBox;
            else
                pb = this.Controls.Find("picLiveChannel" + (ch).ToString(), true)[0] as PictureBox;

            // Tag is the resource number currently shown; moving one up or down selects the
            // neighbouring image. For example, channel 5 goes from 220 (off) to 221 (on).
            int curTag = (int)pb.Tag;

            // isOn is applied without checking the current state, so calling it twice with true
            // moves the tag up twice.
            if (isOn)
            {
                curTag++;
                arr[ch - 1] = true;
            }
            else
            {
                curTag--;
                arr[ch - 1] = false;
            }

            pb.Image = Properties.Resources.ResourceManager.GetObject((curTag).ToString()) as System.Drawing.Image;
            pb.Tag = curTag;
        }

        /// <summary>
        /// Toggles one live channel of the selected recorder while its live view is stopped; the
        /// icon Tag holds both the channel and its state.
        /// </summary>
        private void picLiveChannel_Click(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;

            TreeNode Node = trvConnect.SelectedNode;

            if (Node == null)
                return;

            DVR dvr = (DVR)Node.Tag;

            if (dvr == null)
                return;

            // Channels cannot be changed while live is playing.
            if (dvr.GetLiveState())
                return;

            int tag = (int)pb.Tag;

            // Integer division drops the state offset. For example, 200 and 201 both give 40 − 39
            // = 1, and 236 gives 47 − 39 = 8.
            int ch = (tag / 5) - 39;

            // Channels above the recorder's own channel count are ignored, so a 4-channel recorder
            // leaves icons 5 to 16 unchanged.
            if (ch > dvr.GetChannelCount())
                return;

            // A tag divisible by 5 is the off image, so the click turns the channel on; otherwise
            // it turns it off.
            if (tag % 5 == 0)
            {
                dvr.SetLiveChannelState(ch, true);
                tag++;
            }
            else
            {
                dvr.SetLiveChannelState(ch, false);
                tag--;
            }

            pb.Image = Properties.Resources.ResourceManager.GetObject(tag.ToString()) as System.Drawing.Image;
            pb.Tag = tag;
        }



        /// <summary>
        /// Clicking the empty stream area ends any sequence selection. It resets DVR.seqIdx, hides
        /// the marker on each selected stream and empties DVR.lstSeqStream.
        /// </summary>
        private void flpStreamGroup_Click(object sender, EventArgs e)
        {
            DVR.seqIdx = 0;
            if (DVR.lstSeqStream != null)
            {
                if (DVR.lstSeqStream.Count > 0)
                {
                    for (int i = 0; i < DVR.lstSeqStream.Count; i++)
                        DVR.lstSeqStream[i].HideSeq();
                    DVR.lstSeqStream.Clear();
                }
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Toggles a playback channel, using the same icon tag scheme as picLiveChannel_Click.
        /// </summary>
        private void picPBChannel_Click(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;

            TreeNode Node = trvConnect.SelectedNode;

            if (Node == null)
                return;

            DVR dvr = (DVR)Node.Tag;

            if (dvr == null)
                return;

            // Playback channels can only be changed once the playback link is connected, which
            // tabMain_SelectedIndexChanged starts when the Search tab opens.
            if (!dvr.GetPBConnectState())
                return;


            int tag = (int)pb.Tag;
            int ch = (tag / 5) - 39;

            if (ch > dvr.GetChannelCount())
                return;

            if (tag % 5 == 0)
            {
                dvr.SetPBChannelState(ch, true);
                tag++;
            }
            else
            {
                dvr.SetPBChannelState(ch, false);
                tag--;
            }

            pb.Image = Properties.Resources.ResourceManager.GetObject(tag.ToString()) as System.Drawing.Image;
            pb.Tag = tag;
        }

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Puts the Search tab in its playing state: only Stop stays usable, and the date and time
        /// pickers are locked.
        /// </summary>
        public void SetPBUnable()
        {
            btnPlaybackStart.Enabled = false;
            mc.Enabled = false;
            lstHour.Enabled = false;
            lstMinute.Enabled = false;
            btnPlaybackStop.Enabled = true;
        }

        /// <summary>
        /// Starts playback of the selected recorder at the chosen date, hour and minute.
        /// </summary>
        private void btnPlaybackStart_Click(object sender, EventArgs e)
        {
            TreeNode Node = trvConnect.SelectedNode;

            if (Node == null)
                return;

            DVR dvr = (DVR)Node.Tag;

            if (dvr == null)
                return;

            // Both an hour and a minute must be picked; the minute list fills only after an hour
            // is chosen.
            if (lstHour.SelectedItem == null || lstMinute.SelectedItem == null)
                return;

            // The date part comes from the calendar and seconds are 0. For example, the 5th with
            // hour 13 and minute 40 gives 13:40:00 that day.
            DateTime dt = new DateTime(this.mc.SelectionStart.Year, this.mc.SelectionStart.Month, this.mc.SelectionStart.Day, (int)lstHour.SelectedItem, (int)lstMinute.SelectedItem, 0);
            this.SetPBUnable();
            dvr.PlabackStart(dt);
        }

        /// <summary>
        /// Starts live view of the selected recorder, then resizes the panels so new streams fit
        /// the grid.
        /// </summary>
        private void btnLivePlay_Click(object sender, EventArgs e)
        {
            TreeNode Node = trvConnect.SelectedNode;

            if (Node == null)
                return;

            DVR dvr = (DVR)Node.Tag;

            if (dvr == null)
                return;

            // Play is disabled before LiveStart and Stop enabled after it.
            btnLivePlay.Enabled = false;
            dvr.LiveStart();
            btnLiveStop.Enabled = true;

            PanelAdjustment();
        }

        private void btnLiveStop_Click(object sender, EventArgs e)
        {
            TreeNode Node = trvConnect.SelectedNode;

            if (Node == null)
                return;

            DVR dvr = (DVR)Node.Tag;

            if (dvr == null)
                return;

            btnLiveStop.Enabled = false;
            dvr.LiveStop();
            btnLivePlay.Enabled = true;
        }

        /// <summary>
        /// Sets the buttons of the chosen tab from the selected recorder's state; idx 0 is Connect,
        /// 1 Live and 2 Search.
        /// </summary>
        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idx = this.tabMain.SelectedIndex;

            // All four buttons start disabled and stay so unless the selected node is a connected
            // recorder.
            btnLivePlay.Enabled = false;
            btnLiveStop.Enabled = false;
            btnPlaybackStart.Enabled = false;
            btnPlaybackStop.Enabled = false;

            TreeNode Node = this.trvConnect.SelectedNode;

            if (Node == null)
                return;

            DVR dvr = (DVR)Node.Tag;

            if (dvr == null)
                return;

            // A disconnected recorder leaves every button disabled on every tab.
            if (!dvr.GetConnectState())
                return;

            // SelectedNode is the field set by trvConnect_NodeMouseClick, not
            // trvConnect.SelectedNode.
            if (idx == 0)
            {
                SelectedNode.ForeColor = Color.Red;
                return;
            }
            else if (idx == 1)
            {
                InitToggle(DVR.DVRType.Live);

                if (dvr.GetLiveState())
                    btnLiveStop.Enabled = true;
                else
                    btnLivePlay.Enabled = true;

                // Setting Checked to a new value raises chkLiveIframe_CheckedChanged, which sends
                // that same value back to the recorder.
                this.chkLiveIframe.Checked = dvr.GetLiveIFrame();
                return;
            }
            else if (idx == 2)
            {
                InitToggle(DVR.DVRType.PB);

                // Opening the Search tab connects the playback link if it is not yet connected.
                if (!dvr.GetPBConnectState())
                    dvr.PlaybackConnect();

                this.chkPBIframe.Checked = dvr.GetPBIFrame();

                // While playback runs only Stop is available; otherwise Start and the date and
                // time pickers are enabled.
                if (dvr.GetPBState())
                {
                    btnPlaybackStop.Enabled = true;
                    mc.Enabled = false;
                    lstHour.Enabled = false;
                    lstMinute.Enabled = false;
                }
                else
                {
                    btnPlaybackStart.Enabled = true;
                    mc.Enabled = true;
                    lstHour.Enabled = true;
                    lstMinute.Enabled = true;
                }
            }
        }



        /// <summary>
        /// Sends a pan/tilt command to the selected recorder, taken from the sending button's name,
        /// with 3 as the second argument.
        /// </summary>
        private void btnPTZ_Click(object sender, EventArgs e)
        {

            TreeNode Node = trvConnect.SelectedNode;

            if (Node == null)
                return;

            DVR dvr = (DVR)Node.Tag;

            if (dvr == null)
                return;

            Button btn = (Button)sender;
            // The name must be "btnPTZ" followed by one digit; Substring(6, 1) takes the seventh
            // character, so btnPTZ4 gives 4.
            int idx = int.Parse(btn.Name.Substring(6, 1));
            dvr.SetPTZ(idx, 3);
        }

        /// <summary>
        /// Opens the remote option dialog, which needs the selected recorder to be playing live.
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            TreeNode Node = trvConnect.SelectedNode;

            if (Node == null)
                return;

            DVR dvr = (DVR)Node.Tag;

            if (dvr == null)
                return;

            if (!dvr.GetLiveState())
            {
                MessageBox.Show("No channel is playing");
                return;
            }

            // The option request is sent first, the UI thread waits 500 ms, then GetDirectOption
            // is called before the dialog is shown.
            dvr.GetCommandControl().SendReqRemoteOption();

            frmOption frm = new frmOption(dvr);

            frm.Owner = this;

            System.Threading.Thread.Sleep(500);

            dvr.GetCommandControl().GetDirectOption();

            frm.ShowDialog();
        }

        /// <summary>
        /// Calls MicSwitch on every click; btnMic.Tag only tracks the button colour, dark red while
        /// on.
        /// </summary>
        private void btnMic_Click(object sender, EventArgs e)
        {
            TreeNode Node = trvConnect.SelectedNode;

            if (Node == null)
                return;

            DVR dvr = (DVR)Node.Tag;

            if (dvr == null)
                return;

            dvr.MicSwitch();

            // Tag was set to false in frmMain_Load, so the first click turns the button dark red.
            if ((bool)btnMic.Tag)
            {
                btnMic.BackColor = Color.White;
                btnMic.Tag = false;
            }
            else
            {
                btnMic.BackColor = Color.DarkRed;
                btnMic.Tag = true;
            }
        }

        private void trvConnect_AfterExpand(object sender, TreeViewEventArgs e)
        {
            TreeNode Node = e.Node;

            // Wired to both AfterExpand and AfterCollapse: open folder when expanded, else closed.
            if (Node.Level == (int)TreeNodeLevel.Root)
                return;
            else if (Node.Level == (int)TreeNodeLevel.Group)
            {
                Node.ImageIndex = Node.IsExpanded ? 1 : 0;
                // Using the same index for the selected state keeps the folder icon from changing
                // when the group is selected.
                Node.SelectedImageIndex = Node.ImageIndex;
            }
        }

        /// <summary>
        /// Sets the image shown at the left of the information area above the tabs.
        /// </summary>
        public void setimage(Image a) {
            pictureBox1.Image = a;
        }
        /// <summary>
        /// Receives hour entries for the chosen day; -1 stands for a day without recordings.
        /// </summary>
        public void AddHourList(int i) {
            // For -1, the NoData message is added as a text item instead of an hour and the minute
            // list is cleared; lstHour_SelectedIndexChanged recognises that text.
            if (i == -1) {
                lstHour.Items.Add(ProgramMessage.GetMessage((int)ProgramMessage.Idx.NoData)); // noData
                lstMinute.Items.Clear();
            }
            else {
                lstHour.Items.Add(i);
            }
        }
        /// <summary>
        /// Minute entries arrive after lstHour_SelectedIndexChanged has requested them for one
        /// hour.
        /// </summary>
        public void AddMinuteList(int i) {
            lstMinute.Items.Add(i);
        }

        /// <summary>
        /// Stops playback and unlocks the date and time pickers; a day must be picked again to
        /// refill the hours.
        /// </summary>
        private void btnPlaybackStop_Click(object sender, EventArgs e)
        {
            TreeNode Node = trvConnect.SelectedNode;

            if (Node == null)
                return;

            DVR dvr = (DVR)Node.Tag;

            if (dvr == null)
                return;

            btnPlaybackStart.Enabled = true;
            mc.Enabled = true;
            lstHour.Enabled = true;
            lstMinute.Enabled = true;
            // Clearing items that hold a selection raises SelectedIndexChanged with no selected
            // item, which lstHour_SelectedIndexChanged returns from.
            lstHour.Items.Clear();
            lstMinute.Items.Clear();
            dvr.PlaybackStop();
            btnPlaybackStop.Enabled = false;
        }

        /// <summary>
        /// Asks the recorder for the minutes recorded in the chosen hour; replies come back through
        /// AddMinuteList.
        /// </summary>
        private void lstHour_SelectedIndexChanged(object sender, EventArgs e)
        {
            TreeNode Node = trvConnect.SelectedNode;

            if (Node == null)
                return;

            DVR dvr = (DVR)Node.Tag;

            if (dvr == null)
                return;

            // Null occurs when the list is cleared by mc_DateSelected or btnPlaybackStop_Click.
            if (lstHour.SelectedItem == null)
                return;

            // The NoData entry is text, not an hour, so it is recognised by comparing with the
            // same message string.
            if (lstHour.SelectedItem.ToString() == ProgramMessage.GetMessage((int)ProgramMessage.Idx.NoData))
                return; // noData

            DateTime dt = new DateTime(this.mc.SelectionStart.Year, this.mc.SelectionStart.Month, this.mc.SelectionStart.Day, (int)lstHour.SelectedItem, 0, 0);
            // Minutes are cleared before the request so replies for the new hour do not mix with
            // older ones.
            lstMinute.Items.Clear();
            dvr.SendReqPlaybackHourInfo(dt);
        }

        /// <summary>
        /// Deletes the selected group with all its recorder nodes after a confirmation, unless one
        /// of them is connected.
        /// </summary>
        private void cmsGroup_DelGroup_Click(object sender, EventArgs e)
        {
            TreeNode Node = trvConnect.SelectedNode;

            DialogResult result = MessageBox.Show(ProgramMessage.GetMessage((int)ProgramMessage.Idx.DelGroup_Ask), ProgramMessage.GetMessage((int)ProgramMessage.Idx.DelGroup_Title), MessageBoxButtons.YesNo);

            if (result == DialogResult.Yes)
            {
                // Any connected recorder in the group cancels the whole deletion after a message.
                for (int i = 0; i < Node.Nodes.Count; i++)
                {
                    DVR dvr = (DVR)Node.Nodes[i].Tag;

                    if (dvr != null && dvr.GetConnectState())
                    {
                        MessageBox.Show(ProgramMessage.GetMessage((int)ProgramMessage.Idx.DelDVR_Ask1));
                        return;
                    }
                }
                Node.Remove();
            }
        }

        /// <summary>
        /// Deletes a recorder that is not connected, from dicDVR, the event list and the tree.
        /// </summary>
        private void cmsDVR_Delete_Click(object sender, EventArgs e)
        {
            TreeNode Node = trvConnect.SelectedNode;
            DVR dvr = (DVR)Node.Tag;

            if (dvr.GetConnectState())
            {
                MessageBox.Show(ProgramMessage.GetMessage((int)ProgramMessage.Idx.DelDVR_Ask2));
                return;
            }

            // Removed by unique key, while the event list entry is removed by name.
            this.dicDVR.Remove(dvr.GetDVRUniqueKey());

            fel.DelDVRList(dvr.GetDVRName());
            Node.Remove();
        }
        
        /// <summary>
        /// Opens a capture window with the current image of the selected panel's stream, its camera
        /// id and the selected recorder's name.
        /// </summary>
        private void btnCapture_Click(object sender, EventArgs e)
        {
            TreeNode Node = trvConnect.SelectedNode;

            if (Node == null) return;

            DVR dvr = (DVR)Node.Tag;

            if (dvr == null) return;

            if (DVR.SelectedPanelIdx == -1) return;

            PanelInfo pi = (PanelInfo)pnlStream[DVR.SelectedPanelIdx].Tag;

            // NUL characters are removed from the camera id before it is shown.
            frmCapture frm = new frmCapture(pi.sc.getSurfaceImage(), pi.sc.GetCamID().Replace("\0", ""), dvr.GetDVRName());
            frm.Show();
        }

        /// <summary>
        /// Before the recorder menu opens, only one of Connect and Disconnect is enabled, matching
        /// the connection state.
        /// </summary>
        private void cmsDVR_Opening(object sender, CancelEventArgs e)
        {
            TreeNode Node = trvConnect.SelectedNode;

            if (Node == null)
                return;

            DVR dvr = (DVR)Node.Tag;

            if (dvr == null) return;

            if (dvr.GetConnectState())
            {
                this.cmsDVR_Connect.Enabled = false;
                this.cmsDVR_Disconnect.Enabled = true;
            }
            else
            {
                this.cmsDVR_Connect.Enabled = true;
                this.cmsDVR_Disconnect.Enabled = false;
            }
        }

        /// <summary>
        /// Double-clicking a recorder connects it when disconnected, or starts its live view when
        /// connected and idle. Group and Root nodes are ignored.
        /// </summary>
        private void trvConnect_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeView tv = (TreeView)sender;

            tv.SelectedNode = tv.GetNodeAt(e.X, e.Y);
            TreeNode Node = tv.SelectedNode;

            if (Node.Level == (int)TreeNodeLevel.Root)
                return;
            else if (Node.Level == (int)TreeNodeLevel.Group)
                return;
            else if (Node.Level == (int)TreeNodeLevel.DVR)
            {
                DVR dvr = (DVR)Node.Tag;
                // Same steps as cmsDVR_Connect_Click: connecting icon, Start with the node, then
                // registration in lstDVR.
                if (!dvr.GetConnectState())
                {
                    Node.SelectedImageIndex = 3;
                    Node.ImageIndex = 3;

                    dvr.Start(Node);

                    lstDVR.Add(dvr);
                }
                else
                {
                    // Once live is playing, further double-clicks do nothing.
                    if (!dvr.GetLiveState())
                    {
                        dvr.LiveStart();
                        PanelAdjustment();
                    }
                }
            }
        }

        /// <summary>
        /// Detaches each live channel's stream control from its grid panel, then opens the map
        /// window for the selected recorder.
        /// </summary>
        private void cmsDVR_EMap_Click(object sender, EventArgs e)
        {
            TreeNode Node = trvConnect.SelectedNode;

            if (Node == null)
                return;

            DVR dvr = (DVR)Node.Tag;

            if (dvr == null)
                return;

            // GetLiveChannelState takes a 1-based channel and GetStreamControl a 0-based index,
            // hence i + 1 and i.
            for (int i = 0; i < dvr.GetChannelCount(); i++)
            {
                if (dvr.GetLiveChannelState(i + 1))
                {
                    StreamControl sc = dvr.GetStreamControl(i);

                    DVR.StreamControlTag tag = (DVR.StreamControlTag)sc.Tag;

                    // The stream control's tag says which pool panel holds it.
                    this.pnlStream[tag.pnlIdx].Controls.Remove(sc);
                }
            }

            frmEMap frm = new frmEMap(this, dvr);
            frm.Show();
        }

        /// <summary>
        /// Asks the recorder which hours of the picked day have recordings; replies arrive through
        /// AddHourList.
        /// </summary>
        private void mc_DateSelected(object sender, DateRangeEventArgs e)
        {
            TreeNode Node = trvConnect.SelectedNode;

            if (Node == null)
                return;

            DVR dvr = (DVR)Node.Tag;

            if (dvr == null)
                return;

            DateTime dt = this.mc.SelectionStart;
            // The hour list is cleared before the request, so replies for the new day start on an
            // empty list.
            lstHour.Items.Clear();
            dvr.SendReqPlaybackDayInfo(dt);
        }

        private void mc_DateChanged(object sender, DateRangeEventArgs e)
        {
        }

        /// <summary>
        /// The file player opens without blocking and is owned by this window.
        /// </summary>
        private void btnFileplayer_Click(object sender, EventArgs e)
        {
            frmFilePlayer f = new frmFilePlayer();
            f.Show(this);
        }

        private void lstLog_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
        }

        /// <summary>
        /// Paints one tab header: black fill, and the page text in green, centred and moved 3
        /// pixels down. The brushes and string format are disposed when done.
        /// </summary>
        private void tabchang(DrawItemEventArgs e)
        {
            SolidBrush sb = new SolidBrush(Color.Black);
            SolidBrush sb2 = new SolidBrush(Color.Green);
            e.Graphics.FillRectangle(sb, e.Bounds);
            Rectangle rect = e.Bounds;
            string title = tabMain.TabPages[e.Index].Text;
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            rect = new Rectangle(rect.X, rect.Y + 3, rect.Width, rect.Height);
            e.Graphics.DrawString(title, e.Font, sb2, rect, sf);
            sf.Dispose();
            sb.Dispose();
            sb2.Dispose();
        }

        private void tabMain_DrawItem(object sender, DrawItemEventArgs e)
        {
        }

        /// <summary>
        /// Hover, leave and press only swap the pad image; the command is sent in
        /// picPTZ_MouseClick.
        /// </summary>
        private void picPTZ_MouseHover(object sender, EventArgs e)
        {
            picPTZ.Image = Properties.Resources.ptz_over;
        }

        private void picPTZ_MouseLeave(object sender, EventArgs e)
        {
            picPTZ.Image = Properties.Resources.ptz_default;
        }

        private void picPTZ_MouseDown(object sender, MouseEventArgs e)
        {
            picPTZ.Image = Properties.Resources.ptz_down;
        }

        private void picPTZ_MouseUp(object sender, MouseEventArgs e)
        {
            picPTZ.Image = Properties.Resources.ptz_default;
        }

        /// <summary>
        /// Draws a dark green outline around the repainted area, 1 pixel inside so the right and
        /// bottom edges are visible.
        /// </summary>
        private void panel_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(Pens.DarkGreen, e.ClipRectangle.Left, e.ClipRectangle.Top,
            e.ClipRectangle.Width - 1, e.ClipRectangle.Height - 1);
            base.OnPaint(e);
        }

        /// <summary>
        /// Splits the 174x176 pad into a 3x3 grid and sends the direction of the clicked cell to
        /// the selected panel's channel; the centre cell sends nothing.
        /// </summary>
        private void picPTZ_MouseClick(object sender, MouseEventArgs e)
        {
            TreeNode Node = trvConnect.SelectedNode;

            if (Node == null) return;

            DVR dvr = (DVR)Node.Tag;

            if (dvr == null) return;

            if (DVR.SelectedPanelIdx == -1) return;


            //174   176
            int width = 174;
            int height = 176;

            int cmdX = e.X;
            int cmdY = e.Y;

            int cmdResultX = 3;
            int cmdResultY = 1;

            // Column 3 is lowered once per third the click lies to the left. For example, x = 150
            // stays 3, x = 87 gives 2, and x = 40 gives 1, with limits 116 and 58.
            if (cmdX < width * 0.6666667f)
                cmdResultX--;
            if (cmdX < width / 3f)
                cmdResultX--;

            // Row 1 is raised once per third the click lies below. For example, y = 20 stays 1 and
            // y = 150 gives 3, with limits 117.3 and 58.7.
            if (cmdY > height * 0.6666667f)
                cmdResultY++;
            if (cmdY > height / 3f)
                cmdResultY++;

            // Cells are numbered 1 to 9 row by row: (col 3, row 1) gives 3, and the centre (2, 2)
            // gives 5.
            int actionVal = 3 * (cmdResultY - 1) + cmdResultX;
            // Codes run clockwise from the top-centre cell: top 0, top-right 1, right 2,
            // bottom-right 3, bottom 4, bottom-left 5, left 6, top-left 7. The centre becomes -1.
            switch (actionVal)
            {
                case 1:
                    actionVal = 7;
                    break;
                case 2:
                    actionVal = 0;
                    break;
                case 3:
                    actionVal = 1;
                    break;
                case 4:
                    actionVal = 6;
                    break;
                case 5:
                    actionVal = -1;
                    break;
                case 6:
                    actionVal = 2;
                    break;
                case 7:
                    actionVal = 5;
                    break;
                case 8:
                    actionVal = 4;
                    break;
                case 9:
                    actionVal = 3;
                    break;
            }

            if (actionVal > -1)
            {
                // The stream control's channel is 1-based, while SetPTZ gets it 0-based.
                dvr.SetPTZ(actionVal, ((PanelInfo)this.pnlStream[DVR.SelectedPanelIdx].Tag).sc.getCH() - 1);
                Console.WriteLine(3 * (cmdResultY - 1) + cmdResultX);
            }
            // Returns to the normal image after the click, in place of a mouse-up handler.
            picPTZ.Image = Properties.Resources.ptz_default;
        }

        private void picZoom_MouseDown(object sender, MouseEventArgs e)
        {
            picZoom.Image = Properties.Resources.zoom_down;
        }

        private void picZoom_MouseHover(object sender, EventArgs e)
        {
            picZoom.Image = Properties.Resources.zoom_over;
        }

        private void picZoom_MouseLeave(object sender, EventArgs e)
        {
            picZoom.Image = Properties.Resources.zoom_default;
        }

        /// <summary>
        /// Clicks in the top 30 pixels of the 59-pixel image send zoom code 8; lower clicks send 9,
        /// both for the selected panel's channel.
        /// </summary>
        private void picZoom_MouseClick(object sender, MouseEventArgs e)
        {
            TreeNode Node = trvConnect.SelectedNode;

            if (Node == null) return;

            DVR dvr = (DVR)Node.Tag;

            if (dvr == null) return;

            if (DVR.SelectedPanelIdx == -1) return;

            if (e.Y <= 29)
                dvr.SetPTZ(8, ((PanelInfo)this.pnlStream[DVR.SelectedPanelIdx].Tag).sc.getCH() - 1); // +
            else
                dvr.SetPTZ(9, ((PanelInfo)this.pnlStream[DVR.SelectedPanelIdx].Tag).sc.getCH() - 1); // -

            picZoom.Image = Properties.Resources.zoom_default;
        }

        /// <summary>
        /// Starts or stops saving streams to files, one toggle per stream: the sequence-selected
        /// streams if any, otherwise the selected panel's stream.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            TreeNode Node = trvConnect.SelectedNode;

            if (Node == null) return;

            DVR dvr = (DVR)Node.Tag;

            if (dvr == null) return;

            if (DVR.SelectedPanelIdx == -1) return;

            

            // With no sequence list at all, nothing happens.
            if(DVR.lstSeqStream != null)
            {
                
                if(DVR.lstSeqStream.Count == 0)
                {
                    StreamControl sc = ((PanelInfo)this.pnlStream[DVR.SelectedPanelIdx].Tag).sc;
                    DVR.StreamControlTag tag = (DVR.StreamControlTag)sc.Tag;

                    // Each stream toggles on its own: a running download stops and its panel turns
                    // blue, while a new one asks for a file and turns its panel dark red.
                    if (sc.DownloadState())
                    {
                        sc.DownloadSwitch(false, "");

                        AddLog(dvr.GetDVRName(), "Stop Download!");
                        this.pnlStream[tag.pnlIdx].BackColor = Color.Blue;
                    }
                    else
                    {
                        SaveFileDialog sfd = new SaveFileDialog();
                        sfd.Title = ProgramMessage.GetMessage((int)ProgramMessage.Idx.SelectFilePath);
                        sfd.Filter = "all|*.*";
                        sfd.FilterIndex = 0;
                        if (sfd.ShowDialog() == DialogResult.OK)
                        {
                            AddLog(dvr.GetDVRName(), "Start Download!");
                            sc.DownloadSwitch(true, sfd.FileName);

                            this.pnlStream[tag.pnlIdx].BackColor = Color.DarkRed;
                        }
                    }
                }
                else
                {
                    // Each selected stream gets its own toggle, so a start shows one save dialog
                    // per stream.
                    for (int i = 0; i < DVR.lstSeqStream.Count; i++)
                    {
                        StreamControl sc = DVR.lstSeqStream[i];
                        DVR.StreamControlTag tag = (DVR.StreamControlTag)sc.Tag;

                        if (sc.DownloadState())
                        {
                            sc.DownloadSwitch(false, "");

                            AddLog(dvr.GetDVRName(), "Stop Download!");
                            this.pnlStream[tag.pnlIdx].BackColor = Color.Blue;
                        }
                        else
                        {
                            SaveFileDialog sfd = new SaveFileDialog();
                            sfd.Title = ProgramMessage.GetMessage((int)ProgramMessage.Idx.SelectFilePath);
                            sfd.Filter = "all|*.*";
                            sfd.FilterIndex = 0;
                            if (sfd.ShowDialog() == DialogResult.OK)
                            {
                                AddLog(dvr.GetDVRName(), "Start Download!");
                                sc.DownloadSwitch(true, sfd.FileName);

                                this.pnlStream[tag.pnlIdx].BackColor = Color.DarkRed;
                            }
                        }
                    }
                }
            }
        }

        private void picFocus_MouseLeave(object sender, EventArgs e)
        {
            picFocus.Image = Properties.Resources.focus_default;
        }
        private void picFocus_MouseHover(object sender, EventArgs e)
        {
            picFocus.Image = Properties.Resources.focus_over;
        }

        private void picFocus_MouseDown(object sender, MouseEventArgs e)
        {
            picFocus.Image = Properties.Resources.focus_down;
        }

        private void picFocus_MouseClick(object sender, MouseEventArgs e)
        {
            TreeNode Node = trvConnect.SelectedNode;

            if (Node == null) return;

            DVR dvr = (DVR)Node.Tag;

            if (dvr == null) return;

            if (DVR.SelectedPanelIdx == -1) return;

            if (e.Y <= 29)
                dvr.SetFocus(0, ((PanelInfo)this.pnlStream[DVR.SelectedPanelIdx].Tag).sc.getCH() - 1); // +
            else
                dvr.SetFocus(1, ((PanelInfo)this.pnlStream[DVR.SelectedPanelIdx].Tag).sc.getCH() - 1); // -

            picFocus.Image = Properties.Resources.focus_default;
        }

        /// <summary>
        /// Tag true means the right pane is hidden. Moving the splitter to the full window width
        /// hides it, which the designer's Panel2MinSize of 0 allows.
        /// </summary>
        private void btnExpand_Click(object sender, EventArgs e)
        {
            // Tag was set to false in frmMain_Load, so the first click hides the pane.
            if ((bool)btnExpand.Tag)
            {
                btnExpand.Tag = false;
                this.scMainFrame.SplitterDistance = this.Width - 265;
                btnExpand.BackgroundImage = Properties.Resources.reduce;
            }
            else
            {
                btnExpand.Tag = true;
                this.scMainFrame.SplitterDistance = this.Width;
                btnExpand.BackgroundImage = Properties.Resources.expand;
            }
        }

        /// <summary>
        /// Switches the panel ratio between 4:3 (Tag 4) and 16:9 (Tag 16), then rebuilds the grid
        /// at the new height.
        /// </summary>
        private void btnStreamRate_Click(object sender, EventArgs e)
        {
            int tag = (int)btnStreamRate.Tag;

            // For example, a 223-pixel-wide panel becomes 125 pixels high at 16:9 and 167 at 4:3.
            if (tag == 16)
            {
                btnStreamRate.BackgroundImage = Properties.Resources._4_3;
                this.StreamRate = 0.75;
                this.btnStreamRate.Tag = 4;
            }
            else
            {
                btnStreamRate.BackgroundImage = Properties.Resources._16_9;
                this.StreamRate = 0.5625;
                this.btnStreamRate.Tag = 16;
            }

            this.PanelRedraw();
        }

        /// <summary>
        /// Pauses live on the selected panel's channel, converted to 0-based as for the pan/tilt
        /// commands.
        /// </summary>
        private void btnLivePause_Click(object sender, EventArgs e)
        {
            TreeNode Node = trvConnect.SelectedNode;

            if (Node == null) return;

            DVR dvr = (DVR)Node.Tag;

            if (dvr == null) return;

            if (DVR.SelectedPanelIdx == -1) return;


            dvr.LivePause(((PanelInfo)this.pnlStream[DVR.SelectedPanelIdx].Tag).sc.getCH() - 1);
        }

        /// <summary>
        /// Same as btnLivePause_Click for playback.
        /// </summary>
        private void btnPBPause_Click(object sender, EventArgs e)
        {
            TreeNode Node = trvConnect.SelectedNode;

            if (Node == null) return;

            DVR dvr = (DVR)Node.Tag;

            if (dvr == null) return;

            if (DVR.SelectedPanelIdx == -1) return;


            dvr.PBPause(((PanelInfo)this.pnlStream[DVR.SelectedPanelIdx].Tag).sc.getCH() - 1);
        }

        private void lstLog_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The event list window was created in frmMain_Load and is shown again on each click.
        /// </summary>
        private void btnShowEvent_Click(object sender, EventArgs e)
        {
            fel.Show();
        }

        /// <summary>
        /// Opens the edit dialog on the existing recorder and node, then renames the recorder's
        /// event list entry from its name before to its name after.
        /// </summary>
        private void cmsDVR_Modify_Click(object sender, EventArgs e)
        {
            TreeNode Node = trvConnect.SelectedNode;

            if (Node == null)
                return;

            DVR dvr = (DVR)Node.Tag;

            if (dvr == null)
                return;

            // The name is read before the dialog so the old entry can still be found; an unchanged
            // name passes the same value twice.
            String orgName = dvr.GetDVRName();

            frmAddDVR frm = new frmAddDVR(this, dvr, Node);
            frm.ShowDialog();

            String newName = dvr.GetDVRName();

            fel.FixDVRList(orgName, newName);
        }

        /// <summary>
        /// Sends the checkbox value to the selected recorder's live link;
        /// tabMain_SelectedIndexChanged also triggers it when it loads the recorder's value.
        /// </summary>
        public void chkLiveIframe_CheckedChanged(object sender, EventArgs e)
        {
            TreeNode Node = trvConnect.SelectedNode;

            if (Node == null) return;

            DVR dvr = (DVR)Node.Tag;

            if (dvr == null) return;
            

            dvr.SetLiveIFrame(this.chkLiveIframe.Checked);
        }
        /// <summary>
        /// Playback counterpart of chkLiveIframe_CheckedChanged.
        /// </summary>
        public void chkPBIframe_CheckedChanged(object sender, EventArgs e)
        {
            TreeNode Node = trvConnect.SelectedNode;

            if (Node == null) return;

            DVR dvr = (DVR)Node.Tag;

            if (dvr == null) return;


            dvr.SetPBIFrame(this.chkPBIframe.Checked);
        }
    }
}
