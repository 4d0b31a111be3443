/*
 * Keeps two per-day, tab-separated text stores under the working directory:
 * EventDB\yyyy-MM-dd\EventLog.db and LogDB\yyyy-MM-dd\DVRLog.db. It shows them in two list views.
 * AddEventLog and AddDVRLog append each new row to both the view and that day's file. The date
 * pickers reload rows from the files, and EventData and LogData keep the loaded rows so the DVR
 * combo boxes can refilter the views without rereading files. From a selected event row, the
 * Search menu item finds the DVR by the DVR-Code cell and starts playback at the time parsed from
 * the PB-Code cell, first opening a playback connection and polling with a timer when needed.
 * Closing only hides the form, so the instance stays alive to receive new rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace IrisNetworkViewer {
    public partial class frmEventList : Form {

        /// <summary>
        /// Holds one subfolder per day, named yyyy-MM-dd, each with an EventLog.db file; the
        /// constructor creates this folder when it is absent.
        /// </summary>
        private DirectoryInfo EventDBDir;
        /// <summary>
        /// Same per-day layout as EventDBDir, holding DVRLog.db files.
        /// </summary>
        private DirectoryInfo LogDBDir;
        /// <summary>
        /// Master list of the event rows now loaded; cmbSearchDVR_SelectedIndexChanged refills
        /// lstSearchResult only from it, so a row shown there must also be here to survive a
        /// refilter.
        /// </summary>
        private List<ListViewItem> EventData;
        /// <summary>
        /// Master list for lstLog, refilled from by cmbLogDVR_SelectedIndexChanged.
        /// </summary>
        private List<ListViewItem> LogData;
        private frmMain MainForm;

        /// <summary>
        /// Shared with dvr below: cmsPB_Search_Click sets both, and tmr_Tick reads them later, when
        /// the playback connection comes up.
        /// </summary>
        private DateTime dt;
        private DVR dvr;

        public frmEventList(frmMain MainForm) {
            InitializeComponent();
            EventDBDir = new DirectoryInfo(Environment.CurrentDirectory + @"\EventDB");
            LogDBDir = new DirectoryInfo(Environment.CurrentDirectory + @"\LogDB");
            EventData = new List<ListViewItem>();
            LogData = new List<ListViewItem>();
            this.MainForm = MainForm;

            if (!EventDBDir.Exists) {
                EventDBDir.Create();
            }
            if (!LogDBDir.Exists) {
                LogDBDir.Create();
            }

            // Selecting "ALL" fires the combo handlers now, while EventData and LogData are still
            // empty, so they only clear empty views.
            cmbLogDVR.SelectedIndex = 0;
            cmbSearchDVR.SelectedIndex = 0;

            // Each line of today's event file holds nine tab-separated fields, in the order
            // AddEventLog writes them. The item below reorders them to the column order Time, DVR
            // Name, Motion, V-Loss, Sensor, Alarm, Record, PB-Code, DVR-Code. A line with fewer
            // than nine fields throws IndexOutOfRangeException.
            FileInfo file = new FileInfo(EventDBDir.FullName + @"\" + DateTime.Now.ToString("yyyy-MM-dd") + @"\" + @"EventLog.db");
            if (file.Exists) {
                StreamReader r = new StreamReader(file.FullName, System.Text.Encoding.GetEncoding("utf-8"));
                while (!r.EndOfStream) {
                    string str = r.ReadLine();
                    string[] sp = { "\t" };
                    string[] arrStr = str.Split(sp, StringSplitOptions.None);
                    ListViewItem lvItem = new ListViewItem(arrStr[0]);
                    lvItem.SubItems.Add(arrStr[3]);
                    lvItem.SubItems.Add(arrStr[4]);
                    lvItem.SubItems.Add(arrStr[5]);
                    lvItem.SubItems.Add(arrStr[6]);
                    lvItem.SubItems.Add(arrStr[7]);
                    lvItem.SubItems.Add(arrStr[8]);
                    // File field 2, the PB code, goes to cell 7 and field 1, the DVR code, to cell
                    // 8; these are the cells cmsPB_Search_Click reads.
                    lvItem.SubItems.Add(arrStr[2]);
                    lvItem.SubItems.Add(arrStr[1]);
                    lstSearchResult.Items.Add(lvItem);
                    EventData.Add(lvItem);
                }
                r.Close();
            }
            // Set after today's events are loaded: the start picker was created after the end one,
            // so this moves its value and its handler reloads the rows instead of adding them again.
            dateSearchStart.MaxDate = dateSearchEnd.Value;

            // Today's DVR log lines hold time, DVR name and comment; any text after a third tab is
            // not read.
            file = new FileInfo(LogDBDir.ToString() + @"\" + DateTime.Now.ToString("yyyy-MM-dd") + @"\" + @"DVRLog.db");
            if (file.Exists) {
                StreamReader log = new StreamReader(file.FullName, System.Text.Encoding.GetEncoding("utf-8"));
                while (!log.EndOfStream) {
                    string str = log.ReadLine();
                    string[] sp = { "\t" };
                    string[] arrStr = str.Split(sp, StringSplitOptions.None);
                    ListViewItem lvi = lstLog.Items.Add(arrStr[0]);
                    lvi.SubItems.Add(arrStr[1]);
                    lvi.SubItems.Add(arrStr[2]);
                    LogData.Add(lvi);
                }
                log.Close();
            }
        }

        /// <summary>
        /// Appends to both combos, keeping the same sequence of names in each, which FixDVRList's
        /// shared index relies on.
        /// </summary>
        public void AddDVRList(string name) {
            cmbLogDVR.Items.Add(name);
            cmbSearchDVR.Items.Add(name);
        }

        /// <summary>
        /// Each combo drops its first entry equal to name; nothing happens when none matches. Rows
        /// already loaded under that name stay in EventData and LogData.
        /// </summary>
        public void DelDVRList(string name) {
            cmbLogDVR.Items.Remove(name);
            cmbSearchDVR.Items.Remove(name);
        }

        /// <summary>
        /// Walks cmbLogDVR and renames the same index in cmbSearchDVR, so both combos must hold the
        /// same names in the same order. Every matching entry is renamed. Rows already in EventData
        /// and LogData keep the old name, so choosing the new name does not list them.
        /// </summary>
        public void FixDVRList(string beforeName, string afterName) {
            for (int i = 0; i < cmbLogDVR.Items.Count; i++) {
                if (cmbLogDVR.Items[i].ToString() == beforeName) {
                    cmbLogDVR.Items[i] = afterName;
                    cmbSearchDVR.Items[i] = afterName;
                }
            }
        }

        public void AddDVRLog(DateTime dt, string Name, string Comment) {
            // The row goes straight into lstLog, whatever DVR or day is currently shown, and
            // LogData keeps it for later filtering. dt.ToString() uses the current culture's
            // default format, both here and in the file.
            ListViewItem log = lstLog.Items.Add(dt.ToString());
            log.SubItems.Add(Name);
            log.SubItems.Add(Comment);
            LogData.Add(log);
            string date = dt.ToString("yyyy-MM-dd");
            // The folder is named from the entry's own time, so the entry is filed under its own
            // day rather than the day being viewed.
            DirectoryInfo dir = new DirectoryInfo(Environment.CurrentDirectory + @"\LogDB\" + date);

            if (!dir.Exists) {
                dir.Create();
            }

            // Opens in append mode and closes after one line, so each entry reaches the file at
            // once. A tab inside Name or Comment shifts or cuts the fields when the line is read
            // back.
            StreamWriter sw = new StreamWriter(Environment.CurrentDirectory + @"\LogDB\" + date + @"\DVRLog.db", true, System.Text.Encoding.UTF8);
            sw.WriteLine("{0}\t{1}\t{2}", dt.ToString(), Name, Comment);
            sw.Close();
        }

        /// <summary>
        /// Adds the row in column order and tags it with dvr; rows read back from the files carry
        /// no tag.
        /// </summary>
        public void AddEventLog(DVR dvr, DateTime dt, string Name, bool Motion, bool Vloss, bool Sensor, bool Alarm, int Record, string PBCode, string DVRCode) {
            ListViewItem lvItem = lstSearchResult.Items.Add(dt.ToString());
            lvItem.SubItems.Add(Name);
            lvItem.SubItems.Add(Motion.ToString());
            lvItem.SubItems.Add(Vloss.ToString());
            lvItem.SubItems.Add(Sensor.ToString());
            lvItem.SubItems.Add(Alarm.ToString());
            lvItem.SubItems.Add(Record.ToString());
            lvItem.SubItems.Add(PBCode);
            lvItem.SubItems.Add(DVRCode);
            lvItem.Tag = dvr;
            EventData.Add(lvItem);

            string date = dt.ToString("yyyy-MM-dd");
            DirectoryInfo dir = new DirectoryInfo(Environment.CurrentDirectory + @"\EventDB\" + date);

            if (!dir.Exists) {
                dir.Create();
            }

            StreamWriter sw = new StreamWriter(Environment.CurrentDirectory + @"\EventDB\" + date + @"\EventLog.db", true, System.Text.Encoding.UTF8);
            // Fields are written as time, DVRCode, PBCode, Name, then the four flags as True or
            // False and Record as an integer; the three readers in this class depend on this
            // order.
            sw.WriteLine("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}", dt.ToString(), DVRCode, PBCode, Name, Motion.ToString(), Vloss.ToString(), Sensor.ToString(), Alarm.ToString(), Record.ToString());
            sw.Close();
        }
        /// <summary>
        /// Cancelling the close and hiding keeps the instance, its lists and its handlers alive, so
        /// MainForm can keep calling AddDVRLog and AddEventLog and can show the form again.
        /// </summary>
        private void frmEventList_FormClosing(object sender, FormClosingEventArgs e) {
            e.Cancel = true;
            this.Hide();
        }

        private void frmEventList_Load(object sender, EventArgs e) {

        }

        /// <summary>
        /// Shows the chosen day's file as is and keeps its rows in LogData. The DVR filter is not
        /// applied to these rows until a DVR is chosen again.
        /// </summary>
        private void dateLog_ValueChanged(object sender, EventArgs e) {
            // Clears both the view and LogData before reading, so a day without a file leaves the
            // tab empty.
            lstLog.Items.Clear();
            LogData.Clear();
            FileInfo file = new FileInfo(LogDBDir.ToString() + @"\" + dateLog.Value.ToString("yyyy-MM-dd") + @"\" + @"DVRLog.db");
            if (file.Exists) {
                StreamReader log = new StreamReader(file.FullName, System.Text.Encoding.GetEncoding("utf-8"));
                while (!log.EndOfStream) {
                    string str = log.ReadLine();
                    string[] sp = { "\t" };
                    string[] arrStr = str.Split(sp, StringSplitOptions.None);
                    ListViewItem lvi = lstLog.Items.Add(arrStr[0]);
                    lvi.SubItems.Add(arrStr[1]);
                    lvi.SubItems.Add(arrStr[2]);
                    LogData.Add(lvi);
                }
                log.Close();
            }
        }

        private void cmbSearchDVR_SelectedIndexChanged(object sender, EventArgs e) {
            // A ListViewItem can belong to only one ListView at a time, so the view is cleared
            // before EventData's items are added back. With no item chosen, the list stays empty.
            lstSearchResult.Items.Clear();
            if (cmbSearchDVR.SelectedItem == null) {
                return;
            }
            if (cmbSearchDVR.SelectedItem.ToString() == "ALL") {
                for (int i = 0; i < EventData.Count; i++) {
                    lstSearchResult.Items.Add(EventData[i]);
                }
            } else {
                for (int i = 0; i < EventData.Count; i++) {
                    // Matches the DVR Name cell exactly, case included.
                    if (EventData[i].SubItems[1].Text == cmbSearchDVR.SelectedItem.ToString()) {
                        lstSearchResult.Items.Add(EventData[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Filters LogData, the rows of the shown day and those AddDVRLog adds.
        /// </summary>
        private void cmbLogDVR_SelectedIndexChanged(object sender, EventArgs e) {
            lstLog.Items.Clear();
            if (cmbLogDVR.SelectedItem == null) {
                return;
            }
            if (cmbLogDVR.SelectedItem.ToString() == "ALL") {
                for (int i = 0; i < LogData.Count; i++) {
                    lstLog.Items.Add(LogData[i]);
                }
            } else {
                for (int i = 0; i < LogData.Count; i++) {
                    // Same exact match as the event search, on the DVR Name cell of log rows.
                    if (LogData[i].SubItems[1].Text == cmbLogDVR.SelectedItem.ToString()) {
                        lstLog.Items.Add(LogData[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Polls once a second until the playback connection is up, then disposes itself and
        /// starts playback at dt on dvr. It also disposes itself once dvr is disconnected.
        /// </summary>
        private void tmr_Tick(object Sender, EventArgs e) {
            // Reads the shared dvr and dt at tick time, so a Search click made before the
            // connection comes up changes what this timer plays.
            if (dvr.GetPBConnectState()) {
                ((Timer)Sender).Enabled = false;
                ((Timer)Sender).Dispose();
                dvr.PlabackStart(dt);
                MainForm.SetPBUnable();
            } else if (!dvr.GetConnectState()) {
                ((Timer)Sender).Dispose();
            }
        }

        private void cmsPB_Search_Click(object sender, EventArgs e) {
            // A selected row exists when the menu was opened, because cmsPB_Opening cancels the
            // menu when nothing is selected.
            ListViewItem lvEvent = lstSearchResult.SelectedItems[0];
            // Cell 8 holds the DVR code, written by AddEventLog or read from file field 1, and is
            // the key passed to MainForm. The method returns quietly when no DVR matches or the
            // DVR is not connected.
            dvr = MainForm.GetDVRFromKey(lvEvent.SubItems[8].Text);
            if (dvr == null) {
                return;
            }
            if (!dvr.GetConnectState()) {
                return;
            }
            // Cell 7 must be six digits of year, month and day, a space, then hours, minutes and
            // seconds in 24-hour form; any other text throws FormatException. With a null
            // provider, the current culture decides the century of the two-digit year.
            dt = DateTime.ParseExact(lvEvent.SubItems[7].Text, "yyMMdd HH:mm:ss", null);
            // Without a playback connection, this opens one and polls every 1000 ms in tmr_Tick,
            // which begins playback once connected; otherwise playback starts at once.
            if (!dvr.GetPBConnectState()) {
                dvr.PlaybackConnect();
                Timer tmr = new Timer();
                tmr.Tick += new EventHandler(tmr_Tick);
                tmr.Interval = 1000;
                tmr.Enabled = true;
            } else {
                dvr.PlabackStart(dt);
                MainForm.SetPBUnable();
            }
        }

        private void cmsPB_Opening(object sender, CancelEventArgs e) {
            // Without a selected row there is no event to play back: the menu stays closed.
            if (lstSearchResult.SelectedItems.Count == 0) {
                e.Cancel = true;
                return;
            }
            ListViewItem lvEvent = lstSearchResult.SelectedItems[0];
            // This local dvr is separate from the field the click handler sets.
            DVR dvr = MainForm.GetDVRFromKey(lvEvent.SubItems[8].Text);
            // When no DVR matches, the menu opens with Search enabled or disabled as it was at the
            // previous opening; a click then finds no DVR and does nothing.
            if (dvr == null) {
                return;
            }
            // Search is enabled only for a connected DVR whose GetPBState is false.
            if (!dvr.GetConnectState() || dvr.GetPBState()) {
                cmsPB_Search.Enabled = false;
            } else {
                cmsPB_Search.Enabled = true;
            }
        }

        private void dateSearchStart_ValueChanged(object sender, EventArgs e) {
            // The time of day is dropped from both pickers, so the loop steps whole days and
            // includes both ends. For example, a start of day D at 15:00 and an end of day D+2
            // read D, D+1 and D+2: three files. Days without a file are skipped.
            DateTime startTime = new DateTime(dateSearchStart.Value.Year, dateSearchStart.Value.Month, dateSearchStart.Value.Day);
            DateTime endTime = new DateTime(dateSearchEnd.Value.Year, dateSearchEnd.Value.Month, dateSearchEnd.Value.Day);
            DateTime tempTime;
            FileInfo file;

            // Rows are reloaded with no DVR filter, so lstSearchResult shows every DVR until a DVR
            // is chosen in cmbSearchDVR again. Rows AddEventLog added for days outside the range
            // are dropped from EventData.
            lstSearchResult.Items.Clear();
            EventData.Clear();
            
            for (tempTime = startTime; tempTime <= endTime; tempTime = tempTime.AddDays(1)) {
                file = new FileInfo(EventDBDir.ToString() + @"\" + tempTime.ToString("yyyy-MM-dd") + @"\" + @"EventLog.db");
                if (file.Exists) {
                    StreamReader r = new StreamReader(file.FullName, System.Text.Encoding.GetEncoding("utf-8"));
                    while (!r.EndOfStream) {
                        string str = r.ReadLine();
                        string[] sp = { "\t" };
                        string[] arrStr = str.Split(sp, StringSplitOptions.None);
                        ListViewItem lvItem = new ListViewItem(arrStr[0]);
                        lvItem.SubItems.Add(arrStr[3]);
                        lvItem.SubItems.Add(arrStr[4]);
                        lvItem.SubItems.Add(arrStr[5]);
                        lvItem.SubItems.Add(arrStr[6]);
                        lvItem.SubItems.Add(arrStr[7]);
                        lvItem.SubItems.Add(arrStr[8]);
                        lvItem.SubItems.Add(arrStr[2]);
                        lvItem.SubItems.Add(arrStr[1]);
                        lstSearchResult.Items.Add(lvItem);
                        EventData.Add(lvItem);
                    }
                    r.Close();
                }
            }
        }

        private void dateSearchEnd_ValueChanged(object sender, EventArgs e) {
            // Keeps the start picker from choosing a day after the end day before the range is
            // reloaded.
            dateSearchStart.MaxDate = dateSearchEnd.Value;

            // Runs the same reload as dateSearchStart_ValueChanged over the new range.
            DateTime startTime = new DateTime(dateSearchStart.Value.Year, dateSearchStart.Value.Month, dateSearchStart.Value.Day);
            DateTime endTime = new DateTime(dateSearchEnd.Value.Year, dateSearchEnd.Value.Month, dateSearchEnd.Value.Day);
            DateTime tempTime;
            FileInfo file;

            lstSearchResult.Items.Clear();
            EventData.Clear();

            for (tempTime = startTime; tempTime <= endTime; tempTime = tempTime.AddDays(1)) {
                file = new FileInfo(EventDBDir.ToString() + @"\" + tempTime.ToString("yyyy-MM-dd") + @"\" + @"EventLog.db");
                if (file.Exists) {
                    StreamReader r = new StreamReader(file.FullName, System.Text.Encoding.GetEncoding("utf-8"));
                    while (!r.EndOfStream) {
                        string str = r.ReadLine();
                        string[] sp = { "\t" };
                        string[] arrStr = str.Split(sp, StringSplitOptions.None);
                        ListViewItem lvItem = new ListViewItem(arrStr[0]);
                        lvItem.SubItems.Add(arrStr[3]);
                        lvItem.SubItems.Add(arrStr[4]);
                        lvItem.SubItems.Add(arrStr[5]);
                        lvItem.SubItems.Add(arrStr[6]);
                        lvItem.SubItems.Add(arrStr[7]);
                        lvItem.SubItems.Add(arrStr[8]);
                        lvItem.SubItems.Add(arrStr[2]);
                        lvItem.SubItems.Add(arrStr[1]);
                        lstSearchResult.Items.Add(lvItem);
                        EventData.Add(lvItem);
                    }
                    r.Close();
                }
            }
        }
    }
}
