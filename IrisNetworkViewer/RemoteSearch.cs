/*
 * Plays recorded video from a remote server in four stream panels driven by one command
 * connection. Load prepares the command control and the four stream controls, and Shown starts the
 * command thread. Its events then chain onward: an established connection sends the login, a
 * successful login requests the system version, and a DVRTypeChanged event fills the channel list.
 * Play restarts playback on the command connection, then points each stream control at the new
 * session and its own port and starts it. Connection or login failures close the form, and closing
 * stops every stream thread and the command thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IrisNetworkController;

namespace IrisNetworkViewer
{
    public class RemoteSearch : System.Windows.Forms.Form
    {
        private IrisNetworkController.CommandControl commandControl1;
        private IrisNetworkController.StreamControl streamControl1;
        private System.Windows.Forms.ComboBox cmbCH;
        private System.Windows.Forms.Button btnPlay;
        private System.Windows.Forms.Label lblStat;
        private System.Windows.Forms.MonthCalendar monthCalendar1;
        private System.Windows.Forms.ComboBox cmbHour;

        /// <summary>
        /// Set only by the four-argument constructor; with the parameterless one they stay null and
        /// zero, and the port arithmetic in Load and Play starts from zero.
        /// </summary>
        string ServerAddress;
        int ServerPort;
        string ID;
        string Password;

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
            this.cmbCH = new System.Windows.Forms.ComboBox();
            this.btnPlay = new System.Windows.Forms.Button();
            this.lblStat = new System.Windows.Forms.Label();
            this.streamControl1 = new IrisNetworkController.StreamControl();
            this.commandControl1 = new IrisNetworkController.CommandControl();
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.cmbHour = new System.Windows.Forms.ComboBox();
            this.streamControl2 = new IrisNetworkController.StreamControl();
            this.streamControl3 = new IrisNetworkController.StreamControl();
            this.streamControl4 = new IrisNetworkController.StreamControl();
            this.SuspendLayout();
            // 
            // cmbCH
            // 
            this.cmbCH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCH.FormattingEnabled = true;
            this.cmbCH.Location = new System.Drawing.Point(728, 207);
            this.cmbCH.Name = "cmbCH";
            this.cmbCH.Size = new System.Drawing.Size(68, 20);
            this.cmbCH.TabIndex = 3;
            // 
            // btnPlay
            // 
            this.btnPlay.Location = new System.Drawing.Point(855, 233);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(75, 23);
            this.btnPlay.TabIndex = 4;
            this.btnPlay.Text = "Play";
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // lblStat
            // 
            this.lblStat.AutoSize = true;
            this.lblStat.Location = new System.Drawing.Point(726, 12);
            this.lblStat.Name = "lblStat";
            this.lblStat.Size = new System.Drawing.Size(89, 12);
            this.lblStat.TabIndex = 5;
            this.lblStat.Text = "aaaaaaaaaaaa";
            // 
            // streamControl1
            // 
            this.streamControl1.BackColor = System.Drawing.Color.Black;
            this.streamControl1.Location = new System.Drawing.Point(12, 12);
            this.streamControl1.Name = "streamControl1";
            this.streamControl1.Size = new System.Drawing.Size(349, 299);
            this.streamControl1.TabIndex = 2;

            // 
            // commandControl1
            // 
            this.commandControl1.Location = new System.Drawing.Point(582, 3);
            this.commandControl1.Name = "commandControl1";
            this.commandControl1.Size = new System.Drawing.Size(30, 30);
            this.commandControl1.TabIndex = 1;
            this.commandControl1.ConnectionEstablished += new System.EventHandler(this.commandControl1_ConnectionEstablished);
            this.commandControl1.ConnectionLost += new System.EventHandler(this.commandControl1_ConnectionLost);
            this.commandControl1.ConnectionFailed += new System.EventHandler(this.commandControl1_ConnectionFailed);
            this.commandControl1.LoginSuccess += new System.EventHandler(this.commandControl1_LoginSuccess);
            this.commandControl1.LoginFailed += new System.EventHandler(this.commandControl1_LoginFailed);
            this.commandControl1.PlaybackFail +=new System.EventHandler(commandControl1_PlaybackFail);
            this.commandControl1.PlaybackEnd += new System.EventHandler(commandControl1_PlaybackEnd);
            this.commandControl1.DVRTypeChanged += new System.EventHandler<IrisNetworkController.DVRTypeArgs>(this.commandControl1_DVRTypeChanged);
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Location = new System.Drawing.Point(728, 33);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.TabIndex = 6;
            // 
            // cmbHour
            // 
            this.cmbHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHour.FormattingEnabled = true;
            this.cmbHour.Location = new System.Drawing.Point(809, 207);
            this.cmbHour.Name = "cmbHour";
            this.cmbHour.Size = new System.Drawing.Size(121, 20);
            this.cmbHour.TabIndex = 7;
            // 
            // streamControl2
            // 
            this.streamControl2.BackColor = System.Drawing.Color.Black;
            this.streamControl2.Location = new System.Drawing.Point(367, 12);
            this.streamControl2.Name = "streamControl2";
            this.streamControl2.Size = new System.Drawing.Size(349, 299);
            this.streamControl2.TabIndex = 8;
            // 
            // streamControl3
            // 
            this.streamControl3.BackColor = System.Drawing.Color.Black;
            this.streamControl3.Location = new System.Drawing.Point(12, 317);
            this.streamControl3.Name = "streamControl3";
            this.streamControl3.Size = new System.Drawing.Size(349, 299);
            this.streamControl3.TabIndex = 9;
            // 
            // streamControl4
            // 
            this.streamControl4.BackColor = System.Drawing.Color.Black;
            this.streamControl4.Location = new System.Drawing.Point(367, 317);
            this.streamControl4.Name = "streamControl4";
            this.streamControl4.Size = new System.Drawing.Size(349, 299);
            this.streamControl4.TabIndex = 10;
            // 
            // RemoteSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(934, 625);
            this.Controls.Add(this.streamControl4);
            this.Controls.Add(this.streamControl3);
            this.Controls.Add(this.streamControl2);
            this.Controls.Add(this.cmbHour);
            this.Controls.Add(this.monthCalendar1);
            this.Controls.Add(this.lblStat);
            this.Controls.Add(this.btnPlay);
            this.Controls.Add(this.cmbCH);
            this.Controls.Add(this.streamControl1);
            this.Controls.Add(this.commandControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "RemoteSearch";
            this.Text = "RemoteSearch";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RemoteSearch_FormClosing);
            this.Load += new System.EventHandler(this.RemoteSearch_Load);
            this.Shown += new System.EventHandler(this.RemoteSearch_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components;
        private IrisNetworkController.StreamControl streamControl2;
        private IrisNetworkController.StreamControl streamControl3;
        private IrisNetworkController.StreamControl streamControl4;

        public RemoteSearch()
        {
            InitializeComponent();
        }

        public RemoteSearch(string addr,int port,string ID, string PW)
        {
            InitializeComponent();
            this.ServerAddress = addr;
            this.ServerPort = port;
            this.ID = ID;
            this.Password = PW;
        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            // All four stream threads are stopped and the previous playback is stopped before a
            // new start request, so each Play click begins from a stopped state.
            streamControl1.StopThread();
            streamControl2.StopThread();
            streamControl3.StopThread();
            streamControl4.StopThread();

            commandControl1.SendReqPlaybackStop();
            int mask = 15;

            commandControl1.SendReqPlaybackStart(new DateTime(2013, 8, 8, 6, 0, 0), mask);

            MessageBox.Show("" + commandControl1.getSessionID());
            streamControl1.Reset(commandControl1.getSessionID());
            streamControl2.Reset(commandControl1.getSessionID());
            streamControl3.Reset(commandControl1.getSessionID());
            streamControl4.Reset(commandControl1.getSessionID());

            // 영상제어 스레드의 전송구독(서버)포트와 명령제어 스레드의 영상출력포트를 얻어내어 세션을 맺는다.
            streamControl1.SetServer(ServerAddress, ServerPort + 1, 1);
            // Each stream control gets its own port, one above the previous: with ServerPort 5000
            // the four streams use 5001 to 5004, and the third argument numbers them 1 to 4.
            streamControl2.SetServer(ServerAddress, ServerPort + 1 + 1, 2);
            streamControl3.SetServer(ServerAddress, ServerPort + 1 + 2, 3);
            streamControl4.SetServer(ServerAddress, ServerPort + 1 + 3, 4);

            // I/P Frame 설정
            streamControl1.SetIFrame(false);
            streamControl1.StartThread();
            streamControl2.SetIFrame(false);
            streamControl2.StartThread();
            streamControl3.SetIFrame(false);
            streamControl3.StartThread();
            streamControl4.SetIFrame(false);
            streamControl4.StartThread();
        }

        private void RemoteSearch_Load(object sender, EventArgs e)
        {
            //명령제어 스레드를 생성한다.
            commandControl1.InitializeMe();
            // The command connection uses a port 17 above the base, e.g. 5017 for base 5000, apart
            // from the stream ports set in Play.
            commandControl1.SetServer(ServerAddress, ServerPort + 17);

            //화면출력 스레드를 생성한다.
            streamControl1.InitializeMe(true, commandControl1.getSessionID());
            // The streams are initialized with whatever session ID the command control holds
            // before connecting; Play later resets them to the session ID read after its start
            // request.
            streamControl2.InitializeMe(true, commandControl1.getSessionID());
            streamControl3.InitializeMe(true, commandControl1.getSessionID());
            streamControl4.InitializeMe(true, commandControl1.getSessionID());
        }

        private void commandControl1_ConnectionEstablished(object sender, EventArgs e)
        {
            lblStat.Text = "Connection Established!";
            commandControl1.SendReqLogin(ID, Password);
        }
        private void commandControl1_ConnectionFailed(object sender, EventArgs e)
        {
            // The command thread is stopped before Close, whose FormClosing handler then stops the
            // stream threads and sends a playback stop.
            lblStat.Text = "Connection Failed";
            MessageBox.Show("Connection Failed");
            commandControl1.StopThread();
            this.Close();
        }

        private void commandControl1_ConnectionLost(object sender, EventArgs e)
        {
            lblStat.Text = "Connection Lost";
            MessageBox.Show("Connection Lost");
            commandControl1.StopThread();
            this.Close();
        }

        private void commandControl1_DVRTypeChanged(object sender, DVRTypeArgs e)
        {
            // Any positive DVRType reads as a good connection; zero or below marks it corrupted
            // and leaves the channel list untouched.
            if (e.DVRType > 0)
            {
                lblStat.Text = "Connection Established";
            }
            else
            {
                lblStat.Text = "Connection Corrupted!";
            }

            if (e.DVRType >= 1)
            {
                // One entry per channel, numbered from 1: a DVRType of 4 adds CH1 to CH4, and the
                // first is selected.
                for (int i = 0; i < e.DVRType; i++)
                {
                    cmbCH.Items.Add("CH" + (i + 1));
                }
                cmbCH.SelectedIndex = 0;
            }
        }

        private void commandControl1_LoginSuccess(object sender, EventArgs e)
        {
            lblStat.Text = "Login Success!";
            commandControl1.SendFramerate(false);
            commandControl1.SendReqSysver();
        }

        private void commandControl1_LoginFailed(object sender, EventArgs e)
        {
            // A rejected login is handled like a failed connection: same status text, message,
            // thread stop and close.
            lblStat.Text = "Connection Failed";
            MessageBox.Show("Connection Failed");
            commandControl1.StopThread();
            this.Close();
        }
        private void commandControl1_PlaybackEnd(object sender, EventArgs e)
        {
            // End and failure of playback both stop the stream threads and send a playback stop,
            // but keep the command connection and form open, so Play can start again.
            streamControl1.StopThread();
            streamControl2.StopThread();
            streamControl3.StopThread();
            streamControl4.StopThread();
            commandControl1.SendReqPlaybackStop();
            MessageBox.Show("Playback End");
        }

        private void commandControl1_PlaybackFail(object sender, EventArgs e)
        {
            streamControl1.StopThread();
            streamControl2.StopThread();
            streamControl3.StopThread();
            streamControl4.StopThread();
            commandControl1.SendReqPlaybackStop();
            MessageBox.Show("Playback Fail");
        }

        private void RemoteSearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Streams go first, then the playback stop request, and the command thread last, after
            // it has been given that request.
            streamControl1.StopThread();
            streamControl2.StopThread();
            streamControl3.StopThread();
            streamControl4.StopThread();
            commandControl1.SendReqPlaybackStop();
            commandControl1.StopThread();
        }

        private void RemoteSearch_Shown(object sender, EventArgs e)
        {
            // Refresh paints the form before the UI thread sleeps for 1.5 seconds; only then does
            // the command thread start, and its ConnectionEstablished event begins the login
            // chain.
            this.Refresh();
            System.Threading.Thread.Sleep(1500);
            commandControl1.StartThread();
        }
    }
}
