/*
 * Plays recorded files for several channels at once, one FileStreamer per channel in a square
 * grid, with play/pause, stop, speed and screenshot buttons and a position trackbar running from 0
 * to kPlayTime. initialize filters each channel's file queue, builds the streamers and lays them
 * out in the grid. Play starts only the first streamer, and each StreamIndexCompleted starts the
 * next one until all channels are ready; then they go live together and the trackbar timer runs.
 * Streamer events only set counters and flags, and tmrInit and tmrEnd poll those flags to rebuild
 * the grid for the next files or to stop at the end. fps_value_ is one speed shared by all
 * streamers and goes back to 1 on every rebuild or clear.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IrisFileController;
using IrisController.Properties;
using System.IO;

namespace IrisController
{
    public partial class FilePlayer: UserControl
    {
        // member variables        
        private const int kPlayTime = 900;

        /// <summary>
        /// Static, so every FilePlayer instance shares it; it is true only while btn_Stop_Click
        /// runs, so StreamStopOccured does not call clear a second time during that stop.
        /// </summary>
        private static bool stoppedByUser = false;
        /// <summary>
        /// Flipped by btn_Play_Click; btn_Stop_Click, Stop and both speed buttons do nothing while
        /// it is false.
        /// </summary>
        private bool isPlaying = false;
        private bool file_change_occur = false;
        /// <summary>
        /// Number of non-.g723 files over all channels, counted in initialize and given to every
        /// streamer; Play and each file change lower it by one.
        /// </summary>
        int channel_count = 0;
        int save_channel_count = 0;
        int TotalChannelCount = 0;

        /// <summary>
        /// Keys are read as 0 to Count-1 in initialize, so they must run in that order with no
        /// gaps.
        /// </summary>
        private Dictionary<int, Queue<FileInfo>> playDictionary = null;
        private List<FileStreamer> streamerList = null;
        /// <summary>
        /// Seconds that map channel 0's playing time onto the trackbar; StartSec is reset to 0 by
        /// Play and then taken from the first positive PlayingSec.
        /// </summary>
        int EndSec = 0;
        int StartSec = 0;
        /// <summary>
        /// Always a power of two from 1/32 to 32, sent to every streamer as its speed.
        /// </summary>
        private float fps_value_ = 1;

        /// <summary>
        /// ReadyCount follows the start chain in StreamIndexCompleted; ReadyChangeCount counts file
        /// changes since the last rebuild.
        /// </summary>
        int ReadyCount = 0;
        int ReadyChangeCount = 0;
        /// <summary>
        /// Set by streamer events and handled later by the tmrInit and tmrEnd ticks.
        /// </summary>
        bool init = false;
        bool isEnd = false;        

        /// <summary>
        /// Size from the last initialize call, reused when tmrInit rebuilds the grid.
        /// </summary>
        int saveWidth;
        int saveHeight;

        public FilePlayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With isChange false a new set of files replaces whatever was loaded; with isChange true
        /// every channel moves on to its next file and playback resumes.
        /// </summary>
        public void initialize(Dictionary<int, Queue<FileInfo>> playDictionary, int Width, int Height, bool isChange)
        {
            // Hidden while the grid is torn down and rebuilt; both exits below show it again.
            this.Hide();

            this.Width = Width;
            this.Height = Height;

            saveWidth = Width;
            saveHeight = Height;

            if (!isChange)
            {
                // What still plays is stopped, so its end cannot stop the new files.
                Stop();
                isPlaying = false;
                InitializePosition();
                clear();
            }
            else
            {
                clearforchange();
            }
            this.playDictionary = playDictionary;

            streamerList = new List<FileStreamer>();

            channel_count = 0;

            FileInfo playFileInfo;
            Queue<FileInfo> playQueue = new Queue<FileInfo>();
            // Also the count that the start chain and the file-change count wait for.
            TotalChannelCount = playDictionary.Count;
            for (int i = 0; i < TotalChannelCount; i++)
            {
                int dictionaryCount = playDictionary[i].Count;
                for (int j = 0; j < dictionaryCount; j++)
                {
                    playFileInfo = playDictionary[i].Dequeue();
                    // The test looks at the whole path, so ".g723" anywhere in it drops the file.
                    if (!playFileInfo.FullName.Contains(".g723"))
                    {
                        channel_count++;
                        playQueue.Enqueue(playFileInfo);
                    }
                }
                // Each channel takes back its own files, in their order, without the .g723 ones.
                while (playQueue.Count > 0)
                {
                    playDictionary[i].Enqueue(playQueue.Dequeue());
                }
            }
            //make list
            fps_value_ = 1;
            for (int i = 0; i < playDictionary.Count; i++)
            {
                FileStreamer newStreamer = new FileStreamer(TotalChannelCount);
                newStreamer.Tag = i;
                if (isChange)
                {
                    // Drops the file that just finished from the head of this channel's queue. If
                    // a channel then has nothing left, playback stops (isPlaying is still true
                    // here), the player is shown again and this returns before the grid is built.
                    if (playDictionary[i].Count > 0)
                    {
                        playDictionary[i].Dequeue();

                    }
                    if (playDictionary[i].Count == 0)
                    {
                        btn_Stop_Click(null, null);
                        this.Show();
                        MessageBox.Show("Play Complete!");
                        return;
                    }
                }

                newStreamer.initialize(playDictionary[i]);
                newStreamer.StreamIndexCompleted += StreamIndexCompleted;
                newStreamer.StreamStartEvent += StreamStartOccured;
                newStreamer.StreamPauseEvent += StreamPauseOccured;
                newStreamer.StreamStopEvent += StreamStopOccured;
                newStreamer.StreamChangedEvent += FileChangedOccured;
                newStreamer.StreamRealStopEvent += FileRealStopOccured;

                // Every streamer gets the same total, not its own channel's count.
                newStreamer.SetChannelCount(channel_count);
                streamerList.Add(newStreamer);
            }

            // Fills the grid column by column: with 5 streamers the length is 3, column 0 holds
            // streamers 0, 1 and 2, column 1 holds 3 and 4, and column 2 stays empty.
            setTable();
            int index = 0;
            for (int i = 0; i < getTableLength(); i++)
            {
                for (int j = 0; j < getTableLength(); j++)
                {
                    if (index < streamerList.Count)
                    {
                        tablelayout_Stream.Controls.Add(streamerList[index], i, j);
                        streamerList[index].Dock = DockStyle.Fill;
                        index++;
                    }
                }
            }
            save_channel_count = channel_count;
            tablelayout_Stream.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.Show();

            // isPlaying is forced false so that btn_Play_Click takes its start branch and runs the
            // start chain again on the new files.
            if (isChange)
            {
                isPlaying = false;
                btn_Play_Click(null, null);
            }
        }

        private void setTable()
        {
            int length = getTableLength();

            tablelayout_Stream.RowStyles.Clear();
            tablelayout_Stream.ColumnStyles.Clear();

            tablelayout_Stream.RowCount = length;
            tablelayout_Stream.ColumnCount = length;

            for (int i = 0; i < length; i++)
            {
                // Integer division: a length of 3 gives each row and column 33 percent.
                tablelayout_Stream.RowStyles.Add(new RowStyle(SizeType.Percent, 100 / length));
                tablelayout_Stream.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100 / length));
            }
        }

        private int getTableLength()
        {
            // Rounds the square root up: 4 streamers give 2, 5 give 3, and none gives 0, which
            // leaves the table with no rows or columns.
            double count = streamerList.Count;

            count = Math.Sqrt(count);
            if (count > (int)count)
            {
                count++;
            }

            return (int)count;
        }

        private void clear()
        {
            tablelayout_Stream.Controls.Clear();

            // Called before initialize stores the new dictionary, so this empties the previous
            // caller's dictionary object itself.
            if (playDictionary != null)
                playDictionary.Clear();
            if (streamerList != null)
                streamerList.Clear();

            fps_value_ = 1;
            // A channel that changed file before the stop counts no more.
            ReadyChangeCount = 0;

        }

        private void clearforchange()
        {
            tablelayout_Stream.Controls.Clear();

            foreach (FileStreamer newStreamer in streamerList)
            {
                if (newStreamer.stop())
                {
                    WriteDebug("btn_Stop_Click", "stop Succeed", newStreamer.Tag);
                }
                else
                {
                    WriteDebug("btn_Stop_Click", "stop Failed", newStreamer.Tag);
                }
                // Every channel has played its file to the end, so the streamer is released.
                newStreamer.Dispose();
            }

            if (streamerList != null)
                streamerList.Clear();

            fps_value_ = 1;

        }

        private void InitializePosition()
        {
            // Leaves 60 pixels under the splitter for the button strip: a height of 580 puts the
            // splitter at 520.
            splitContainer_Player.SplitterDistance = this.Height - 60;

        }

        private void WriteDebug(string methodName, string str, object number)
        {
        }

        private float IncreaseFPS()
        {
            // Starting from 1 the steps are 2, 4, 8, 16, 32 and then stay at 32; from 1/8 they go
            // 1/4, 1/2, 1.
            fps_value_ = fps_value_ * 2;

            if(fps_value_ > 1)
            {
                fps_value_ = (int)fps_value_;

            }

            if (fps_value_ > 32)
            {
                fps_value_ = 32;
            }
            return fps_value_;
        }

        private float DecreaseFPS()
        {
            // From 1 the steps are 1/2, 1/4 and so on down to 1/32, where it stays.
            fps_value_ = fps_value_ / 2;
            if (fps_value_ < 1f / 32)
            {
                fps_value_ = 1f / 32;
            }
            return fps_value_;
        }

        // event handler
        private void btn_Play_Click(object sender, EventArgs e)
        {
            if (streamerList == null)
                return;
            if (streamerList.Count == 0)
                return;

            // Both restart from zero, so the start chain counts afresh and the trackbar sets its
            // origin again.
            ReadyCount = 0;
            StartSec = 0;
            if (!isPlaying)
            {
                btn_Play.BackgroundImage = Resources.pause;
                // Only the first streamer is started here; StreamIndexCompleted starts each of the
                // others in turn.
                if (streamerList[0].start())
                {
                    channel_count--;

                    isPlaying = true;
                }
                isPlaying = true;
            }
            else
            {
                btn_Play.BackgroundImage = Resources.play;
                // Pause goes to every streamer at once, unlike start.
                foreach (FileStreamer newStreamer in streamerList)
                {
                    if (newStreamer.pause())
                    {
                        WriteDebug("btn_Play_Click", "pause Succeed", newStreamer.Tag);
                    }
                    else
                    {
                        WriteDebug("btn_Play_Click", "pause Failed", newStreamer.Tag);
                    }
                }

                isPlaying = false;
            }
        }

        private void btn_Stop_Click(object sender, EventArgs e)
        {
            if (isPlaying)
            {
                btn_Play.BackgroundImage = Resources.play;
                // Set before the streamers are stopped, so stop events raised meanwhile skip
                // clearing in StreamStopOccured.
                stoppedByUser = true;
                foreach (FileStreamer newStreamer in streamerList)
                {
                    if (newStreamer.stop())
                    {
                        WriteDebug("btn_Stop_Click", "stop Succeed", newStreamer.Tag);
                    }
                    else
                    {
                        WriteDebug("btn_Stop_Click", "stop Failed", newStreamer.Tag);
                    }
                }
                
                // Empties the grid, the streamer list and the stored dictionary, so a later Play
                // returns at once until initialize runs again.
                clear();
                stoppedByUser = false;
                ReadyCount = 0;
            }
        }

        private void btn_FastFps_Click(object sender, EventArgs e)
        {
            if (isPlaying)
            {
                // Each press changes the shared speed once and applies it to every streamer,
                // keeping the channels in step.
                float fps = IncreaseFPS();
                foreach (FileStreamer newStreamer in streamerList)
                {
                    newStreamer.fps = fps;
                }
            }
        }

        private void btn_SlowFps_Click(object sender, EventArgs e)
        {
            if (isPlaying)
            {
                float fps = DecreaseFPS();
                foreach (FileStreamer newStreamer in streamerList)
                {
                    newStreamer.fps = fps;
                }
            }

        }

        private void btn_ScreenShot_Click(object sender, EventArgs e)
        {
            if (streamerList == null)
                return;
            foreach (FileStreamer newStreamer in streamerList)
            {
                // Opens one window per streamer with its current image and time.
                ScreenShot form = new ScreenShot(newStreamer.image, newStreamer.time);
                form.Show();
            }
        }

        private void trackbar_timer_Tick(object sender, EventArgs e)
        {
            if (isPlaying && streamerList != null && streamerList.Count > 0)
            {
                int result;
                FileStreamer Streamer = streamerList[0];
                EndSec = Streamer.EndSec;

                if (file_change_occur)
                {
                    StartSec = Streamer.PlayingSec;
                    file_change_occur = false;
                    tb.Value = 0;
                    return;
                }

                if ((int)Streamer.Tag == 0)
                {
                    if (EndSec > 0 && Streamer.PlayingSec > 0)
                    {
                        if (StartSec == 0)
                        {
                            StartSec = Streamer.PlayingSec;
                        }
                        // Example: StartSec 100, EndSec 400, PlayingSec 250 gives 150 / 300 * 900
                        // = 450, the middle of the trackbar.
                        double pos = (float)(Streamer.PlayingSec - StartSec) / (float)(EndSec - StartSec) * (double)kPlayTime;
                        result = (int)pos;
                        if (result > kPlayTime)
                        {
                            result = kPlayTime;
                        }
                        if (result < 0)
                        {
                            result = 0;
                        }
                        tb.Value = result;
                        // At the end of the bar every streamer gets rate 1.0, the same value
                        // tb_Scroll sets when the bar is dragged fully right.
                        if (result == kPlayTime)
                        {
                            foreach (FileStreamer newStreamer in streamerList)
                            {
                                newStreamer.track_bar_rate = 1.0f;
                            }
                        }

                        WriteDebug(">>>>>> EndSec = ", "", EndSec);
                        WriteDebug(">>>>>> PlayingSec = ", "", Streamer.PlayingSec);
                    }
                }
            }

        }

        private void StreamIndexCompleted(object sender, EventArgs e)
        {
            FileStreamer Streamer = (FileStreamer)sender;
            if ((int)Streamer.Tag == 0)
            {
                EndSec = Streamer.EndSec;
            }

            // Start chain with 3 streamers: streamer 0 completes and ReadyCount becomes 1, so
            // streamer 1 starts; then 2, so streamer 2 starts; then 3, which equals
            // TotalChannelCount and makes all of them go live.
            ReadyCount += 1;
            Console.WriteLine(ReadyCount);
            if (ReadyCount == TotalChannelCount) // 모든 채널이 준비되었을 경우
            {
                foreach (FileStreamer newStreamer in streamerList)
                {
                    newStreamer.LiveStart();
                }
                trackbar_timer.Enabled = true;
                ReadyCount = 0;
            }
            else
            {
                if (streamerList.Count == 0) // 재생 된 이후 stop 되면 여기로 들어오는 버그 수정 ( 빈 채널이 들어오기 때문)
                    return;

                // After n completions ReadyCount is n, which is the index of the next streamer
                // still to start.
                streamerList[ReadyCount].start();
            }
        }

        private void StreamStartOccured(object sender, EventArgs e)
        {
        }

        private void StreamStopOccured(object sender, EventArgs e)
        {
            // Any stop halts the trackbar updates; the grid is cleared only for a stop with no
            // sender that did not come from btn_Stop_Click.
            trackbar_timer.Enabled = false;

            if (!stoppedByUser && sender == null)
            {
                InitializePosition();
                clear();
            }
        }

        private void StreamPauseOccured(object sender, EventArgs e)
        {
            trackbar_timer.Enabled = false;
        }

        private void FileRealStopOccured(object sender, EventArgs e)
        {
            trackbar_timer.Enabled = false;
            
            // Only a flag; tmrEnd_Tick does the stopping on its next tick.
            isEnd = true;
        }

        /// <summary>
        /// Counts streamers that have changed file, each once (a streamer played again at its end
        /// reports again). Once every channel has reported, init is set and tmrInit rebuilds the
        /// grid with isChange true. The rebuild therefore runs in a timer tick rather than inside
        /// the streamer event.
        /// </summary>
        private void FileChangedOccured(object sender, EventArgs e)
        {
            ((FileStreamer)sender).StreamChangedEvent -= FileChangedOccured;
            ReadyChangeCount++;
            // Each changing channel takes one from the shared file total.
            channel_count--;

            Console.WriteLine("바뀐다 {0}",ReadyChangeCount);
            if (ReadyChangeCount >= TotalChannelCount)
            {
                init = true;
                ReadyChangeCount = 0;
            }
        }

        private void pic_trackbar_MouseDown(object sender, MouseEventArgs e)
        {
        }

        public void Stop()
        {
            if (isPlaying)
            {
                btn_Stop_Click(null, null);
            }
        }

        private void FilePlayer_Load(object sender, EventArgs e)
        {
            
            InitializePosition();

        }

        private void tb_Scroll(object sender, EventArgs e)
        {
           

            if (streamerList == null)
                return;
            if (streamerList.Count == 0)
                return;
            try
            {
                
                foreach (FileStreamer newStreamer in streamerList)
                {                    
                    // Dragging sets a position rate for every streamer: the bar value over
                    // kPlayTime, or exactly 1.0 at the end.
                    if (tb.Value >= kPlayTime)
                    {                        
                        newStreamer.track_bar_rate = 1.0f;
                    }
                    else
                    {                        
                        // Example: a value of 450 gives 450 / 900 = 0.5.
                        newStreamer.track_bar_rate = (float)tb.Value / (float)kPlayTime;
                    }
                }
            }
            catch (Exception)
            {

            }




        }

        private void FilePlayer_Resize(object sender, EventArgs e)
        {
            // Leaves room for six button widths: at 680 wide with 50-pixel buttons the trackbar is
            // 380 wide.
            tb.Width = this.Width - btn_FastFps.Width * 6;
        }

        private void tmrInit_Tick(object sender, EventArgs e)
        {
            // Polled every 500 ms, so a rebuild runs up to half a second after the last channel
            // changes file.
            if(init)
            {               
                // Cleared first, so a tick during the rebuild's message box does not rebuild again.
                init = false;
                initialize(playDictionary, saveWidth, saveHeight, true);
            }
        }

        private void tmrEnd_Tick(object sender, EventArgs e)
        {
            // Every streamer is stopped here first; btn_Stop_Click then clears the grid only if
            // isPlaying is still true.
            if (isEnd)
            {
                foreach (FileStreamer newStreamer in streamerList)
                {
                    if (newStreamer.stop())
                    {
                        WriteDebug("btn_Stop_Click", "stop Succeed", newStreamer.Tag);
                    }
                    else
                    {
                        WriteDebug("btn_Stop_Click", "stop Failed", newStreamer.Tag);
                    }
                }
                btn_Stop_Click(null, null);
                isEnd = false;
            }
        }

        private void tb_ValueChanged(object sender, EventArgs e)
        {
            
        }

        private void tb_MouseDown(object sender, MouseEventArgs e)
        {
            if (streamerList == null)
                return;
            if (streamerList.Count == 0)
                return;
            bool bufferingEndFlag = false;
            try
            {
                foreach (FileStreamer newStreamer in streamerList)
                {
                    // Any streamer whose GetBuffering is not 100 counts as still buffering; errors
                    // while asking are ignored and count as finished.
                    if (newStreamer.GetBuffering() != 100)
                    {
                        bufferingEndFlag = true;
                    }
                }
            }
            catch (Exception)
            {

            }
            // Only shows a notice; nothing here stops the trackbar from moving.
            if (bufferingEndFlag)
            {
                MessageBox.Show("Buffering is not yet complete");
            }
        }
    }
}
