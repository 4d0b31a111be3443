namespace IrisNetworkViewer
{
    partial class frmMain
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Root");
            this.scMainFrame = new System.Windows.Forms.SplitContainer();
            this.scContentFrame = new System.Windows.Forms.SplitContainer();
            this.scTop = new System.Windows.Forms.SplitContainer();
            this.lblEvent = new System.Windows.Forms.Label();
            this.btnShowEvent = new System.Windows.Forms.Button();
            this.btnStreamRate = new System.Windows.Forms.Button();
            this.btnExpand = new System.Windows.Forms.Button();
            this.btnDownload = new System.Windows.Forms.Button();
            this.btnCapture = new System.Windows.Forms.Button();
            this.btnFileplayer = new System.Windows.Forms.Button();
            this.btnAudio = new System.Windows.Forms.Button();
            this.btnMic = new System.Windows.Forms.Button();
            this.btnCell = new System.Windows.Forms.Button();
            this.btnSetting = new System.Windows.Forms.Button();
            this.flpStreamGroup = new System.Windows.Forms.FlowLayoutPanel();
            this.scRight = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabConnect = new System.Windows.Forms.TabPage();
            this.trvConnect = new System.Windows.Forms.TreeView();
            this.cmsRoot = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsRoot_NewGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.tabLive = new System.Windows.Forms.TabPage();
            this.picFocus = new System.Windows.Forms.PictureBox();
            this.picZoom = new System.Windows.Forms.PictureBox();
            this.picPTZ = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.chkLiveIframe = new System.Windows.Forms.CheckBox();
            this.btnLivePause = new System.Windows.Forms.Button();
            this.btnLiveStop = new System.Windows.Forms.Button();
            this.btnLivePlay = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.picLiveChannel16 = new System.Windows.Forms.PictureBox();
            this.picLiveChannel15 = new System.Windows.Forms.PictureBox();
            this.picLiveChannel14 = new System.Windows.Forms.PictureBox();
            this.picLiveChannel13 = new System.Windows.Forms.PictureBox();
            this.picLiveChannel12 = new System.Windows.Forms.PictureBox();
            this.picLiveChannel11 = new System.Windows.Forms.PictureBox();
            this.picLiveChannel10 = new System.Windows.Forms.PictureBox();
            this.picLiveChannel9 = new System.Windows.Forms.PictureBox();
            this.picLiveChannel8 = new System.Windows.Forms.PictureBox();
            this.picLiveChannel7 = new System.Windows.Forms.PictureBox();
            this.picLiveChannel6 = new System.Windows.Forms.PictureBox();
            this.picLiveChannel5 = new System.Windows.Forms.PictureBox();
            this.picLiveChannel4 = new System.Windows.Forms.PictureBox();
            this.picLiveChannel3 = new System.Windows.Forms.PictureBox();
            this.picLiveChannel2 = new System.Windows.Forms.PictureBox();
            this.picLiveChannel1 = new System.Windows.Forms.PictureBox();
            this.tabSearch = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.chkPBIframe = new System.Windows.Forms.CheckBox();
            this.btnPBPause = new System.Windows.Forms.Button();
            this.btnPlaybackStop = new System.Windows.Forms.Button();
            this.btnPlaybackStart = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.picPBChannel16 = new System.Windows.Forms.PictureBox();
            this.picPBChannel15 = new System.Windows.Forms.PictureBox();
            this.picPBChannel14 = new System.Windows.Forms.PictureBox();
            this.picPBChannel13 = new System.Windows.Forms.PictureBox();
            this.picPBChannel12 = new System.Windows.Forms.PictureBox();
            this.picPBChannel11 = new System.Windows.Forms.PictureBox();
            this.picPBChannel10 = new System.Windows.Forms.PictureBox();
            this.picPBChannel9 = new System.Windows.Forms.PictureBox();
            this.picPBChannel8 = new System.Windows.Forms.PictureBox();
            this.picPBChannel7 = new System.Windows.Forms.PictureBox();
            this.picPBChannel6 = new System.Windows.Forms.PictureBox();
            this.picPBChannel5 = new System.Windows.Forms.PictureBox();
            this.picPBChannel4 = new System.Windows.Forms.PictureBox();
            this.picPBChannel3 = new System.Windows.Forms.PictureBox();
            this.picPBChannel2 = new System.Windows.Forms.PictureBox();
            this.picPBChannel1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lstMinute = new System.Windows.Forms.ListBox();
            this.lstHour = new System.Windows.Forms.ListBox();
            this.mc = new System.Windows.Forms.MonthCalendar();
            this.imglstTab = new System.Windows.Forms.ImageList(this.components);
            this.lstLog = new System.Windows.Forms.ListView();
            this.clmDVR = new System.Windows.Forms.ColumnHeader();
            this.clmComment = new System.Windows.Forms.ColumnHeader();
            this.cmsGroup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsGroup_DelGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsGroup_AddDVR = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsDVR = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsDVR_Connect = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsDVR_Disconnect = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsDVR_Modify = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsDVR_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsDVR_EMap = new System.Windows.Forms.ToolStripMenuItem();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.scMainFrame)).BeginInit();
            this.scMainFrame.Panel1.SuspendLayout();
            this.scMainFrame.Panel2.SuspendLayout();
            this.scMainFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scContentFrame)).BeginInit();
            this.scContentFrame.Panel1.SuspendLayout();
            this.scContentFrame.Panel2.SuspendLayout();
            this.scContentFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scTop)).BeginInit();
            this.scTop.Panel1.SuspendLayout();
            this.scTop.Panel2.SuspendLayout();
            this.scTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scRight)).BeginInit();
            this.scRight.Panel1.SuspendLayout();
            this.scRight.Panel2.SuspendLayout();
            this.scRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabMain.SuspendLayout();
            this.tabConnect.SuspendLayout();
            this.cmsRoot.SuspendLayout();
            this.tabLive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFocus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPTZ)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel1)).BeginInit();
            this.tabSearch.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel1)).BeginInit();
            this.cmsGroup.SuspendLayout();
            this.cmsDVR.SuspendLayout();
            this.SuspendLayout();
            // 
            // scMainFrame
            // 
            this.scMainFrame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.scMainFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMainFrame.Location = new System.Drawing.Point(0, 0);
            this.scMainFrame.Name = "scMainFrame";
            // 
            // scMainFrame.Panel1
            // 
            this.scMainFrame.Panel1.Controls.Add(this.scContentFrame);
            // 
            // scMainFrame.Panel2
            // 
            this.scMainFrame.Panel2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.scMainFrame.Panel2.Controls.Add(this.scRight);
            this.scMainFrame.Panel2.Resize += new System.EventHandler(this.Common_Resize);
            this.scMainFrame.Panel2MinSize = 0;
            this.scMainFrame.Size = new System.Drawing.Size(1188, 724);
            this.scMainFrame.SplitterDistance = 916;
            this.scMainFrame.SplitterWidth = 1;
            this.scMainFrame.TabIndex = 2;
            // 
            // scContentFrame
            // 
            this.scContentFrame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.scContentFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scContentFrame.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scContentFrame.Location = new System.Drawing.Point(0, 0);
            this.scContentFrame.Name = "scContentFrame";
            this.scContentFrame.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scContentFrame.Panel1
            // 
            this.scContentFrame.Panel1.Controls.Add(this.scTop);
            // 
            // scContentFrame.Panel2
            // 
            this.scContentFrame.Panel2.Controls.Add(this.flpStreamGroup);
            this.scContentFrame.Size = new System.Drawing.Size(916, 724);
            this.scContentFrame.SplitterDistance = 112;
            this.scContentFrame.SplitterWidth = 1;
            this.scContentFrame.TabIndex = 0;
            // 
            // scTop
            // 
            this.scTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.scTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scTop.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.scTop.IsSplitterFixed = true;
            this.scTop.Location = new System.Drawing.Point(0, 0);
            this.scTop.Name = "scTop";
            this.scTop.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scTop.Panel1
            // 
            this.scTop.Panel1.BackColor = System.Drawing.Color.Black;
            this.scTop.Panel1.Controls.Add(this.lblEvent);
            // 
            // scTop.Panel2
            // 
            this.scTop.Panel2.BackColor = System.Drawing.Color.Black;
            this.scTop.Panel2.Controls.Add(this.btnShowEvent);
            this.scTop.Panel2.Controls.Add(this.btnStreamRate);
            this.scTop.Panel2.Controls.Add(this.btnExpand);
            this.scTop.Panel2.Controls.Add(this.btnDownload);
            this.scTop.Panel2.Controls.Add(this.btnCapture);
            this.scTop.Panel2.Controls.Add(this.btnFileplayer);
            this.scTop.Panel2.Controls.Add(this.btnAudio);
            this.scTop.Panel2.Controls.Add(this.btnMic);
            this.scTop.Panel2.Controls.Add(this.btnCell);
            this.scTop.Panel2.Controls.Add(this.btnSetting);
            this.scTop.Size = new System.Drawing.Size(916, 112);
            this.scTop.SplitterDistance = 86;
            this.scTop.SplitterWidth = 1;
            this.scTop.TabIndex = 0;
            // 
            // lblEvent
            // 
            this.lblEvent.AutoSize = true;
            this.lblEvent.Font = new System.Drawing.Font("Gulim", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblEvent.ForeColor = System.Drawing.Color.Red;
            this.lblEvent.Location = new System.Drawing.Point(11, 9);
            this.lblEvent.Name = "lblEvent";
            this.lblEvent.Size = new System.Drawing.Size(235, 29);
            this.lblEvent.TabIndex = 0;
            this.lblEvent.Text = "EVENT STATUS";
            // 
            // btnShowEvent
            // 
            this.btnShowEvent.BackgroundImage = global::IrisNetworkViewer.Properties.Resources.eventlog;
            this.btnShowEvent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnShowEvent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowEvent.Location = new System.Drawing.Point(467, 7);
            this.btnShowEvent.Name = "btnShowEvent";
            this.btnShowEvent.Size = new System.Drawing.Size(45, 45);
            this.btnShowEvent.TabIndex = 34;
            this.btnShowEvent.UseVisualStyleBackColor = true;
            this.btnShowEvent.Click += new System.EventHandler(this.btnShowEvent_Click);
            // 
            // btnStreamRate
            // 
            this.btnStreamRate.BackColor = System.Drawing.Color.Transparent;
            this.btnStreamRate.BackgroundImage = global::IrisNetworkViewer.Properties.Resources._4_3;
            this.btnStreamRate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnStreamRate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStreamRate.Location = new System.Drawing.Point(402, 7);
            this.btnStreamRate.Name = "btnStreamRate";
            this.btnStreamRate.Size = new System.Drawing.Size(45, 45);
            this.btnStreamRate.TabIndex = 33;
            this.btnStreamRate.UseVisualStyleBackColor = false;
            this.btnStreamRate.Click += new System.EventHandler(this.btnStreamRate_Click);
            // 
            // btnExpand
            // 
            this.btnExpand.BackgroundImage = global::IrisNetworkViewer.Properties.Resources.reduce;
            this.btnExpand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExpand.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExpand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExpand.Location = new System.Drawing.Point(888, 0);
            this.btnExpand.Name = "btnExpand";
            this.btnExpand.Size = new System.Drawing.Size(26, 23);
            this.btnExpand.TabIndex = 32;
            this.btnExpand.Text = ">";
            this.btnExpand.UseVisualStyleBackColor = true;
            this.btnExpand.Click += new System.EventHandler(this.btnExpand_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.BackColor = System.Drawing.Color.Transparent;
            this.btnDownload.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDownload.BackgroundImage")));
            this.btnDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownload.Location = new System.Drawing.Point(342, 6);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(45, 45);
            this.btnDownload.TabIndex = 7;
            this.btnDownload.UseVisualStyleBackColor = false;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnCapture
            // 
            this.btnCapture.BackColor = System.Drawing.Color.Transparent;
            this.btnCapture.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCapture.BackgroundImage")));
            this.btnCapture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCapture.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCapture.Location = new System.Drawing.Point(228, 6);
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.Size = new System.Drawing.Size(45, 45);
            this.btnCapture.TabIndex = 5;
            this.btnCapture.UseVisualStyleBackColor = false;
            this.btnCapture.Click += new System.EventHandler(this.btnCapture_Click);
            // 
            // btnFileplayer
            // 
            this.btnFileplayer.BackColor = System.Drawing.Color.Transparent;
            this.btnFileplayer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFileplayer.BackgroundImage")));
            this.btnFileplayer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFileplayer.Location = new System.Drawing.Point(280, 4);
            this.btnFileplayer.Name = "btnFileplayer";
            this.btnFileplayer.Size = new System.Drawing.Size(45, 45);
            this.btnFileplayer.TabIndex = 4;
            this.btnFileplayer.UseVisualStyleBackColor = false;
            this.btnFileplayer.Click += new System.EventHandler(this.btnFileplayer_Click);
            // 
            // btnAudio
            // 
            this.btnAudio.BackColor = System.Drawing.Color.White;
            this.btnAudio.BackgroundImage = global::IrisNetworkViewer.Properties.Resources.sound;
            this.btnAudio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAudio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAudio.Location = new System.Drawing.Point(169, 7);
            this.btnAudio.Name = "btnAudio";
            this.btnAudio.Size = new System.Drawing.Size(45, 45);
            this.btnAudio.TabIndex = 3;
            this.btnAudio.UseVisualStyleBackColor = false;
            this.btnAudio.Click += new System.EventHandler(this.btnAudio_Click);
            // 
            // btnMic
            // 
            this.btnMic.BackColor = System.Drawing.Color.White;
            this.btnMic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMic.BackgroundImage")));
            this.btnMic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMic.Location = new System.Drawing.Point(118, 7);
            this.btnMic.Name = "btnMic";
            this.btnMic.Size = new System.Drawing.Size(45, 45);
            this.btnMic.TabIndex = 2;
            this.btnMic.UseVisualStyleBackColor = false;
            this.btnMic.Click += new System.EventHandler(this.btnMic_Click);
            // 
            // btnCell
            // 
            this.btnCell.BackColor = System.Drawing.Color.White;
            this.btnCell.BackgroundImage = global::IrisNetworkViewer.Properties.Resources.cell;
            this.btnCell.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCell.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCell.Location = new System.Drawing.Point(67, 7);
            this.btnCell.Name = "btnCell";
            this.btnCell.Size = new System.Drawing.Size(45, 45);
            this.btnCell.TabIndex = 1;
            this.btnCell.UseVisualStyleBackColor = false;
            this.btnCell.Click += new System.EventHandler(this.btnCell_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.BackColor = System.Drawing.Color.White;
            this.btnSetting.BackgroundImage = global::IrisNetworkViewer.Properties.Resources.setting;
            this.btnSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetting.Location = new System.Drawing.Point(16, 7);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(45, 45);
            this.btnSetting.TabIndex = 0;
            this.btnSetting.UseVisualStyleBackColor = false;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // flpStreamGroup
            // 
            this.flpStreamGroup.AutoScroll = true;
            this.flpStreamGroup.AutoSize = true;
            this.flpStreamGroup.BackColor = System.Drawing.Color.Black;
            this.flpStreamGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpStreamGroup.Location = new System.Drawing.Point(0, 0);
            this.flpStreamGroup.Name = "flpStreamGroup";
            this.flpStreamGroup.Size = new System.Drawing.Size(914, 609);
            this.flpStreamGroup.TabIndex = 1;
            this.flpStreamGroup.Click += new System.EventHandler(this.flpStreamGroup_Click);
            this.flpStreamGroup.Resize += new System.EventHandler(this.flpStreamGroup_Resize);
            // 
            // scRight
            // 
            this.scRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.scRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scRight.Location = new System.Drawing.Point(0, 0);
            this.scRight.Name = "scRight";
            this.scRight.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scRight.Panel1
            // 
            this.scRight.Panel1.BackColor = System.Drawing.Color.White;
            this.scRight.Panel1.Controls.Add(this.splitContainer1);
            this.scRight.Panel1.RegionChanged += new System.EventHandler(this.Common_Resize);
            this.scRight.Panel1.SizeChanged += new System.EventHandler(this.Common_Resize);
            // 
            // scRight.Panel2
            // 
            this.scRight.Panel2.Controls.Add(this.lstLog);
            this.scRight.Panel2.SizeChanged += new System.EventHandler(this.Common_Resize);
            this.scRight.Panel2.Resize += new System.EventHandler(this.Common_Resize);
            this.scRight.Size = new System.Drawing.Size(271, 724);
            this.scRight.SplitterDistance = 576;
            this.scRight.TabIndex = 0;
            this.scRight.RegionChanged += new System.EventHandler(this.Common_Resize);
            this.scRight.SizeChanged += new System.EventHandler(this.Common_Resize);
            this.scRight.VisibleChanged += new System.EventHandler(this.Common_Resize);
            this.scRight.Resize += new System.EventHandler(this.Common_Resize);
            this.scRight.ParentChanged += new System.EventHandler(this.Common_Resize);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.Black;
            this.splitContainer1.Panel1.Controls.Add(this.pictureBox1);
            this.splitContainer1.Panel1.Controls.Add(this.lblInfo);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.Black;
            this.splitContainer1.Panel2.Controls.Add(this.tabMain);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(10);
            this.splitContainer1.Size = new System.Drawing.Size(269, 574);
            this.splitContainer1.SplitterDistance = 86;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(14, 21);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(37, 37);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblInfo.ForeColor = System.Drawing.Color.Lime;
            this.lblInfo.Location = new System.Drawing.Point(67, 21);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(0, 12);
            this.lblInfo.TabIndex = 0;
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabConnect);
            this.tabMain.Controls.Add(this.tabLive);
            this.tabMain.Controls.Add(this.tabSearch);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.ImageList = this.imglstTab;
            this.tabMain.ItemSize = new System.Drawing.Size(30, 30);
            this.tabMain.Location = new System.Drawing.Point(10, 10);
            this.tabMain.Margin = new System.Windows.Forms.Padding(0);
            this.tabMain.Name = "tabMain";
            this.tabMain.Padding = new System.Drawing.Point(0, 0);
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(249, 467);
            this.tabMain.TabIndex = 0;
            this.tabMain.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabMain_DrawItem);
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
            // 
            // tabConnect
            // 
            this.tabConnect.AutoScroll = true;
            this.tabConnect.BackColor = System.Drawing.Color.Black;
            this.tabConnect.Controls.Add(this.trvConnect);
            this.tabConnect.Location = new System.Drawing.Point(4, 34);
            this.tabConnect.Name = "tabConnect";
            this.tabConnect.Size = new System.Drawing.Size(241, 429);
            this.tabConnect.TabIndex = 0;
            this.tabConnect.Text = "Connect";
            // 
            // trvConnect
            // 
            this.trvConnect.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.trvConnect.BackColor = System.Drawing.Color.Black;
            this.trvConnect.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.trvConnect.ContextMenuStrip = this.cmsRoot;
            this.trvConnect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvConnect.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.trvConnect.ForeColor = System.Drawing.Color.Lime;
            this.trvConnect.FullRowSelect = true;
            this.trvConnect.HideSelection = false;
            this.trvConnect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.trvConnect.Location = new System.Drawing.Point(0, 0);
            this.trvConnect.Margin = new System.Windows.Forms.Padding(0);
            this.trvConnect.Name = "trvConnect";
            treeNode1.Name = "nodRoot";
            treeNode1.Text = "Root";
            this.trvConnect.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.trvConnect.Size = new System.Drawing.Size(241, 429);
            this.trvConnect.TabIndex = 0;
            this.trvConnect.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.trvConnect_AfterExpand);
            this.trvConnect.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.trvConnect_AfterExpand);
            this.trvConnect.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trvConnect_NodeMouseClick);
            this.trvConnect.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trvConnect_NodeMouseDoubleClick);
            // 
            // cmsRoot
            // 
            this.cmsRoot.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsRoot_NewGroup});
            this.cmsRoot.Name = "cmsRoot";
            this.cmsRoot.Size = new System.Drawing.Size(115, 26);
            // 
            // cmsRoot_NewGroup
            // 
            this.cmsRoot_NewGroup.Name = "cmsRoot_NewGroup";
            this.cmsRoot_NewGroup.Size = new System.Drawing.Size(114, 22);
            this.cmsRoot_NewGroup.Text = "새 그룹";
            this.cmsRoot_NewGroup.Click += new System.EventHandler(this.cmsRoot_NewGroup_Click);
            // 
            // tabLive
            // 
            this.tabLive.BackColor = System.Drawing.Color.Black;
            this.tabLive.Controls.Add(this.picFocus);
            this.tabLive.Controls.Add(this.picZoom);
            this.tabLive.Controls.Add(this.picPTZ);
            this.tabLive.Controls.Add(this.panel4);
            this.tabLive.Controls.Add(this.label5);
            this.tabLive.Controls.Add(this.label4);
            this.tabLive.Controls.Add(this.panel3);
            this.tabLive.Location = new System.Drawing.Point(4, 34);
            this.tabLive.Name = "tabLive";
            this.tabLive.Padding = new System.Windows.Forms.Padding(3);
            this.tabLive.Size = new System.Drawing.Size(239, 427);
            this.tabLive.TabIndex = 3;
            this.tabLive.Text = "Live";
            // 
            // picFocus
            // 
            this.picFocus.Image = global::IrisNetworkViewer.Properties.Resources.focus_default;
            this.picFocus.Location = new System.Drawing.Point(187, 257);
            this.picFocus.Name = "picFocus";
            this.picFocus.Size = new System.Drawing.Size(48, 59);
            this.picFocus.TabIndex = 30;
            this.picFocus.TabStop = false;
            this.picFocus.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picFocus_MouseClick);
            this.picFocus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picFocus_MouseDown);
            this.picFocus.MouseLeave += new System.EventHandler(this.picFocus_MouseLeave);
            this.picFocus.MouseHover += new System.EventHandler(this.picFocus_MouseHover);
            // 
            // picZoom
            // 
            this.picZoom.Image = global::IrisNetworkViewer.Properties.Resources.zoom_default;
            this.picZoom.Location = new System.Drawing.Point(188, 322);
            this.picZoom.Name = "picZoom";
            this.picZoom.Size = new System.Drawing.Size(48, 59);
            this.picZoom.TabIndex = 29;
            this.picZoom.TabStop = false;
            this.picZoom.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picZoom_MouseClick);
            this.picZoom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picZoom_MouseDown);
            this.picZoom.MouseLeave += new System.EventHandler(this.picZoom_MouseLeave);
            this.picZoom.MouseHover += new System.EventHandler(this.picZoom_MouseHover);
            // 
            // picPTZ
            // 
            this.picPTZ.Image = global::IrisNetworkViewer.Properties.Resources.ptz_default;
            this.picPTZ.Location = new System.Drawing.Point(11, 205);
            this.picPTZ.Name = "picPTZ";
            this.picPTZ.Size = new System.Drawing.Size(174, 176);
            this.picPTZ.TabIndex = 28;
            this.picPTZ.TabStop = false;
            this.picPTZ.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picPTZ_MouseClick);
            this.picPTZ.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picPTZ_MouseDown);
            this.picPTZ.MouseLeave += new System.EventHandler(this.picPTZ_MouseLeave);
            this.picPTZ.MouseHover += new System.EventHandler(this.picPTZ_MouseHover);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Black;
            this.panel4.Controls.Add(this.chkLiveIframe);
            this.panel4.Controls.Add(this.btnLivePause);
            this.panel4.Controls.Add(this.btnLiveStop);
            this.panel4.Controls.Add(this.btnLivePlay);
            this.panel4.Location = new System.Drawing.Point(9, 22);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(215, 60);
            this.panel4.TabIndex = 27;
            this.panel4.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            // 
            // chkLiveIframe
            // 
            this.chkLiveIframe.AutoSize = true;
            this.chkLiveIframe.BackColor = System.Drawing.Color.Transparent;
            this.chkLiveIframe.ForeColor = System.Drawing.Color.Lime;
            this.chkLiveIframe.Location = new System.Drawing.Point(145, 19);
            this.chkLiveIframe.Name = "chkLiveIframe";
            this.chkLiveIframe.Size = new System.Drawing.Size(69, 16);
            this.chkLiveIframe.TabIndex = 3;
            this.chkLiveIframe.Text = "I-Frame";
            this.chkLiveIframe.UseVisualStyleBackColor = false;
            this.chkLiveIframe.CheckedChanged += new System.EventHandler(this.chkLiveIframe_CheckedChanged);
            // 
            // btnLivePause
            // 
            this.btnLivePause.BackColor = System.Drawing.Color.Transparent;
            this.btnLivePause.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLivePause.BackgroundImage")));
            this.btnLivePause.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLivePause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLivePause.Location = new System.Drawing.Point(52, 8);
            this.btnLivePause.Name = "btnLivePause";
            this.btnLivePause.Size = new System.Drawing.Size(40, 40);
            this.btnLivePause.TabIndex = 2;
            this.btnLivePause.UseVisualStyleBackColor = false;
            this.btnLivePause.Click += new System.EventHandler(this.btnLivePause_Click);
            // 
            // btnLiveStop
            // 
            this.btnLiveStop.BackColor = System.Drawing.Color.Transparent;
            this.btnLiveStop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLiveStop.BackgroundImage")));
            this.btnLiveStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLiveStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLiveStop.Location = new System.Drawing.Point(98, 8);
            this.btnLiveStop.Name = "btnLiveStop";
            this.btnLiveStop.Size = new System.Drawing.Size(40, 40);
            this.btnLiveStop.TabIndex = 1;
            this.btnLiveStop.UseVisualStyleBackColor = false;
            this.btnLiveStop.Click += new System.EventHandler(this.btnLiveStop_Click);
            // 
            // btnLivePlay
            // 
            this.btnLivePlay.BackColor = System.Drawing.Color.Transparent;
            this.btnLivePlay.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLivePlay.BackgroundImage")));
            this.btnLivePlay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLivePlay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLivePlay.Location = new System.Drawing.Point(6, 8);
            this.btnLivePlay.Name = "btnLivePlay";
            this.btnLivePlay.Size = new System.Drawing.Size(40, 40);
            this.btnLivePlay.TabIndex = 0;
            this.btnLivePlay.UseVisualStyleBackColor = false;
            this.btnLivePlay.Click += new System.EventHandler(this.btnLivePlay_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.label5.Location = new System.Drawing.Point(4, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 26;
            this.label5.Text = "컨트롤";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.label4.Location = new System.Drawing.Point(4, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 25;
            this.label4.Text = "채널";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Black;
            this.panel3.Controls.Add(this.picLiveChannel16);
            this.panel3.Controls.Add(this.picLiveChannel15);
            this.panel3.Controls.Add(this.picLiveChannel14);
            this.panel3.Controls.Add(this.picLiveChannel13);
            this.panel3.Controls.Add(this.picLiveChannel12);
            this.panel3.Controls.Add(this.picLiveChannel11);
            this.panel3.Controls.Add(this.picLiveChannel10);
            this.panel3.Controls.Add(this.picLiveChannel9);
            this.panel3.Controls.Add(this.picLiveChannel8);
            this.panel3.Controls.Add(this.picLiveChannel7);
            this.panel3.Controls.Add(this.picLiveChannel6);
            this.panel3.Controls.Add(this.picLiveChannel5);
            this.panel3.Controls.Add(this.picLiveChannel4);
            this.panel3.Controls.Add(this.picLiveChannel3);
            this.panel3.Controls.Add(this.picLiveChannel2);
            this.panel3.Controls.Add(this.picLiveChannel1);
            this.panel3.Location = new System.Drawing.Point(9, 120);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(5);
            this.panel3.Size = new System.Drawing.Size(216, 65);
            this.panel3.TabIndex = 24;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            // 
            // picLiveChannel16
            // 
            this.picLiveChannel16.Location = new System.Drawing.Point(189, 34);
            this.picLiveChannel16.Name = "picLiveChannel16";
            this.picLiveChannel16.Size = new System.Drawing.Size(20, 20);
            this.picLiveChannel16.TabIndex = 15;
            this.picLiveChannel16.TabStop = false;
            this.picLiveChannel16.Click += new System.EventHandler(this.picLiveChannel_Click);
            // 
            // picLiveChannel15
            // 
            this.picLiveChannel15.Location = new System.Drawing.Point(163, 34);
            this.picLiveChannel15.Name = "picLiveChannel15";
            this.picLiveChannel15.Size = new System.Drawing.Size(20, 20);
            this.picLiveChannel15.TabIndex = 14;
            this.picLiveChannel15.TabStop = false;
            this.picLiveChannel15.Click += new System.EventHandler(this.picLiveChannel_Click);
            // 
            // picLiveChannel14
            // 
            this.picLiveChannel14.Location = new System.Drawing.Point(137, 34);
            this.picLiveChannel14.Name = "picLiveChannel14";
            this.picLiveChannel14.Size = new System.Drawing.Size(20, 20);
            this.picLiveChannel14.TabIndex = 13;
            this.picLiveChannel14.TabStop = false;
            this.picLiveChannel14.Click += new System.EventHandler(this.picLiveChannel_Click);
            // 
            // picLiveChannel13
            // 
            this.picLiveChannel13.Location = new System.Drawing.Point(111, 34);
            this.picLiveChannel13.Name = "picLiveChannel13";
            this.picLiveChannel13.Size = new System.Drawing.Size(20, 20);
            this.picLiveChannel13.TabIndex = 12;
            this.picLiveChannel13.TabStop = false;
            this.picLiveChannel13.Click += new System.EventHandler(this.picLiveChannel_Click);
            // 
            // picLiveChannel12
            // 
            this.picLiveChannel12.Location = new System.Drawing.Point(85, 34);
            this.picLiveChannel12.Name = "picLiveChannel12";
            this.picLiveChannel12.Size = new System.Drawing.Size(20, 20);
            this.picLiveChannel12.TabIndex = 11;
            this.picLiveChannel12.TabStop = false;
            this.picLiveChannel12.Click += new System.EventHandler(this.picLiveChannel_Click);
            // 
            // picLiveChannel11
            // 
            this.picLiveChannel11.Location = new System.Drawing.Point(59, 34);
            this.picLiveChannel11.Name = "picLiveChannel11";
            this.picLiveChannel11.Size = new System.Drawing.Size(20, 20);
            this.picLiveChannel11.TabIndex = 10;
            this.picLiveChannel11.TabStop = false;
            this.picLiveChannel11.Click += new System.EventHandler(this.picLiveChannel_Click);
            // 
            // picLiveChannel10
            // 
            this.picLiveChannel10.Location = new System.Drawing.Point(33, 34);
            this.picLiveChannel10.Name = "picLiveChannel10";
            this.picLiveChannel10.Size = new System.Drawing.Size(20, 20);
            this.picLiveChannel10.TabIndex = 9;
            this.picLiveChannel10.TabStop = false;
            this.picLiveChannel10.Click += new System.EventHandler(this.picLiveChannel_Click);
            // 
            // picLiveChannel9
            // 
            this.picLiveChannel9.Location = new System.Drawing.Point(7, 34);
            this.picLiveChannel9.Name = "picLiveChannel9";
            this.picLiveChannel9.Size = new System.Drawing.Size(20, 20);
            this.picLiveChannel9.TabIndex = 8;
            this.picLiveChannel9.TabStop = false;
            this.picLiveChannel9.Click += new System.EventHandler(this.picLiveChannel_Click);
            // 
            // picLiveChannel8
            // 
            this.picLiveChannel8.Location = new System.Drawing.Point(189, 8);
            this.picLiveChannel8.Name = "picLiveChannel8";
            this.picLiveChannel8.Size = new System.Drawing.Size(20, 20);
            this.picLiveChannel8.TabIndex = 7;
            this.picLiveChannel8.TabStop = false;
            this.picLiveChannel8.Click += new System.EventHandler(this.picLiveChannel_Click);
            // 
            // picLiveChannel7
            // 
            this.picLiveChannel7.Location = new System.Drawing.Point(163, 8);
            this.picLiveChannel7.Name = "picLiveChannel7";
            this.picLiveChannel7.Size = new System.Drawing.Size(20, 20);
            this.picLiveChannel7.TabIndex = 6;
            this.picLiveChannel7.TabStop = false;
            this.picLiveChannel7.Click += new System.EventHandler(this.picLiveChannel_Click);
            // 
            // picLiveChannel6
            // 
            this.picLiveChannel6.Location = new System.Drawing.Point(137, 8);
            this.picLiveChannel6.Name = "picLiveChannel6";
            this.picLiveChannel6.Size = new System.Drawing.Size(20, 20);
            this.picLiveChannel6.TabIndex = 5;
            this.picLiveChannel6.TabStop = false;
            this.picLiveChannel6.Click += new System.EventHandler(this.picLiveChannel_Click);
            // 
            // picLiveChannel5
            // 
            this.picLiveChannel5.Location = new System.Drawing.Point(111, 8);
            this.picLiveChannel5.Name = "picLiveChannel5";
            this.picLiveChannel5.Size = new System.Drawing.Size(20, 20);
            this.picLiveChannel5.TabIndex = 4;
            this.picLiveChannel5.TabStop = false;
            this.picLiveChannel5.Click += new System.EventHandler(this.picLiveChannel_Click);
            // 
            // picLiveChannel4
            // 
            this.picLiveChannel4.Location = new System.Drawing.Point(85, 8);
            this.picLiveChannel4.Name = "picLiveChannel4";
            this.picLiveChannel4.Size = new System.Drawing.Size(20, 20);
            this.picLiveChannel4.TabIndex = 3;
            this.picLiveChannel4.TabStop = false;
            this.picLiveChannel4.Click += new System.EventHandler(this.picLiveChannel_Click);
            // 
            // picLiveChannel3
            // 
            this.picLiveChannel3.Location = new System.Drawing.Point(59, 8);
            this.picLiveChannel3.Name = "picLiveChannel3";
            this.picLiveChannel3.Size = new System.Drawing.Size(20, 20);
            this.picLiveChannel3.TabIndex = 2;
            this.picLiveChannel3.TabStop = false;
            this.picLiveChannel3.Click += new System.EventHandler(this.picLiveChannel_Click);
            // 
            // picLiveChannel2
            // 
            this.picLiveChannel2.Location = new System.Drawing.Point(33, 8);
            this.picLiveChannel2.Name = "picLiveChannel2";
            this.picLiveChannel2.Size = new System.Drawing.Size(20, 20);
            this.picLiveChannel2.TabIndex = 1;
            this.picLiveChannel2.TabStop = false;
            this.picLiveChannel2.Click += new System.EventHandler(this.picLiveChannel_Click);
            // 
            // picLiveChannel1
            // 
            this.picLiveChannel1.Image = global::IrisNetworkViewer.Properties.Resources._200;
            this.picLiveChannel1.Location = new System.Drawing.Point(7, 8);
            this.picLiveChannel1.Name = "picLiveChannel1";
            this.picLiveChannel1.Size = new System.Drawing.Size(20, 20);
            this.picLiveChannel1.TabIndex = 0;
            this.picLiveChannel1.TabStop = false;
            this.picLiveChannel1.Click += new System.EventHandler(this.picLiveChannel_Click);
            // 
            // tabSearch
            // 
            this.tabSearch.AutoScroll = true;
            this.tabSearch.BackColor = System.Drawing.Color.Black;
            this.tabSearch.Controls.Add(this.label7);
            this.tabSearch.Controls.Add(this.panel5);
            this.tabSearch.Controls.Add(this.label3);
            this.tabSearch.Controls.Add(this.panel2);
            this.tabSearch.Controls.Add(this.label2);
            this.tabSearch.Controls.Add(this.label1);
            this.tabSearch.Controls.Add(this.lstMinute);
            this.tabSearch.Controls.Add(this.lstHour);
            this.tabSearch.Controls.Add(this.mc);
            this.tabSearch.Location = new System.Drawing.Point(4, 34);
            this.tabSearch.Name = "tabSearch";
            this.tabSearch.Size = new System.Drawing.Size(239, 427);
            this.tabSearch.TabIndex = 2;
            this.tabSearch.Text = "Search";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.label7.Location = new System.Drawing.Point(4, 4);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 21;
            this.label7.Text = "컨트롤";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Black;
            this.panel5.Controls.Add(this.chkPBIframe);
            this.panel5.Controls.Add(this.btnPBPause);
            this.panel5.Controls.Add(this.btnPlaybackStop);
            this.panel5.Controls.Add(this.btnPlaybackStart);
            this.panel5.Location = new System.Drawing.Point(9, 22);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(215, 60);
            this.panel5.TabIndex = 20;
            this.panel5.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            // 
            // chkPBIframe
            // 
            this.chkPBIframe.AutoSize = true;
            this.chkPBIframe.BackColor = System.Drawing.Color.Transparent;
            this.chkPBIframe.ForeColor = System.Drawing.Color.Lime;
            this.chkPBIframe.Location = new System.Drawing.Point(145, 19);
            this.chkPBIframe.Name = "chkPBIframe";
            this.chkPBIframe.Size = new System.Drawing.Size(69, 16);
            this.chkPBIframe.TabIndex = 21;
            this.chkPBIframe.Text = "I-Frame";
            this.chkPBIframe.UseVisualStyleBackColor = false;
            this.chkPBIframe.CheckedChanged += new System.EventHandler(this.chkPBIframe_CheckedChanged);
            // 
            // btnPBPause
            // 
            this.btnPBPause.BackColor = System.Drawing.Color.Transparent;
            this.btnPBPause.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPBPause.BackgroundImage")));
            this.btnPBPause.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPBPause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPBPause.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnPBPause.Location = new System.Drawing.Point(52, 8);
            this.btnPBPause.Name = "btnPBPause";
            this.btnPBPause.Size = new System.Drawing.Size(40, 40);
            this.btnPBPause.TabIndex = 20;
            this.btnPBPause.UseVisualStyleBackColor = false;
            this.btnPBPause.Click += new System.EventHandler(this.btnPBPause_Click);
            // 
            // btnPlaybackStop
            // 
            this.btnPlaybackStop.BackColor = System.Drawing.Color.Transparent;
            this.btnPlaybackStop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPlaybackStop.BackgroundImage")));
            this.btnPlaybackStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPlaybackStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlaybackStop.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnPlaybackStop.Location = new System.Drawing.Point(98, 8);
            this.btnPlaybackStop.Name = "btnPlaybackStop";
            this.btnPlaybackStop.Size = new System.Drawing.Size(40, 40);
            this.btnPlaybackStop.TabIndex = 19;
            this.btnPlaybackStop.UseVisualStyleBackColor = false;
            this.btnPlaybackStop.Click += new System.EventHandler(this.btnPlaybackStop_Click);
            // 
            // btnPlaybackStart
            // 
            this.btnPlaybackStart.BackColor = System.Drawing.Color.Transparent;
            this.btnPlaybackStart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPlaybackStart.BackgroundImage")));
            this.btnPlaybackStart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPlaybackStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlaybackStart.Location = new System.Drawing.Point(6, 8);
            this.btnPlaybackStart.Name = "btnPlaybackStart";
            this.btnPlaybackStart.Size = new System.Drawing.Size(40, 40);
            this.btnPlaybackStart.TabIndex = 18;
            this.btnPlaybackStart.UseVisualStyleBackColor = false;
            this.btnPlaybackStart.Click += new System.EventHandler(this.btnPlaybackStart_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.label3.Location = new System.Drawing.Point(4, 102);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 15;
            this.label3.Text = "채널";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.panel2.Controls.Add(this.picPBChannel16);
            this.panel2.Controls.Add(this.picPBChannel15);
            this.panel2.Controls.Add(this.picPBChannel14);
            this.panel2.Controls.Add(this.picPBChannel13);
            this.panel2.Controls.Add(this.picPBChannel12);
            this.panel2.Controls.Add(this.picPBChannel11);
            this.panel2.Controls.Add(this.picPBChannel10);
            this.panel2.Controls.Add(this.picPBChannel9);
            this.panel2.Controls.Add(this.picPBChannel8);
            this.panel2.Controls.Add(this.picPBChannel7);
            this.panel2.Controls.Add(this.picPBChannel6);
            this.panel2.Controls.Add(this.picPBChannel5);
            this.panel2.Controls.Add(this.picPBChannel4);
            this.panel2.Controls.Add(this.picPBChannel3);
            this.panel2.Controls.Add(this.picPBChannel2);
            this.panel2.Controls.Add(this.picPBChannel1);
            this.panel2.Location = new System.Drawing.Point(9, 120);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(5);
            this.panel2.Size = new System.Drawing.Size(216, 65);
            this.panel2.TabIndex = 14;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            // 
            // picPBChannel16
            // 
            this.picPBChannel16.Location = new System.Drawing.Point(189, 34);
            this.picPBChannel16.Name = "picPBChannel16";
            this.picPBChannel16.Size = new System.Drawing.Size(20, 20);
            this.picPBChannel16.TabIndex = 15;
            this.picPBChannel16.TabStop = false;
            this.picPBChannel16.Click += new System.EventHandler(this.picPBChannel_Click);
            // 
            // picPBChannel15
            // 
            this.picPBChannel15.Location = new System.Drawing.Point(163, 34);
            this.picPBChannel15.Name = "picPBChannel15";
            this.picPBChannel15.Size = new System.Drawing.Size(20, 20);
            this.picPBChannel15.TabIndex = 14;
            this.picPBChannel15.TabStop = false;
            this.picPBChannel15.Click += new System.EventHandler(this.picPBChannel_Click);
            // 
            // picPBChannel14
            // 
            this.picPBChannel14.Location = new System.Drawing.Point(137, 34);
            this.picPBChannel14.Name = "picPBChannel14";
            this.picPBChannel14.Size = new System.Drawing.Size(20, 20);
            this.picPBChannel14.TabIndex = 13;
            this.picPBChannel14.TabStop = false;
            this.picPBChannel14.Click += new System.EventHandler(this.picPBChannel_Click);
            // 
            // picPBChannel13
            // 
            this.picPBChannel13.Location = new System.Drawing.Point(111, 34);
            this.picPBChannel13.Name = "picPBChannel13";
            this.picPBChannel13.Size = new System.Drawing.Size(20, 20);
            this.picPBChannel13.TabIndex = 12;
            this.picPBChannel13.TabStop = false;
            this.picPBChannel13.Click += new System.EventHandler(this.picPBChannel_Click);
            // 
            // picPBChannel12
            // 
            this.picPBChannel12.Location = new System.Drawing.Point(85, 34);
            this.picPBChannel12.Name = "picPBChannel12";
            this.picPBChannel12.Size = new System.Drawing.Size(20, 20);
            this.picPBChannel12.TabIndex = 11;
            this.picPBChannel12.TabStop = false;
            this.picPBChannel12.Click += new System.EventHandler(this.picPBChannel_Click);
            // 
            // picPBChannel11
            // 
            this.picPBChannel11.Location = new System.Drawing.Point(59, 34);
            this.picPBChannel11.Name = "picPBChannel11";
            this.picPBChannel11.Size = new System.Drawing.Size(20, 20);
            this.picPBChannel11.TabIndex = 10;
            this.picPBChannel11.TabStop = false;
            this.picPBChannel11.Click += new System.EventHandler(this.picPBChannel_Click);
            // 
            // picPBChannel10
            // 
            this.picPBChannel10.Location = new System.Drawing.Point(33, 34);
            this.picPBChannel10.Name = "picPBChannel10";
            this.picPBChannel10.Size = new System.Drawing.Size(20, 20);
            this.picPBChannel10.TabIndex = 9;
            this.picPBChannel10.TabStop = false;
            this.picPBChannel10.Click += new System.EventHandler(this.picPBChannel_Click);
            // 
            // picPBChannel9
            // 
            this.picPBChannel9.Location = new System.Drawing.Point(7, 34);
            this.picPBChannel9.Name = "picPBChannel9";
            this.picPBChannel9.Size = new System.Drawing.Size(20, 20);
            this.picPBChannel9.TabIndex = 8;
            this.picPBChannel9.TabStop = false;
            this.picPBChannel9.Click += new System.EventHandler(this.picPBChannel_Click);
            // 
            // picPBChannel8
            // 
            this.picPBChannel8.Location = new System.Drawing.Point(189, 8);
            this.picPBChannel8.Name = "picPBChannel8";
            this.picPBChannel8.Size = new System.Drawing.Size(20, 20);
            this.picPBChannel8.TabIndex = 7;
            this.picPBChannel8.TabStop = false;
            this.picPBChannel8.Click += new System.EventHandler(this.picPBChannel_Click);
            // 
            // picPBChannel7
            // 
            this.picPBChannel7.Location = new System.Drawing.Point(163, 8);
            this.picPBChannel7.Name = "picPBChannel7";
            this.picPBChannel7.Size = new System.Drawing.Size(20, 20);
            this.picPBChannel7.TabIndex = 6;
            this.picPBChannel7.TabStop = false;
            this.picPBChannel7.Click += new System.EventHandler(this.picPBChannel_Click);
            // 
            // picPBChannel6
            // 
            this.picPBChannel6.Location = new System.Drawing.Point(137, 8);
            this.picPBChannel6.Name = "picPBChannel6";
            this.picPBChannel6.Size = new System.Drawing.Size(20, 20);
            this.picPBChannel6.TabIndex = 5;
            this.picPBChannel6.TabStop = false;
            this.picPBChannel6.Click += new System.EventHandler(this.picPBChannel_Click);
            // 
            // picPBChannel5
            // 
            this.picPBChannel5.Location = new System.Drawing.Point(111, 8);
            this.picPBChannel5.Name = "picPBChannel5";
            this.picPBChannel5.Size = new System.Drawing.Size(20, 20);
            this.picPBChannel5.TabIndex = 4;
            this.picPBChannel5.TabStop = false;
            this.picPBChannel5.Click += new System.EventHandler(this.picPBChannel_Click);
            // 
            // picPBChannel4
            // 
            this.picPBChannel4.Location = new System.Drawing.Point(85, 8);
            this.picPBChannel4.Name = "picPBChannel4";
            this.picPBChannel4.Size = new System.Drawing.Size(20, 20);
            this.picPBChannel4.TabIndex = 3;
            this.picPBChannel4.TabStop = false;
            this.picPBChannel4.Click += new System.EventHandler(this.picPBChannel_Click);
            // 
            // picPBChannel3
            // 
            this.picPBChannel3.Location = new System.Drawing.Point(59, 8);
            this.picPBChannel3.Name = "picPBChannel3";
            this.picPBChannel3.Size = new System.Drawing.Size(20, 20);
            this.picPBChannel3.TabIndex = 2;
            this.picPBChannel3.TabStop = false;
            this.picPBChannel3.Click += new System.EventHandler(this.picPBChannel_Click);
            // 
            // picPBChannel2
            // 
            this.picPBChannel2.Location = new System.Drawing.Point(33, 8);
            this.picPBChannel2.Name = "picPBChannel2";
            this.picPBChannel2.Size = new System.Drawing.Size(20, 20);
            this.picPBChannel2.TabIndex = 1;
            this.picPBChannel2.TabStop = false;
            this.picPBChannel2.Click += new System.EventHandler(this.picPBChannel_Click);
            // 
            // picPBChannel1
            // 
            this.picPBChannel1.Image = global::IrisNetworkViewer.Properties.Resources._200;
            this.picPBChannel1.Location = new System.Drawing.Point(7, 8);
            this.picPBChannel1.Name = "picPBChannel1";
            this.picPBChannel1.Size = new System.Drawing.Size(20, 20);
            this.picPBChannel1.TabIndex = 0;
            this.picPBChannel1.TabStop = false;
            this.picPBChannel1.Click += new System.EventHandler(this.picPBChannel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.label2.Location = new System.Drawing.Point(128, 383);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 13;
            this.label2.Text = "분";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.label1.Location = new System.Drawing.Point(4, 383);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "시간";
            // 
            // lstMinute
            // 
            this.lstMinute.BackColor = System.Drawing.Color.Black;
            this.lstMinute.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstMinute.ForeColor = System.Drawing.Color.Lime;
            this.lstMinute.FormattingEnabled = true;
            this.lstMinute.ItemHeight = 12;
            this.lstMinute.Location = new System.Drawing.Point(133, 401);
            this.lstMinute.Name = "lstMinute";
            this.lstMinute.Size = new System.Drawing.Size(98, 38);
            this.lstMinute.TabIndex = 11;
            // 
            // lstHour
            // 
            this.lstHour.BackColor = System.Drawing.Color.Black;
            this.lstHour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstHour.ForeColor = System.Drawing.Color.Lime;
            this.lstHour.FormattingEnabled = true;
            this.lstHour.ItemHeight = 12;
            this.lstHour.Location = new System.Drawing.Point(9, 401);
            this.lstHour.Name = "lstHour";
            this.lstHour.Size = new System.Drawing.Size(98, 38);
            this.lstHour.TabIndex = 10;
            this.lstHour.SelectedIndexChanged += new System.EventHandler(this.lstHour_SelectedIndexChanged);
            // 
            // mc
            // 
            this.mc.BackColor = System.Drawing.Color.Black;
            this.mc.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.mc.ForeColor = System.Drawing.Color.White;
            this.mc.Location = new System.Drawing.Point(9, 202);
            this.mc.Name = "mc";
            this.mc.TabIndex = 22;
            this.mc.TitleForeColor = System.Drawing.Color.White;
            this.mc.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.mc_DateChanged);
            this.mc.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.mc_DateSelected);
            // 
            // imglstTab
            // 
            this.imglstTab.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imglstTab.ImageSize = new System.Drawing.Size(20, 20);
            this.imglstTab.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lstLog
            // 
            this.lstLog.BackColor = System.Drawing.Color.Black;
            this.lstLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmDVR,
            this.clmComment});
            this.lstLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstLog.ForeColor = System.Drawing.Color.Lime;
            this.lstLog.FullRowSelect = true;
            this.lstLog.Location = new System.Drawing.Point(0, 0);
            this.lstLog.Name = "lstLog";
            this.lstLog.Size = new System.Drawing.Size(269, 142);
            this.lstLog.TabIndex = 0;
            this.lstLog.UseCompatibleStateImageBehavior = false;
            this.lstLog.View = System.Windows.Forms.View.Details;
            this.lstLog.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lstLog_DrawColumnHeader);
            this.lstLog.DoubleClick += new System.EventHandler(this.lstLog_DoubleClick);
            // 
            // clmDVR
            // 
            this.clmDVR.Text = "DVR";
            // 
            // clmComment
            // 
            this.clmComment.Text = "Comment";
            this.clmComment.Width = 200;
            // 
            // cmsGroup
            // 
            this.cmsGroup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsGroup_DelGroup,
            this.toolStripSeparator1,
            this.cmsGroup_AddDVR});
            this.cmsGroup.Name = "cmsGroup";
            this.cmsGroup.Size = new System.Drawing.Size(127, 54);
            // 
            // cmsGroup_DelGroup
            // 
            this.cmsGroup_DelGroup.Name = "cmsGroup_DelGroup";
            this.cmsGroup_DelGroup.Size = new System.Drawing.Size(126, 22);
            this.cmsGroup_DelGroup.Text = "그룹 삭제";
            this.cmsGroup_DelGroup.Click += new System.EventHandler(this.cmsGroup_DelGroup_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(123, 6);
            // 
            // cmsGroup_AddDVR
            // 
            this.cmsGroup_AddDVR.Name = "cmsGroup_AddDVR";
            this.cmsGroup_AddDVR.Size = new System.Drawing.Size(126, 22);
            this.cmsGroup_AddDVR.Text = "DVR 추가";
            this.cmsGroup_AddDVR.Click += new System.EventHandler(this.cmsGroup_AddDVR_Click);
            // 
            // cmsDVR
            // 
            this.cmsDVR.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsDVR_Connect,
            this.cmsDVR_Disconnect,
            this.cmsDVR_Modify,
            this.cmsDVR_Delete,
            this.toolStripSeparator2,
            this.cmsDVR_EMap});
            this.cmsDVR.Name = "cmsDVR";
            this.cmsDVR.Size = new System.Drawing.Size(127, 120);
            this.cmsDVR.Opening += new System.ComponentModel.CancelEventHandler(this.cmsDVR_Opening);
            // 
            // cmsDVR_Connect
            // 
            this.cmsDVR_Connect.Name = "cmsDVR_Connect";
            this.cmsDVR_Connect.Size = new System.Drawing.Size(126, 22);
            this.cmsDVR_Connect.Text = "연결";
            this.cmsDVR_Connect.Click += new System.EventHandler(this.cmsDVR_Connect_Click);
            // 
            // cmsDVR_Disconnect
            // 
            this.cmsDVR_Disconnect.Name = "cmsDVR_Disconnect";
            this.cmsDVR_Disconnect.Size = new System.Drawing.Size(126, 22);
            this.cmsDVR_Disconnect.Text = "연결 해제";
            this.cmsDVR_Disconnect.Click += new System.EventHandler(this.cmsDVR_Disconnect_Click);
            // 
            // cmsDVR_Modify
            // 
            this.cmsDVR_Modify.Name = "cmsDVR_Modify";
            this.cmsDVR_Modify.Size = new System.Drawing.Size(126, 22);
            this.cmsDVR_Modify.Text = "수정";
            this.cmsDVR_Modify.Click += new System.EventHandler(this.cmsDVR_Modify_Click);
            // 
            // cmsDVR_Delete
            // 
            this.cmsDVR_Delete.Name = "cmsDVR_Delete";
            this.cmsDVR_Delete.Size = new System.Drawing.Size(126, 22);
            this.cmsDVR_Delete.Text = "삭제";
            this.cmsDVR_Delete.Click += new System.EventHandler(this.cmsDVR_Delete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(123, 6);
            // 
            // cmsDVR_EMap
            // 
            this.cmsDVR_EMap.Name = "cmsDVR_EMap";
            this.cmsDVR_EMap.Size = new System.Drawing.Size(126, 22);
            this.cmsDVR_EMap.Text = "EMAP";
            this.cmsDVR_EMap.Click += new System.EventHandler(this.cmsDVR_EMap_Click);
            // 
            // imgList
            // 
            this.imgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imgList.ImageSize = new System.Drawing.Size(32, 32);
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1188, 724);
            this.Controls.Add(this.scMainFrame);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.Text = "NDMS";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Resize += new System.EventHandler(this.Common_Resize);
            this.scMainFrame.Panel1.ResumeLayout(false);
            this.scMainFrame.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scMainFrame)).EndInit();
            this.scMainFrame.ResumeLayout(false);
            this.scContentFrame.Panel1.ResumeLayout(false);
            this.scContentFrame.Panel2.ResumeLayout(false);
            this.scContentFrame.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scContentFrame)).EndInit();
            this.scContentFrame.ResumeLayout(false);
            this.scTop.Panel1.ResumeLayout(false);
            this.scTop.Panel1.PerformLayout();
            this.scTop.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scTop)).EndInit();
            this.scTop.ResumeLayout(false);
            this.scRight.Panel1.ResumeLayout(false);
            this.scRight.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scRight)).EndInit();
            this.scRight.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.tabConnect.ResumeLayout(false);
            this.cmsRoot.ResumeLayout(false);
            this.tabLive.ResumeLayout(false);
            this.tabLive.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFocus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPTZ)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLiveChannel1)).EndInit();
            this.tabSearch.ResumeLayout(false);
            this.tabSearch.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPBChannel1)).EndInit();
            this.cmsGroup.ResumeLayout(false);
            this.cmsDVR.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer scMainFrame;
        private System.Windows.Forms.SplitContainer scContentFrame;
        private System.Windows.Forms.SplitContainer scTop;
        private System.Windows.Forms.Label lblEvent;
        private System.Windows.Forms.SplitContainer scRight;
        private System.Windows.Forms.Button btnAudio;
        private System.Windows.Forms.Button btnMic;
        private System.Windows.Forms.Button btnCell;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.ListView lstLog;
        private System.Windows.Forms.ColumnHeader clmDVR;
        private System.Windows.Forms.ColumnHeader clmComment;
        private System.Windows.Forms.FlowLayoutPanel flpStreamGroup;
        private System.Windows.Forms.ContextMenuStrip cmsRoot;
        private System.Windows.Forms.ToolStripMenuItem cmsRoot_NewGroup;
        private System.Windows.Forms.ContextMenuStrip cmsGroup;
        private System.Windows.Forms.ToolStripMenuItem cmsGroup_AddDVR;
        private System.Windows.Forms.ContextMenuStrip cmsDVR;
        private System.Windows.Forms.ToolStripMenuItem cmsDVR_Connect;
        private System.Windows.Forms.ToolStripMenuItem cmsDVR_Disconnect;
        private System.Windows.Forms.ToolStripMenuItem cmsDVR_Delete;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabConnect;
        private System.Windows.Forms.TreeView trvConnect;
        private System.Windows.Forms.TabPage tabSearch;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox picPBChannel16;
        private System.Windows.Forms.PictureBox picPBChannel15;
        private System.Windows.Forms.PictureBox picPBChannel14;
        private System.Windows.Forms.PictureBox picPBChannel13;
        private System.Windows.Forms.PictureBox picPBChannel12;
        private System.Windows.Forms.PictureBox picPBChannel11;
        private System.Windows.Forms.PictureBox picPBChannel10;
        private System.Windows.Forms.PictureBox picPBChannel9;
        private System.Windows.Forms.PictureBox picPBChannel8;
        private System.Windows.Forms.PictureBox picPBChannel7;
        private System.Windows.Forms.PictureBox picPBChannel6;
        private System.Windows.Forms.PictureBox picPBChannel5;
        private System.Windows.Forms.PictureBox picPBChannel4;
        private System.Windows.Forms.PictureBox picPBChannel3;
        private System.Windows.Forms.PictureBox picPBChannel2;
        private System.Windows.Forms.PictureBox picPBChannel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lstMinute;
        private System.Windows.Forms.ListBox lstHour;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripMenuItem cmsGroup_DelGroup;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Button btnFileplayer;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnPlaybackStop;
        private System.Windows.Forms.Button btnPlaybackStart;
        private System.Windows.Forms.Button btnCapture;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem cmsDVR_EMap;
        private System.Windows.Forms.MonthCalendar mc;
        private System.Windows.Forms.ImageList imglstTab;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.TabPage tabLive;
        private System.Windows.Forms.PictureBox picZoom;
        private System.Windows.Forms.PictureBox picPTZ;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnLiveStop;
        private System.Windows.Forms.Button btnLivePlay;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox picLiveChannel16;
        private System.Windows.Forms.PictureBox picLiveChannel15;
        private System.Windows.Forms.PictureBox picLiveChannel14;
        private System.Windows.Forms.PictureBox picLiveChannel13;
        private System.Windows.Forms.PictureBox picLiveChannel12;
        private System.Windows.Forms.PictureBox picLiveChannel11;
        private System.Windows.Forms.PictureBox picLiveChannel10;
        private System.Windows.Forms.PictureBox picLiveChannel9;
        private System.Windows.Forms.PictureBox picLiveChannel8;
        private System.Windows.Forms.PictureBox picLiveChannel7;
        private System.Windows.Forms.PictureBox picLiveChannel6;
        private System.Windows.Forms.PictureBox picLiveChannel5;
        private System.Windows.Forms.PictureBox picLiveChannel4;
        private System.Windows.Forms.PictureBox picLiveChannel3;
        private System.Windows.Forms.PictureBox picLiveChannel2;
        private System.Windows.Forms.PictureBox picLiveChannel1;
        private System.Windows.Forms.PictureBox picFocus;
        private System.Windows.Forms.Button btnExpand;
        private System.Windows.Forms.Button btnStreamRate;
        private System.Windows.Forms.Button btnLivePause;
        private System.Windows.Forms.Button btnPBPause;
        private System.Windows.Forms.ToolStripMenuItem cmsDVR_Modify;
        private System.Windows.Forms.Button btnShowEvent;
        private System.Windows.Forms.CheckBox chkLiveIframe;
        private System.Windows.Forms.CheckBox chkPBIframe;

    }
}
