namespace IrisController
{
    partial class FilePlayer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilePlayer));
            this.splitContainer_Player = new System.Windows.Forms.SplitContainer();
            this.tablelayout_Stream = new System.Windows.Forms.TableLayoutPanel();
            this.tb = new System.Windows.Forms.TrackBar();
            this.btn_ScreenShot = new System.Windows.Forms.Button();
            this.btn_FastFps = new System.Windows.Forms.Button();
            this.btn_Stop = new System.Windows.Forms.Button();
            this.btn_Play = new System.Windows.Forms.Button();
            this.btn_SlowFps = new System.Windows.Forms.Button();
            this.trackbar_timer = new System.Windows.Forms.Timer(this.components);
            this.tmrInit = new System.Windows.Forms.Timer(this.components);
            this.tmrEnd = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Player)).BeginInit();
            this.splitContainer_Player.Panel1.SuspendLayout();
            this.splitContainer_Player.Panel2.SuspendLayout();
            this.splitContainer_Player.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer_Player
            // 
            this.splitContainer_Player.BackColor = System.Drawing.Color.Black;
            this.splitContainer_Player.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Player.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer_Player.IsSplitterFixed = true;
            this.splitContainer_Player.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_Player.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer_Player.Name = "splitContainer_Player";
            this.splitContainer_Player.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer_Player.Panel1
            // 
            this.splitContainer_Player.Panel1.Controls.Add(this.tablelayout_Stream);
            // 
            // splitContainer_Player.Panel2
            // 
            this.splitContainer_Player.Panel2.Controls.Add(this.tb);
            this.splitContainer_Player.Panel2.Controls.Add(this.btn_ScreenShot);
            this.splitContainer_Player.Panel2.Controls.Add(this.btn_FastFps);
            this.splitContainer_Player.Panel2.Controls.Add(this.btn_Stop);
            this.splitContainer_Player.Panel2.Controls.Add(this.btn_Play);
            this.splitContainer_Player.Panel2.Controls.Add(this.btn_SlowFps);
            this.splitContainer_Player.Size = new System.Drawing.Size(680, 580);
            this.splitContainer_Player.SplitterDistance = 500;
            this.splitContainer_Player.SplitterWidth = 5;
            this.splitContainer_Player.TabIndex = 0;
            // 
            // tablelayout_Stream
            // 
            this.tablelayout_Stream.BackColor = System.Drawing.SystemColors.Desktop;
            this.tablelayout_Stream.ColumnCount = 1;
            this.tablelayout_Stream.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tablelayout_Stream.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tablelayout_Stream.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablelayout_Stream.Location = new System.Drawing.Point(0, 0);
            this.tablelayout_Stream.Margin = new System.Windows.Forms.Padding(0);
            this.tablelayout_Stream.Name = "tablelayout_Stream";
            this.tablelayout_Stream.RowCount = 1;
            this.tablelayout_Stream.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tablelayout_Stream.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tablelayout_Stream.Size = new System.Drawing.Size(680, 500);
            this.tablelayout_Stream.TabIndex = 0;
            // 
            // tb
            // 
            this.tb.Dock = System.Windows.Forms.DockStyle.Right;
            this.tb.Location = new System.Drawing.Point(323, 0);
            this.tb.Maximum = kPlayTime;
            this.tb.Name = "tb";
            this.tb.Size = new System.Drawing.Size(357, 75);
            this.tb.TabIndex = 9;
            this.tb.TabStop = false;
            this.tb.Scroll += new System.EventHandler(this.tb_Scroll);
            this.tb.ValueChanged += new System.EventHandler(this.tb_ValueChanged);
            this.tb.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tb_MouseDown);
            // 
            // btn_ScreenShot
            // 
            this.btn_ScreenShot.BackColor = System.Drawing.Color.Transparent;
            this.btn_ScreenShot.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_ScreenShot.BackgroundImage")));
            this.btn_ScreenShot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_ScreenShot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_ScreenShot.Location = new System.Drawing.Point(239, 3);
            this.btn_ScreenShot.Margin = new System.Windows.Forms.Padding(0);
            this.btn_ScreenShot.Name = "btn_ScreenShot";
            this.btn_ScreenShot.Size = new System.Drawing.Size(45, 45);
            this.btn_ScreenShot.TabIndex = 8;
            this.btn_ScreenShot.UseVisualStyleBackColor = false;
            this.btn_ScreenShot.Click += new System.EventHandler(this.btn_ScreenShot_Click);
            // 
            // btn_FastFps
            // 
            this.btn_FastFps.BackgroundImage = global::IrisController.Properties.Resources.player_fwd;
            this.btn_FastFps.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_FastFps.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_FastFps.Location = new System.Drawing.Point(180, 0);
            this.btn_FastFps.Margin = new System.Windows.Forms.Padding(0);
            this.btn_FastFps.Name = "btn_FastFps";
            this.btn_FastFps.Size = new System.Drawing.Size(50, 50);
            this.btn_FastFps.TabIndex = 3;
            this.btn_FastFps.Text = ">>";
            this.btn_FastFps.UseVisualStyleBackColor = true;
            this.btn_FastFps.Click += new System.EventHandler(this.btn_FastFps_Click);
            // 
            // btn_Stop
            // 
            this.btn_Stop.BackgroundImage = global::IrisController.Properties.Resources.stop;
            this.btn_Stop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Stop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Stop.Location = new System.Drawing.Point(120, 0);
            this.btn_Stop.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Size = new System.Drawing.Size(50, 50);
            this.btn_Stop.TabIndex = 2;
            this.btn_Stop.UseVisualStyleBackColor = true;
            this.btn_Stop.Click += new System.EventHandler(this.btn_Stop_Click);
            // 
            // btn_Play
            // 
            this.btn_Play.BackgroundImage = global::IrisController.Properties.Resources.play;
            this.btn_Play.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Play.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Play.Location = new System.Drawing.Point(60, 0);
            this.btn_Play.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Play.Name = "btn_Play";
            this.btn_Play.Size = new System.Drawing.Size(50, 50);
            this.btn_Play.TabIndex = 1;
            this.btn_Play.UseVisualStyleBackColor = true;
            this.btn_Play.Click += new System.EventHandler(this.btn_Play_Click);
            // 
            // btn_SlowFps
            // 
            this.btn_SlowFps.BackgroundImage = global::IrisController.Properties.Resources.player_rev;
            this.btn_SlowFps.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_SlowFps.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_SlowFps.Location = new System.Drawing.Point(0, 0);
            this.btn_SlowFps.Margin = new System.Windows.Forms.Padding(0);
            this.btn_SlowFps.Name = "btn_SlowFps";
            this.btn_SlowFps.Size = new System.Drawing.Size(50, 50);
            this.btn_SlowFps.TabIndex = 0;
            this.btn_SlowFps.Text = "<<";
            this.btn_SlowFps.UseVisualStyleBackColor = true;
            this.btn_SlowFps.Click += new System.EventHandler(this.btn_SlowFps_Click);
            // 
            // trackbar_timer
            // 
            this.trackbar_timer.Tick += new System.EventHandler(this.trackbar_timer_Tick);
            // 
            // tmrInit
            // 
            this.tmrInit.Enabled = true;
            this.tmrInit.Interval = 500;
            this.tmrInit.Tick += new System.EventHandler(this.tmrInit_Tick);
            // 
            // tmrEnd
            // 
            this.tmrEnd.Enabled = true;
            this.tmrEnd.Interval = 500;
            this.tmrEnd.Tick += new System.EventHandler(this.tmrEnd_Tick);
            // 
            // FilePlayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.splitContainer_Player);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FilePlayer";
            this.Size = new System.Drawing.Size(680, 580);
            this.Resize += new System.EventHandler(this.FilePlayer_Resize);
            this.splitContainer_Player.Panel1.ResumeLayout(false);
            this.splitContainer_Player.Panel2.ResumeLayout(false);
            this.splitContainer_Player.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Player)).EndInit();
            this.splitContainer_Player.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tb)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer_Player;
        private System.Windows.Forms.TableLayoutPanel tablelayout_Stream;
        private System.Windows.Forms.Button btn_SlowFps;
        private System.Windows.Forms.Button btn_Play;
        private System.Windows.Forms.Button btn_Stop;
        private System.Windows.Forms.Button btn_FastFps;
        private System.Windows.Forms.Button btn_ScreenShot;
        private System.Windows.Forms.TrackBar tb;
        private System.Windows.Forms.Timer trackbar_timer;
        private System.Windows.Forms.Timer tmrInit;
        private System.Windows.Forms.Timer tmrEnd;
    }
}
