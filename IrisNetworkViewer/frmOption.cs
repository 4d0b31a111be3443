/*
 * Edits a DVR's remote settings on ten tab pages and sends each page back through an Option object
 * obtained from that DVR. The DVR constructor gets the Option, fills the fixed combo lists and
 * loads ten info objects, and Load reads them again and shows the System page. Switching tabs
 * calls a per-page fill method that lists the channels on the first visit and selects channel 0.
 * That selection's handler copies the channel's stored values into the controls. Combo and check
 * handlers write each change straight into the info objects, while text boxes and grids are read
 * back only when Update is pressed, which sends the current page through the matching Cmd method.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IrisNetworkController;
using System.Drawing;
using System.Drawing.Imaging;

namespace IrisNetworkViewer
{
    public partial class frmOption : Form
    {
        /// <summary>
        /// Source of the info objects, and the receiver of them again through its Cmd methods when
        /// Update is pressed.
        /// </summary>
        private Option Opt;
        private DVROptionArgs OptVal;
        /// <summary>
        /// Supplies the channel count used to fill every channel list, and the stream image shown
        /// on the motion page.
        /// </summary>
        private DVR dvr;
        
        /// <summary>
        /// Working copies of each page's settings. Handlers edit them in place and Update_Click
        /// sends the one for the current page. Per-channel arrays in them are indexed by the
        /// zero-based channel, which is the SelectedIndex of that page's channel list.
        /// </summary>
        public SystemInfo sysinfo;
        public DisplayInfo dispinfo;
        public CameraInfo caminfo;
        public RecordInfo recinfo;
        public MotionInfo motinfo;
        public EventInfo evtinfo;
        public WeeklyInfo weekinfo;
        public MonthlyInfo monthinfo;
        public HDDInfo hddinfo;
        public SubUserInfo subinfo;

        /// <summary>
        /// Start and end points of the last drag, shared by three control pairs. The motion and
        /// schedule grids store a row in the X field and a column in the Y field, while the preview
        /// picture stores pixel x and y. Each MouseUp reads whatever the most recent MouseDown of
        /// any of these controls wrote.
        /// </summary>
        private int downX;
        private int downY;
        private int upX;
        private int upY;

        #region 초기화 관련
        /// <summary>
        /// Builds the controls only. Opt, dvr and the info fields stay unset, so Load and the
        /// handlers that read them need the DVR constructor.
        /// </summary>
        public frmOption()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here. Opt must exist before InitializeMe reads the info objects, and
        /// InitializeMe must add the combo items before any handler sets a SelectedIndex.
        /// </summary>
        public frmOption(DVR dvr)
        {
            InitializeComponent();
            // Every later read of settings and every send goes through this Option from the DVR
            // passed in.
            Opt = dvr.GetOption();
            Opt.Init();
            Opt.SetOptionForm(this);
            this.dvr = dvr;
            InitializeMe();

            // Rows of 30 px match the 30 px squares on the preview. The template applies to the
            // rows added later in SelectCH_Motion_SelectedIndexChanged.
            grdMotionArea.RowTemplate.Height = 30;
        }

        /// <summary>
        /// Reads all ten info objects from Opt again, replacing the references InitializeMe stored.
        /// It fills the System page directly because the tab control starts on page 0 and raises no
        /// SelectedIndexChanged for it.
        /// </summary>
        private void frmOption_Load(object sender, EventArgs e)
        {
            sysinfo = Opt.GetSystemInfo();
            dispinfo = Opt.GetDisplayInfo();
            caminfo = Opt.GetCameraInfo();
            recinfo = Opt.GetRecordInfo();
            motinfo = Opt.GetMotionInfo();
            evtinfo = Opt.GetEventInfo();
            weekinfo = Opt.GetWeeklyInfo();
            monthinfo = Opt.GetMonthlyInfo();
            hddinfo = Opt.GetHDDInfo();
            subinfo = Opt.GetSubUserInfo();

            SysInfoSelected();
        }

        /// <summary>
        /// Fetches the info objects, marks their fields unset and fills the fixed combo lists. Each
        /// list's item order is the mapping between a stored value and what the user sees, so a
        /// stored value is used directly as SelectedIndex and written back the same way.
        /// </summary>
        private void InitializeMe()
        {
            sysinfo = Opt.GetSystemInfo();
            dispinfo = Opt.GetDisplayInfo();
            caminfo = Opt.GetCameraInfo();
            recinfo = Opt.GetRecordInfo();
            motinfo = Opt.GetMotionInfo();
            evtinfo = Opt.GetEventInfo();
            weekinfo = Opt.GetWeeklyInfo();
            monthinfo = Opt.GetMonthlyInfo();
            hddinfo = Opt.GetHDDInfo();
            subinfo = Opt.GetSubUserInfo();

            // Unset markers on the objects fetched just above: -1 for the numeric fields and null
            // for the arrays and byte strings.
            sysinfo.m_SETUP_VIDEO_FMT = -1;
            sysinfo.m_SETUP_TIME_FMT = -1;
            sysinfo.m_SETUP_LANG = -1;
            sysinfo.m_SETUP_DATE_FMT = -1;
            sysinfo.m_SETUP_VERSION_INFO = null;
            sysinfo.m_SETUP_PASSWD = null;

            dispinfo.m_SETUP_BRIGHTNESS = null;
            dispinfo.m_SETUP_CONTRAST = null;
            dispinfo.m_SETUP_POPUP_ENABLE = -1;
            dispinfo.m_SETUP_SEQDWELL_TIME = -1;
            dispinfo.m_SETUP_SPOT_TIME = -1;
            dispinfo.m_SETUP_TIMEDATE_DISP = -1;

            caminfo.m_SETUP_CAMID = null;
            caminfo.m_SETUP_PTZTYPE = null;

            recinfo.m_SETUP_REC_DELLOCK = null;
            recinfo.m_SETUP_REC_FRAMERATE = null;
            recinfo.m_SETUP_REC_QUALITY = null;
            recinfo.m_SETUP_REC_RESOLUTION = null;
            recinfo.m_SETUP_REC_SCHUSE = -1;
            recinfo.m_SETUP_REC_SOUNDON = null;
            recinfo.m_SETUP_REC_STOPKEY = -1;
            recinfo.m_SETUP_REC_USE = null;
            recinfo.m_SETUP_REC_WATERMARK = -1;

            motinfo.m_SETUP_EVENTREC_AREA = null;

            evtinfo.m_SETUP_EVTREC_ALARM_IN = null;
            evtinfo.m_SETUP_EVTREC_BUZZER = null;
            evtinfo.m_SETUP_EVTREC_DELETE_LOCK = null;
            evtinfo.m_SETUP_EVTREC_DURATION = null;
            evtinfo.m_SETUP_EVTREC_ENABLE = null;
            evtinfo.m_SETUP_EVTREC_FRAME = null;
            evtinfo.m_SETUP_EVTREC_OUT = null;
            evtinfo.m_SETUP_EVTREC_PRE_REC = null;
            evtinfo.m_SETUP_EVTREC_QUALITY = null;
            evtinfo.m_SETUP_EVTREC_SENSITIVITY = null;
            evtinfo.m_SETUP_EVTREC_SENSOR = null;
            evtinfo.m_SETUP_EVTREC_TYPE = null;

            weekinfo.m_SETUP_REC_SCHWEEKY = null;

            monthinfo.m_SETUP_REC_SCHMONTHY = null;
            
            hddinfo.m_SETUP_HDD_FREESIZE = -1;
            hddinfo.m_SETUP_HDD_OVERWRITE = -1;
            hddinfo.m_SETUP_HDD_TOTALSIZE = -1;
            subinfo.suid = null;
            subinfo.sunet = null;
            subinfo.suptz = null;
            subinfo.susearch = null;
            subinfo.susetup = null;
            subinfo.sutout = null;

            // Index 0 is 12-hour and 1 is 24-hour, matching the zero-or-other test in
            // SysInfoSelected.
            TimeFormat.Items.Add("12HOUR");
            TimeFormat.Items.Add("24HOUR");

            // DateFormat indices 0, 1 and 2 match m_SETUP_DATE_FMT values 0, 1 and anything else.
            DateFormat.Items.Add("MM-DD-YY");
            DateFormat.Items.Add("DD-MM-YY");
            DateFormat.Items.Add("YY-MM-DD");

            // The TimeDateOSD index is stored as-is in m_SETUP_TIMEDATE_DISP: 0 shows ON and 1
            // shows OFF.
            TimeDateOSD.Items.Add("ON");
            TimeDateOSD.Items.Add("OFF");

            // Item 0 is OFF and items 1 to 57 are the seconds 3 to 59, so a value of v seconds
            // sits at index v - 2. The popup handlers convert in both directions.
            PopupTime.Items.Add("OFF");
            for (int i = 3; i < 60; i++)
            {
                PopupTime.Items.Add(i);
            }

            // m_SETUP_PTZTYPE holds an index into these 17 protocol names. For example, 1 selects
            // PelcoD.
            PTZ.Items.Add("DivisD");
            PTZ.Items.Add("PelcoD");
            PTZ.Items.Add("PelcoP");
            PTZ.Items.Add("Techwin");
            PTZ.Items.Add("Niko");
            PTZ.Items.Add("DRX502A_DSC230");
            PTZ.Items.Add("KRE_301_302");
            PTZ.Items.Add("GC_755_NP");
            PTZ.Items.Add("TOA_CC554");
            PTZ.Items.Add("LAS716LS");
            PTZ.Items.Add("LG LPT-100");
            PTZ.Items.Add("KD");
            PTZ.Items.Add("Inter-M");
            PTZ.Items.Add("LINLIN MLP2");
            PTZ.Items.Add("Panasonic");
            PTZ.Items.Add("ScanDomll");
            PTZ.Items.Add("Drx502a");

            StopKey.Items.Add("Disable");
            StopKey.Items.Add("Enable");

            Resolution.Items.Add("FULL");
            Resolution.Items.Add("HALF");
            Resolution.Items.Add("NORMAL");

            // The Record_Record index is m_SETUP_REC_USE: 0 Disable, 1 Manual, 2 Schedule and 3
            // Event.
            Record_Record.Items.Add("Disable");
            Record_Record.Items.Add("Manual");
            Record_Record.Items.Add("Schedule");
            Record_Record.Items.Add("Event");

            // Like the event page's Quality and Sensitivity lists, this runs from 0 for VERY HIGH
            // to 4 for VERY LOW. A stored 2 shows STANDARD.
            Quality_Record.Items.Add("VERY HIGH");
            Quality_Record.Items.Add("HIGH");
            Quality_Record.Items.Add("STANDARD");
            Quality_Record.Items.Add("LOW");
            Quality_Record.Items.Add("VERY LOW");

            Audio.Items.Add("OFF");
            Audio.Items.Add("ON");

            // RecordSchedule edits m_SETUP_REC_SCHUSE, one value for all channels: 0 None, 1
            // Weekly, 2 Monthly.
            RecordSchedule.Items.Add("None");
            RecordSchedule.Items.Add("Weekly");
            RecordSchedule.Items.Add("Monthly");

            Quality.Items.Add("VERY HIGH");
            Quality.Items.Add("HIGH");
            Quality.Items.Add("STANDARD");
            Quality.Items.Add("LOW");
            Quality.Items.Add("VERY LOW");

            Sensitivity.Items.Add("VERY HIGH");
            Sensitivity.Items.Add("HIGH");
            Sensitivity.Items.Add("STANDARD");
            Sensitivity.Items.Add("LOW");
            Sensitivity.Items.Add("VERY LOW");

            // SensorType 0 is N.O and 1 is N.C. EventList 0 is ALARM and 1 is MOTION.
            SensorType.Items.Add("N.O");
            SensorType.Items.Add("N.C");

            EventList.Items.Add("ALARM");
            EventList.Items.Add("MOTION");

            PreRecord.Items.Add("OFF");
            PreRecord.Items.Add("ON");

            // Item 0 is Disable and item k is input k, for k from 1 to 16. So
            // m_SETUP_EVTREC_ALARM_IN stores 0 or the input number.
            Input.Items.Add("Disable");
            for (int i = 0; i < 16; i++)
            {
                Input.Items.Add(i + 1);
            }

            // TriggerOut follows the same pattern with outputs 1 to 5.
            TriggerOut.Items.Add("Disable");
            for (int i = 0; i < 5; i++)
            {
                TriggerOut.Items.Add(i + 1);
            }

            // Duration index 0 is 30 seconds and index k is k minutes, up to 5.
            Duration.Items.Add("30Sec");
            for (int i = 0; i < 5; i++)
            {
                Duration.Items.Add((i + 1) + "Minute");
            }
            Buzzer.Items.Add("OFF");
            Buzzer.Items.Add("ON");

            
            #region test
            {
                // Every TimeOut list gets the same six entries. So an sutout index of 0 is OFF and
                // 1 to 5 are 5, 10, 15, 30 and 60; for example, 3 selects 15.
                TimeOut0.Items.Add("OFF");
                TimeOut0.Items.Add("5");
                TimeOut0.Items.Add("10");
                TimeOut0.Items.Add("15");
                TimeOut0.Items.Add("30");
                TimeOut0.Items.Add("60");

                TimeOut1.Items.Add("OFF");
                TimeOut1.Items.Add("5");
                TimeOut1.Items.Add("10");
                TimeOut1.Items.Add("15");
                TimeOut1.Items.Add("30");
                TimeOut1.Items.Add("60");

                TimeOut2.Items.Add("OFF");
                TimeOut2.Items.Add("5");
                TimeOut2.Items.Add("10");
                TimeOut2.Items.Add("15");
                TimeOut2.Items.Add("30");
                TimeOut2.Items.Add("60");

                TimeOut3.Items.Add("OFF");
                TimeOut3.Items.Add("5");
                TimeOut3.Items.Add("10");
                TimeOut3.Items.Add("15");
                TimeOut3.Items.Add("30");
                TimeOut3.Items.Add("60");

                TimeOut4.Items.Add("OFF");
                TimeOut4.Items.Add("5");
                TimeOut4.Items.Add("10");
                TimeOut4.Items.Add("15");
                TimeOut4.Items.Add("30");
                TimeOut4.Items.Add("60");

                TimeOut5.Items.Add("OFF");
                TimeOut5.Items.Add("5");
                TimeOut5.Items.Add("10");
                TimeOut5.Items.Add("15");
                TimeOut5.Items.Add("30");
                TimeOut5.Items.Add("60");

                TimeOut6.Items.Add("OFF");
                TimeOut6.Items.Add("5");
                TimeOut6.Items.Add("10");
                TimeOut6.Items.Add("15");
                TimeOut6.Items.Add("30");
                TimeOut6.Items.Add("60");

                TimeOut7.Items.Add("OFF");
                TimeOut7.Items.Add("5");
                TimeOut7.Items.Add("10");
                TimeOut7.Items.Add("15");
                TimeOut7.Items.Add("30");
                TimeOut7.Items.Add("60");

                TimeOut8.Items.Add("OFF");
                TimeOut8.Items.Add("5");
                TimeOut8.Items.Add("10");
                TimeOut8.Items.Add("15");
                TimeOut8.Items.Add("30");
                TimeOut8.Items.Add("60");

                TimeOut9.Items.Add("OFF");
                TimeOut9.Items.Add("5");
                TimeOut9.Items.Add("10");
                TimeOut9.Items.Add("15");
                TimeOut9.Items.Add("30");
                TimeOut9.Items.Add("60");
            }
#endregion
        
        }
        #endregion       
        #region 설정한 정보 뿌려주기.
        /// <summary>
        /// Shows the system values. Setting a combo's SelectedIndex fires its handler when the
        /// selection changes, and the handler writes the index back. So a stored time format other
        /// than 0 becomes 1, and a date format above 1 becomes 2, once shown.
        /// </summary>
        void SysInfoSelected()
        {
            // Only 0 shows NTSC and every other value shows PAL. The same test picks the frame
            // rate list on the Record and Event pages.
            if (sysinfo.m_SETUP_VIDEO_FMT == 0)
                VideoFormat.Text = "NTSC";
            else
                VideoFormat.Text = "PAL";

            if (sysinfo.m_SETUP_TIME_FMT == 0)
                TimeFormat.SelectedIndex = 0;
            else
                TimeFormat.SelectedIndex = 1;

            if (sysinfo.m_SETUP_DATE_FMT == 0)
                DateFormat.SelectedIndex = 0;
            else if (sysinfo.m_SETUP_DATE_FMT == 1)
                DateFormat.SelectedIndex = 1;
            else
                DateFormat.SelectedIndex = 2;

            // Both byte strings are decoded with the platform default encoding. The password box
            // is read-only and masks its characters.
            Pass.Text = Encoding.Default.GetString(sysinfo.m_SETUP_PASSWD);
            VersionInfo.Text = Encoding.Default.GetString(sysinfo.m_SETUP_VERSION_INFO);
        }

        /// <summary>
        /// Lists the channels on the first visit only, then selects channel 0 if nothing is
        /// selected yet. That selection fires SelectCH_SelectedIndexChanged, which fills the page.
        /// On later visits the selection stays and the controls keep what they show. The other
        /// per-page fill methods follow the same pattern.
        /// </summary>
        void DispInfoSelected()
        {
            if (SelectCH.Items.Count == 0)
            {
                // Item i reads CH : i+1. An 8-channel DVR gives CH : 1 to CH : 8 at indices 0 to
                // 7.
                for (int i = 0; i < dvr.GetChannelCount(); i++)
                {
                    SelectCH.Items.Add("CH : " + (i + 1));
                }
            }

            // Only a first visit finds no selection; later visits keep the channel the user left
            // selected.
            if (SelectCH.SelectedIndex == -1)
            {
                SelectCH.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Same pattern for the camera page; selecting channel 0 fires
        /// CameraNo_SelectedIndexChanged.
        /// </summary>
        void CamInfoSelected()
        {
            if (CameraNo.Items.Count == 0)
            {
                for (int i = 0; i < dvr.GetChannelCount(); i++)
                {
                    CameraNo.Items.Add("CH : " + (i + 1));
                }
            }

            if (CameraNo.SelectedIndex == -1)
            {
                CameraNo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Needs FrameRate_Record filled first, which the tab handler does before calling this.
        /// </summary>
        void RecInfoSelected()
        {
            if (SelectCH_Record.Items.Count == 0)
            {
                for (int i = 0; i < dvr.GetChannelCount(); i++)
                {
                    SelectCH_Record.Items.Add("CH : " + (i+1));
                    // SelectCH_Record has no selection yet, so
                    // FrameRate_Record_SelectedIndexChanged returns at its -1 check and stores
                    // nothing. The rate shown is replaced when channel 0 is selected below.
                    FrameRate_Record.SelectedIndex = recinfo.m_SETUP_REC_FRAMERATE[i];
                }
            }

            if (SelectCH_Record.SelectedIndex == -1)
            {
                SelectCH_Record.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Selecting channel 0 fires SelectCH_Motion_SelectedIndexChanged. That handler builds the
        /// 10 by 11 grid and the preview image that the other motion handlers expect.
        /// </summary>
        void MotInfoSelected()
        {
            if (SelectCH_Motion.Items.Count == 0)
            {
                for (int i = 0; i < dvr.GetChannelCount(); i++)
                {
                    SelectCH_Motion.Items.Add("CH : " + (i + 1));
                }
            }

            if (SelectCH_Motion.SelectedIndex == -1)
            {
                SelectCH_Motion.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Event page version. It runs after the tab handler fills FrameRate, so
        /// SelectCH_Event_SelectedIndexChanged can set every combo.
        /// </summary>
        void AlarmInfoSelected()
        {
            if (SelectCH_Event.Items.Count == 0)
            {
                for (int i = 0; i < dvr.GetChannelCount(); i++)
                {
                    SelectCH_Event.Items.Add("CH : " + (i + 1));
                }
            }

            if (SelectCH_Event.SelectedIndex == -1)
            {
                SelectCH_Event.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Selecting a channel rebuilds the week grid, and the brush is reset on every visit.
        /// </summary>
        void WeekInfoSelected()
        {
            if (SelectCH_Wk.Items.Count == 0)
            {
                for (int i = 0; i < dvr.GetChannelCount(); i++)
                {
                    SelectCH_Wk.Items.Add("CH : " + (i + 1));
                }
            }

            if (SelectCH_Wk.SelectedIndex == -1)
            {
                SelectCH_Wk.SelectedIndex = 0;
            }
            // Index 0 is Delete, so a drag right after entering the page clears cells until
            // another type is chosen.
            cmbWeekScheduleType.SelectedIndex = 0;
        }

        /// <summary>
        /// Month page version of the same steps, with the brush reset to Delete on each visit.
        /// </summary>
        void MonInfoSelected()
        {
            if (SelectCH_Mon.Items.Count == 0)
            {
                for (int i = 0; i < dvr.GetChannelCount(); i++)
                {
                    SelectCH_Mon.Items.Add("CH : " + (i + 1));
                }
            }

            if (SelectCH_Mon.SelectedIndex == -1)
            {
                SelectCH_Mon.SelectedIndex = 0;
            }
            cmbMonthScheduleType.SelectedIndex = 0;
        }

        /// <summary>
        /// Sizes are shown as the stored whole numbers with GB appended; for example, 500 shows
        /// 500GB.
        /// </summary>
        void HddInfoSelected()
        {
            Free.Text = hddinfo.m_SETUP_HDD_FREESIZE.ToString() + "GB";
            Total.Text = hddinfo.m_SETUP_HDD_TOTALSIZE.ToString() + "GB";

            // Only a stored 1 changes the box. Checking it fires OverWrite_CheckedChanged, which
            // stores 1 again. For other values the box keeps its current state.
            if (hddinfo.m_SETUP_HDD_OVERWRITE == 1)
                OverWrite.Checked = true;
        }

        /// <summary>
        /// Fills the ten rows of the Sub Users page from subinfo, with user i going to the controls
        /// whose names end in i. suid is 10 by 16 bytes, one ID per row. sunet, suptz, susearch,
        /// susetup and sutout each hold one value per user.
        /// </summary>
        void SubInfoSelected()
        {
            for (int i = 0; i < 10; i++)
            {
                // The 16 bytes are decoded whole with the default encoding, so zero padding stays
                // in the text as NUL characters.
                byte[] userid = new byte[16];
                // SubInfo에서 UserID 받아오기.
                for (int j = 0; j < 16; j++)
                {
                    userid[j] = subinfo.suid[i, j];
                }

                if (Encoding.Default.GetString(userid) == "")
                {     
                    switch (i)
                    {
                        case 0:
                            UserID0.Text = "None";
                            break;
                        case 1:
                            UserID1.Text = "None";
                            break;
                        case 2:
                            UserID2.Text = "None";
                            break;
                        case 3:
                            UserID3.Text = "None";
                            break;
                        case 4:
                            UserID4.Text = "None";
                            break;
                        case 5:
                            UserID5.Text = "None";
                            break;
                        case 6:
                            UserID6.Text = "None";
                            break;
                        case 7:
                            UserID7.Text = "None";
                            break;
                        case 8:
                            UserID8.Text = "None";
                            break;
                        case 9:
                            UserID9.Text = "None";
                            break;
                    }
                }
                else
                {
                    switch (i)
                    {
                        case 0:
                            UserID0.Text = Encoding.Default.GetString(userid);
                            break;
                        case 1:
                            UserID1.Text = Encoding.Default.GetString(userid);
                            break;
                        case 2:
                            UserID2.Text = Encoding.Default.GetString(userid);
                            break;
                        case 3:
                            UserID3.Text = Encoding.Default.GetString(userid);
                            break;
                        case 4:
                            UserID4.Text = Encoding.Default.GetString(userid);
                            break;
                        case 5:
                            UserID5.Text = Encoding.Default.GetString(userid);
                            break;
                        case 6:
                            UserID6.Text = Encoding.Default.GetString(userid);
                            break;
                        case 7:
                            UserID7.Text = Encoding.Default.GetString(userid);
                            break;
                        case 8:
                            UserID8.Text = Encoding.Default.GetString(userid);
                            break;
                        case 9:
                            UserID9.Text = Encoding.Default.GetString(userid);
                            break;
                    }
                }
                
                // A zero flag clears the box through the switch; any other value finds the box by
                // name instead. Controls.Find searches the nested pages because its second
                // argument is true, and [0] takes the first match. The names PTZ0 to PTZ9 do not
                // equal the PTZ combo's exact name.
                if (subinfo.sunet[i] == 0)
                {
                    switch (i)
                    {
                        case 0:
                            Network0.Checked = false;
                            break;
                        case 1:
                            Network1.Checked = false;
                            break;
                        case 2:
                            Network2.Checked = false;
                            break;
                        case 3:
                            Network3.Checked = false;
                            break;
                        case 4:
                            Network4.Checked = false;
                            break;
                        case 5:
                            Network5.Checked = false;
                            break;
                        case 6:
                            Network6.Checked = false;
                            break;
                        case 7:
                            Network7.Checked = false;
                            break;
                        case 8:
                            Network8.Checked = false;
                            break;
                        case 9:
                            Network9.Checked = false;
                            break;
                    }

                }
                else
                {
                    (this.Controls.Find("Network" + i.ToString(), true)[0] as
                        CheckBox).Checked = true;
                }

                if (subinfo.suptz[i] == 0)
                {
                    switch (i)
                    {
                        case 0:
                            PTZ0.Checked = false;
                            break;
                        case 1:
                            PTZ1.Checked = false;
                            break;
                        case 2:
                            PTZ2.Checked = false;
                            break;
                        case 3:
                            PTZ3.Checked = false;
                            break;
                        case 4:
                            PTZ4.Checked = false;
                            break;
                        case 5:
                            PTZ5.Checked = false;
                            break;
                        case 6:
                            PTZ6.Checked = false;
                            break;
                        case 7:
                            PTZ7.Checked = false;
                            break;
                        case 8:
                            PTZ8.Checked = false;
                            break;
                        case 9:
                            PTZ9.Checked = false;
                            break;
                    }

                }
                else
                {
                    (this.Controls.Find("PTZ" + i.ToString(), true)[0] as
                        CheckBox).Checked = true;
                }

                // susearch and susetup are compared through their text, so only a value whose
                // ToString is 0 clears the box.
                if (subinfo.susearch[i].ToString() == "0")
                {
                    (this.Controls.Find("Search" + i.ToString(), true)[0] as
                        CheckBox).Checked = false;
                }
                else
                {
                    (this.Controls.Find("Search" + i.ToString(), true)[0] as
                        CheckBox).Checked = true;
                }

                if (subinfo.susetup[i].ToString() == "0")
                {
                    (this.Controls.Find("Setup" + i.ToString(), true)[0] as
                        CheckBox).Checked = false;
                }
                else
                {
                    (this.Controls.Find("Setup" + i.ToString(), true)[0] as
                        CheckBox).Checked = true;
                }
                
                // Each sutout entry is the TimeOut list index; for example, 4 selects 30.
                TimeOut0.SelectedIndex = Convert.ToInt32(subinfo.sutout[0]);
                TimeOut1.SelectedIndex = Convert.ToInt32(subinfo.sutout[1]);
                TimeOut2.SelectedIndex = Convert.ToInt32(subinfo.sutout[2]);
                TimeOut3.SelectedIndex = Convert.ToInt32(subinfo.sutout[3]);
                TimeOut4.SelectedIndex = Convert.ToInt32(subinfo.sutout[4]);
                TimeOut5.SelectedIndex = Convert.ToInt32(subinfo.sutout[5]);
                TimeOut6.SelectedIndex = Convert.ToInt32(subinfo.sutout[6]);
                TimeOut7.SelectedIndex = Convert.ToInt32(subinfo.sutout[7]);
                TimeOut8.SelectedIndex = Convert.ToInt32(subinfo.sutout[8]);
                TimeOut9.SelectedIndex = Convert.ToInt32(subinfo.sutout[9]);
                
            }
        }

        #endregion


        /// <summary>
        /// Fills a page each time it becomes current. The tab control holds ten pages, indices 0 to
        /// 9, in the order InitializeComponent adds them.
        /// </summary>
        private void RemoteConfigTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (RemoteConfigTab.SelectedIndex)
            {
                case 0:
                    SysInfoSelected();
                    break;

                case 1:
                    DispInfoSelected();
                    break;

                case 2:
                    CamInfoSelected();
                    break;

                case 3:
                    // The frame rate list is built once, from the video format known on the first
                    // visit. Format 0 gives the seven NTSC rates and anything else gives the seven
                    // PAL ones. A stored rate is an index, so 2 shows NTSC 10 FPS or PAL 8 FPS.
                    if (sysinfo.m_SETUP_VIDEO_FMT == 0)
                    {
                        if (FrameRate_Record.Items.Count == 0)
                        {
                            FrameRate_Record.Items.Add("NTSC 30 FPS");
                            FrameRate_Record.Items.Add("NTSC 15 FPS");
                            FrameRate_Record.Items.Add("NTSC 10 FPS");
                            FrameRate_Record.Items.Add("NTSC 6 FPS");
                            FrameRate_Record.Items.Add("NTSC 3 FPS");
                            FrameRate_Record.Items.Add("NTSC 2 FPS");
                            FrameRate_Record.Items.Add("NTSC 1 FPS");
                        }
                    }
                    else
                    {
                        if (FrameRate_Record.Items.Count == 0)
                        {
                            FrameRate_Record.Items.Add("PAL 25 FPS");
                            FrameRate_Record.Items.Add("PAL 13 FPS");
                            FrameRate_Record.Items.Add("PAL 8 FPS");
                            FrameRate_Record.Items.Add("PAL 5 FPS");
                            FrameRate_Record.Items.Add("PAL 3 FPS");
                            FrameRate_Record.Items.Add("PAL 2 FPS");
                            FrameRate_Record.Items.Add("PAL 1 FPS");
                        }
                    }
                    // Called after the rate list exists, because RecInfoSelected assigns
                    // FrameRate_Record.SelectedIndex.
                    RecInfoSelected();
                    break;

                case 4:
                    MotInfoSelected();
                    break;

                case 5:
                    // The same rate list for the event page's FrameRate combo, filled before
                    // AlarmInfoSelected selects a channel.
                    if (sysinfo.m_SETUP_VIDEO_FMT == 0)
                    {
                        if (FrameRate.Items.Count == 0)
                        {
                            FrameRate.Items.Add("NTSC 30 FPS");
                            FrameRate.Items.Add("NTSC 15 FPS");
                            FrameRate.Items.Add("NTSC 10 FPS");
                            FrameRate.Items.Add("NTSC 6 FPS");
                            FrameRate.Items.Add("NTSC 3 FPS");
                            FrameRate.Items.Add("NTSC 2 FPS");
                            FrameRate.Items.Add("NTSC 1 FPS");
                        }
                    }
                    else
                    {
                        if (FrameRate.Items.Count == 0)
                        {
                            FrameRate.Items.Add("PAL 25 FPS");
                            FrameRate.Items.Add("PAL 13 FPS");
                            FrameRate.Items.Add("PAL 8 FPS");
                            FrameRate.Items.Add("PAL 5 FPS");
                            FrameRate.Items.Add("PAL 3 FPS");
                            FrameRate.Items.Add("PAL 2 FPS");
                            FrameRate.Items.Add("PAL 1 FPS");
                        }
                    }
                    AlarmInfoSelected();
                    break;

                case 6:
                    WeekInfoSelected();
                    break;

                case 7:
                    MonInfoSelected();
                    break;

                case 8:
                    HddInfoSelected();
                    break;

                case 9:
                    SubInfoSelected();
                    break;

                case 10:
                    break;
            }
        }

        /// <summary>
        /// Copies the combo's index into the single, non-per-channel field it edits. This also
        /// happens when code, not the user, changes the selection.
        /// </summary>
        private void TimeFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            sysinfo.m_SETUP_TIME_FMT = TimeFormat.SelectedIndex;            
        }

        private void DateFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            sysinfo.m_SETUP_DATE_FMT = DateFormat.SelectedIndex;
        }

        private void TimeDateOSD_SelectedIndexChanged(object sender, EventArgs e)
        {
            dispinfo.m_SETUP_TIMEDATE_DISP = TimeDateOSD.SelectedIndex;
        }

        /// <summary>
        /// Stores 0 for OFF and the seconds otherwise: index 1 stores 3, and index 3 stores 5.
        /// </summary>
        private void PopupTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (PopupTime.SelectedIndex == 0)
                dispinfo.m_SETUP_POPUP_ENABLE = PopupTime.SelectedIndex;
            else
                dispinfo.m_SETUP_POPUP_ENABLE = PopupTime.SelectedIndex + 2;
        }

        /// <summary>
        /// Shows the display values of the chosen channel. Brightness and contrast are per channel.
        /// Dwell time, spot time, OSD and popup are single values shown the same way for every
        /// channel.
        /// </summary>
        private void SelectCH_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = SelectCH.SelectedIndex;

            // The per-channel values are shown as decimal numbers. ChangedValue_Disp is the only
            // place these boxes are read back.
            Bright.Text = Convert.ToInt32(dispinfo.m_SETUP_BRIGHTNESS[index]).ToString();
            Contrast.Text = Convert.ToInt32(dispinfo.m_SETUP_CONTRAST[index]).ToString();

            DWELTime.Text = dispinfo.m_SETUP_SEQDWELL_TIME.ToString();
            SPOTTime.Text = dispinfo.m_SETUP_SPOT_TIME.ToString();

            // Setting this combo and PopupTime below fires their handlers, which store the same
            // values back.
            TimeDateOSD.SelectedIndex = dispinfo.m_SETUP_TIMEDATE_DISP;

            // Reverses the mapping in PopupTime_SelectedIndexChanged: a stored 5 selects index 3,
            // whose item is 5.
            if (dispinfo.m_SETUP_POPUP_ENABLE == 0)
                PopupTime.SelectedIndex = 0;
            else
                PopupTime.SelectedIndex = dispinfo.m_SETUP_POPUP_ENABLE - 2;
        }

        /// <summary>
        /// Copies the channel's 16-byte ID row out of the two-dimensional m_SETUP_CAMID and decodes
        /// it whole, zero padding included.
        /// </summary>
        private void CameraNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = CameraNo.SelectedIndex;

            byte[] cameraid = new byte[16];
            for (int i = 0; i < 16; i++)
            {
                cameraid[i] = caminfo.m_SETUP_CAMID[index, i];
            }

            CameraID.Text = Encoding.Default.GetString(cameraid);
            // Selecting the PTZ entry fires PTZ_SelectedIndexChanged, which writes the same index
            // back for this channel.
            PTZ.SelectedIndex = caminfo.m_SETUP_PTZTYPE[index];
        }

        /// <summary>
        /// Takes the channel from CameraNo, so a PTZ change always lands on the camera that is
        /// shown.
        /// </summary>
        private void PTZ_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = CameraNo.SelectedIndex;

            caminfo.m_SETUP_PTZTYPE[index] = Convert.ToByte(PTZ.SelectedIndex);
        }

        /// <summary>
        /// Shows the chosen channel's record settings. Each SelectedIndex assignment fires that
        /// combo's handler, which writes the index back at this channel, so showing a channel
        /// stores what it shows. Stop key and schedule use are single values for all channels.
        /// </summary>
        private void SelectCH_Record_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = SelectCH_Record.SelectedIndex;

            // The stop key is one value for all channels, shown again for whichever channel is
            // chosen.
            StopKey.SelectedIndex = recinfo.m_SETUP_REC_STOPKEY;

            if (recinfo.m_SETUP_REC_RESOLUTION[index] == 0)
                Resolution.SelectedIndex = 0;
            else
                Resolution.SelectedIndex = recinfo.m_SETUP_REC_RESOLUTION[index];

            Record_Record.SelectedIndex = recinfo.m_SETUP_REC_USE[index];

            if (recinfo.m_SETUP_REC_QUALITY[index] == 0)
                Quality_Record.SelectedIndex = 0;
            else
                Quality_Record.SelectedIndex = recinfo.m_SETUP_REC_QUALITY[index];

            if (recinfo.m_SETUP_REC_FRAMERATE[index] == 0)
                FrameRate_Record.SelectedIndex = 0;
            else
                FrameRate_Record.SelectedIndex = recinfo.m_SETUP_REC_FRAMERATE[index];

            Audio.SelectedIndex = recinfo.m_SETUP_REC_SOUNDON[index];
            RecordSchedule.SelectedIndex = recinfo.m_SETUP_REC_SCHUSE;
        }

        private void StopKey_SelectedIndexChanged(object sender, EventArgs e)
        {
            recinfo.m_SETUP_REC_STOPKEY = StopKey.SelectedIndex;
        }

        private void Resolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = SelectCH_Record.SelectedIndex;
            // The per-channel handlers on this page take the channel from SelectCH_Record and
            // store the new index as a byte.
            recinfo.m_SETUP_REC_RESOLUTION[index] = Convert.ToByte(Resolution.SelectedIndex);
        }

        private void Record_Record_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = SelectCH_Record.SelectedIndex;
            recinfo.m_SETUP_REC_USE[index] = Convert.ToByte(Record_Record.SelectedIndex);
        }

        private void Quality_Record_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = SelectCH_Record.SelectedIndex;
            recinfo.m_SETUP_REC_QUALITY[index] = Convert.ToByte(Quality_Record.SelectedIndex);
        }

        private void FrameRate_Record_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = SelectCH_Record.SelectedIndex;
            
            // -1 means no channel is selected yet. RecInfoSelected relies on this while it fills
            // the channel list.
            if (index == -1)
                return;
            recinfo.m_SETUP_REC_FRAMERATE[index] = Convert.ToByte(FrameRate_Record.SelectedIndex);
        }

        private void Audio_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = SelectCH_Record.SelectedIndex;
            recinfo.m_SETUP_REC_SOUNDON[index] = Convert.ToByte(Audio.SelectedIndex);
        }

        private void RecordSchedule_SelectedIndexChanged(object sender, EventArgs e)
        {
            recinfo.m_SETUP_REC_SCHUSE = RecordSchedule.SelectedIndex;
        }

        /// <summary>
        /// Builds the motion page for the chosen channel. It makes a 330 by 300 copy of the
        /// channel's stream image and a 10-row by 11-column grid whose cells carry a bool Tag. Each
        /// 30 px square of the image matches one cell: 11 × 30 = 330 wide and 10 × 30 = 300 high.
        /// </summary>
        private void SelectCH_Motion_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = SelectCH_Motion.SelectedIndex;

            Image old = picPreview.Image;
            // The Bitmap constructor with a Size scales the whole stream image to 330 by 300. So
            // each grid square covers a fixed share of the picture, whatever the source size.
            picPreview.Image = new Bitmap(dvr.GetStreamSurface(index), new Size(330, 300));
            // The image it replaces is not used again.
            if (old != null)
                old.Dispose();
            // Marks are drawn into the bitmap itself, so they last until the image is replaced.
            // The grid lines come from picPreview_Paint instead.
            Graphics g = Graphics.FromImage(picPreview.Image);

            // Clearing and recreating the columns and rows drops the previous channel's Tags and
            // colours.
            grdMotionArea.Columns.Clear();
            grdMotionArea.Rows.Clear();
            grdMotionArea.ColumnCount = 11;
            grdMotionArea.Rows.Add(10);

            for (int i = 0; i < 10; i++)
            {
                for (int j = 0; j < 11; j++)
                {
                    // An area value of 1 marks a cell: its Tag becomes true, it turns PaleGreen,
                    // and a red fill at alpha 70 of 255 covers its square. Row 2, column 5 fills x
                    // 150 to 179 and y 60 to 89.
                    if (motinfo.m_SETUP_EVENTREC_AREA[index, i, j] == 1)
                    {
                        grdMotionArea.Rows[i].Cells[j].Tag = true;
                        grdMotionArea.Rows[i].Cells[j].Style.BackColor = Color.PaleGreen;
                        g.FillRectangle(new SolidBrush(Color.FromArgb(70, Color.Red)),
                                new Rectangle(j * 30,
                                              i * 30,
                                              30,
                                              30));
                    }
                    else
                    {
                        // Every cell gets a Tag here. The later (bool) casts in
                        // ChangedValue_Motion and the click handlers need this.
                        grdMotionArea.Rows[i].Cells[j].Tag = false;
                    }
                }
            }
            g.Dispose();

            // Invalidate makes the box repaint with the new marks and the grid lines.
            picPreview.Invalidate();
        }

        /// <summary>
        /// Marks one cell and its square. Cells are only added here, never removed.
        /// </summary>
        private void grdMotionArea_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on a header reports index -1 and selects nothing.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            Graphics g = Graphics.FromImage(picPreview.Image);

            // A PaleGreen cell is already marked, so nothing is drawn twice and the translucent
            // red does not deepen.
            if (grdMotionArea.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor == Color.PaleGreen)
                return;
            

            grdMotionArea.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.PaleGreen;
            grdMotionArea.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = true;

            // The column gives x and the row gives y: column 4, row 1 fills the square at (120,
            // 30).
            g.FillRectangle(new SolidBrush(Color.FromArgb(70, Color.Red)),
                            new Rectangle(e.ColumnIndex * 30,
                                          e.RowIndex * 30,
                                          30,
                                          30));

        }

        /// <summary>
        /// Releases the component container created by InitializeComponent, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Packs row 0 of the Sub Users page into subinfo: the ID as up to 16 bytes, each flag as 1
        /// or 0, and the TimeOut index.
        /// </summary>
        void User0Changed()
        {
            // Each character becomes one byte through Convert.ToByte(char), which throws
            // OverflowException for a code above 255. Characters past 16 are dropped, and shorter
            // IDs are padded with zeros.
            char[] userid = UserID0.Text.ToCharArray();
            for (int j = 0; j < 16; j++)
            {
                if (j < userid.Length)
                {
                    subinfo.suid[0, j] = Convert.ToByte(userid[j]);
                }
                else
                {
                    subinfo.suid[0, j] = Convert.ToByte(0);
                }
            }
            if (Setup0.Checked)
                subinfo.susetup[0] = 1;
            else
                subinfo.susetup[0] = 0;

            if (Search0.Checked)
                subinfo.susearch[0] = 1;
            else
                subinfo.susearch[0] = 0;

            if (PTZ0.Checked)
                subinfo.suptz[0] = 1;
            else
                subinfo.suptz[0] = 0;

            if (Network0.Checked)
                subinfo.sunet[0] = 1;
            else
                subinfo.sunet[0] = 0;
            subinfo.sutout[0] = Convert.ToByte(TimeOut0.SelectedIndex);
        }

        /// <summary>
        /// Packs row 1's ID, search, PTZ, network and timeout values into subinfo, using the same
        /// byte packing as row 0.
        /// </summary>
        void User1Changed()
        {
            char[] userid = UserID1.Text.ToCharArray();
            for (int j = 0; j < 16; j++)
            {
                if (j < userid.Length)
                {
                    subinfo.suid[1, j] = Convert.ToByte(userid[j]);
                }
                else
                {
                    subinfo.suid[1, j] = Convert.ToByte(0);
                }
            }
            if (Setup1.Checked)
                subinfo.sunet[1] = 1;
            else
                subinfo.sunet[1] = 0;

            if (Search1.Checked)
                subinfo.susearch[1] = 1;
            else
                subinfo.susearch[1] = 0;

            if (PTZ1.Checked)
                subinfo.suptz[1] = 1;
            else
                subinfo.suptz[1] = 0;

            if (Network1.Checked)
                subinfo.sunet[1] = 1;
            else
                subinfo.sunet[1] = 0;
            subinfo.sutout[1] = Convert.ToByte(TimeOut1.SelectedIndex);
        }

        void User2Changed()
        {
            char[] userid = UserID2.Text.ToCharArray();
            for (int j = 0; j < 16; j++)
            {
                if (j < userid.Length)
                {
                    subinfo.suid[2, j] = Convert.ToByte(userid[j]);
                }
                else
                {
                    subinfo.suid[2, j] = Convert.ToByte(0);
                }
            }
            if (Setup2.Checked)
                subinfo.sunet[2] = 1;
            else
                subinfo.sunet[2] = 0;

            if (Search2.Checked)
                subinfo.susearch[2] = 1;
            else
                subinfo.susearch[2] = 0;

            if (PTZ2.Checked)
                subinfo.suptz[2] = 1;
            else
                subinfo.suptz[2] = 0;

            if (Network2.Checked)
                subinfo.sunet[2] = 1;
            else
                subinfo.sunet[2] = 0;
            subinfo.sutout[2] = Convert.ToByte(TimeOut2.SelectedIndex);
        }

        void User3Changed()
        {
            char[] userid = UserID3.Text.ToCharArray();
            for (int j = 0; j < 16; j++)
            {
                if (j < userid.Length)
                {
                    subinfo.suid[3, j] = Convert.ToByte(userid[j]);
                }
                else
                {
                    subinfo.suid[3, j] = Convert.ToByte(0);
                }
            }
            if (Setup3.Checked)
                subinfo.sunet[3] = 1;
            else
                subinfo.sunet[3] = 0;

            if (Search3.Checked)
                subinfo.susearch[3] = 1;
            else
                subinfo.susearch[3] = 0;

            if (PTZ3.Checked)
                subinfo.suptz[3] = 1;
            else
                subinfo.suptz[3] = 0;

            if (Network3.Checked)
                subinfo.sunet[3] = 1;
            else
                subinfo.sunet[3] = 0;
            subinfo.sutout[3] = Convert.ToByte(TimeOut3.SelectedIndex);
        }

        void User4Changed()
        {
            char[] userid = UserID4.Text.ToCharArray();
            for (int j = 0; j < 16; j++)
            {
                if (j < userid.Length)
                {
                    subinfo.suid[4, j] = Convert.ToByte(userid[j]);
                }
                else
                {
                    subinfo.suid[4, j] = Convert.ToByte(0);
                }
            }
            if (Setup4.Checked)
                subinfo.sunet[4] = 1;
            else
                subinfo.sunet[4] = 0;

            if (Search4.Checked)
                subinfo.susearch[4] = 1;
            else
                subinfo.susearch[4] = 0;

            if (PTZ4.Checked)
                subinfo.suptz[4] = 1;
            else
                subinfo.suptz[4] = 0;

            if (Network4.Checked)
                subinfo.sunet[4] = 1;
            else
                subinfo.sunet[4] = 0;
            subinfo.sutout[4] = Convert.ToByte(TimeOut4.SelectedIndex);
        }

        void User5Changed()
        {
            char[] userid = UserID5.Text.ToCharArray();
            for (int j = 0; j < 16; j++)
            {
                if (j < userid.Length)
                {
                    subinfo.suid[5, j] = Convert.ToByte(userid[j]);
                }
                else
                {
                    subinfo.suid[5, j] = Convert.ToByte(0);
                }
            }
            if (Setup5.Checked)
                subinfo.sunet[5] = 1;
            else
                subinfo.sunet[5] = 0;

            if (Search5.Checked)
                subinfo.susearch[5] = 1;
            else
                subinfo.susearch[5] = 0;

            if (PTZ5.Checked)
                subinfo.suptz[5] = 1;
            else
                subinfo.suptz[5] = 0;

            if (Network5.Checked)
                subinfo.sunet[5] = 1;
            else
                subinfo.sunet[5] = 0;
            subinfo.sutout[5] = Convert.ToByte(TimeOut5.SelectedIndex);
        }

        void User6Changed()
        {
            char[] userid = UserID6.Text.ToCharArray();
            for (int j = 0; j < 16; j++)
            {
                if (j < userid.Length)
                {
                    subinfo.suid[6, j] = Convert.ToByte(userid[j]);
                }
                else
                {
                    subinfo.suid[6, j] = Convert.ToByte(0);
                }
            }
            if (Setup6.Checked)
                subinfo.sunet[6] = 1;
            else
                subinfo.sunet[6] = 0;

            if (Search6.Checked)
                subinfo.susearch[6] = 1;
            else
                subinfo.susearch[6] = 0;

            if (PTZ6.Checked)
                subinfo.suptz[6] = 1;
            else
                subinfo.suptz[6] = 0;

            if (Network6.Checked)
                subinfo.sunet[6] = 1;
            else
                subinfo.sunet[6] = 0;
            subinfo.sutout[6] = Convert.ToByte(TimeOut6.SelectedIndex);
        }

        void User7Changed()
        {
            char[] userid = UserID7.Text.ToCharArray();
            for (int j = 0; j < 16; j++)
            {
                if (j < userid.Length)
                {
                    subinfo.suid[7, j] = Convert.ToByte(userid[j]);
                }
                else
                {
                    subinfo.suid[7, j] = Convert.ToByte(0);
                }
            }
            if (Setup7.Checked)
                subinfo.sunet[7] = 1;
            else
                subinfo.sunet[7] = 0;

            if (Search7.Checked)
                subinfo.susearch[7] = 1;
            else
                subinfo.susearch[7] = 0;

            if (PTZ7.Checked)
                subinfo.suptz[7] = 1;
            else
                subinfo.suptz[7] = 0;

            if (Network7.Checked)
                subinfo.sunet[7] = 1;
            else
                subinfo.sunet[7] = 0;
            subinfo.sutout[7] = Convert.ToByte(TimeOut7.SelectedIndex);
        }

        void User8Changed()
        {
            char[] userid = UserID8.Text.ToCharArray();
            for (int j = 0; j < 16; j++)
            {
                if (j < userid.Length)
                {
                    subinfo.suid[8, j] = Convert.ToByte(userid[j]);
                }
                else
                {
                    subinfo.suid[8, j] = Convert.ToByte(0);
                }
            }
            if (Setup8.Checked)
                subinfo.sunet[8] = 1;
            else
                subinfo.sunet[8] = 0;

            if (Search8.Checked)
                subinfo.susearch[8] = 1;
            else
                subinfo.susearch[8] = 0;

            if (PTZ8.Checked)
                subinfo.suptz[8] = 1;
            else
                subinfo.suptz[8] = 0;

            if (Network8.Checked)
                subinfo.sunet[8] = 1;
            else
                subinfo.sunet[8] = 0;
            subinfo.sutout[8] = Convert.ToByte(TimeOut8.SelectedIndex);
        }

        void User9Changed()
        {
            char[] userid = UserID9.Text.ToCharArray();
            for (int j = 0; j < 16; j++)
            {
                if (j < userid.Length)
                {
                    subinfo.suid[9, j] = Convert.ToByte(userid[j]);
                }
                else
                {
                    subinfo.suid[9, j] = Convert.ToByte(0);
                }
            }
            if (Setup9.Checked)
                subinfo.sunet[9] = 1;
            else
                subinfo.sunet[9] = 0;

            if (Search9.Checked)
                subinfo.susearch[9] = 1;
            else
                subinfo.susearch[9] = 0;

            if (PTZ9.Checked)
                subinfo.suptz[9] = 1;
            else
                subinfo.suptz[9] = 0;

            if (Network9.Checked)
                subinfo.sunet[9] = 1;
            else
                subinfo.sunet[9] = 0;
            subinfo.sutout[9] = Convert.ToByte(TimeOut9.SelectedIndex);
        }

        /// <summary>
        /// Reads the four text boxes of the display page into dispinfo when Update is pressed.
        /// Contrast and brightness go to the selected channel's slot.
        /// </summary>
        void ChangedValue_Disp()
        {
            int index = SelectCH.SelectedIndex;

            int value = 0;
            // Text that is not a whole number in the int range gets the box's message, and the box
            // and the value go back to what is stored.
            if (!int.TryParse(Contrast.Text, out value))
            {
                MessageBox.Show("Contrast는 0부터 100의 값입니다.");
                value = dispinfo.m_SETUP_CONTRAST[index];
                Contrast.Text = value.ToString();
            }
             // A number below 0 becomes 0 and one above 100 becomes 100, with the message shown
             // and the box corrected; for example, 150 stores 100. The result always fits a byte,
             // so Convert.ToByte cannot overflow.
             if (value < 0)
             {
                 MessageBox.Show("Contrast는 0부터 100의 값입니다.");
                 Contrast.Text = "0";
                 value = 0;
             }
             if (value > 100)
             {
                 MessageBox.Show("Contrast는 0부터 100의 값입니다.");
                 Contrast.Text = "100";
                 value = 100;
             }
             dispinfo.m_SETUP_CONTRAST[index] = Convert.ToByte(value);

             // Brightness goes through the same three checks as contrast.
             if (!int.TryParse(Bright.Text, out value))
             {
                 MessageBox.Show("Bright는 0부터 100의 값입니다.");
                 value = dispinfo.m_SETUP_BRIGHTNESS[index];
                 Bright.Text = value.ToString();
             }
             if (value < 0)
             {
                 MessageBox.Show("Bright는 0부터 100의 값입니다.");
                 Bright.Text = "0";
                 value = 0;
             }
             if (value > 100)
             {
                 MessageBox.Show("Bright는 0부터 100의 값입니다.");
                 Bright.Text = "100";
                 value = 100;
             }
             dispinfo.m_SETUP_BRIGHTNESS[index] = Convert.ToByte(value);
            // Dwell and spot times fall back to the stored value only when the text is not a whole
            // number. Any parsed number is stored as typed.
            if (!int.TryParse(DWELTime.Text, out value))
            {
                MessageBox.Show("SEQ.DWEL Time은 1부터 60의 값입니다.");
                value = dispinfo.m_SETUP_SEQDWELL_TIME;
                DWELTime.Text = value.ToString();
            }
            dispinfo.m_SETUP_SEQDWELL_TIME = value;
            if (!int.TryParse(SPOTTime.Text, out value))
            {
                MessageBox.Show("SPOT Time은 1부터 60의 값입니다.");
                value = dispinfo.m_SETUP_SPOT_TIME;
                SPOTTime.Text = value.ToString();
            }
            dispinfo.m_SETUP_SPOT_TIME = value;
        }

        /// <summary>
        /// Writes the Camera ID box into the selected channel's 16-byte row. CAM1 stores four
        /// character bytes and twelve zeros, and text longer than 16 characters is cut at 16. A
        /// character above 255 makes Convert.ToByte throw.
        /// </summary>
        void ChangedValue_Cam()
        {
            int index = CameraNo.SelectedIndex;

            // ToArray here is the LINQ extension on the string; it gives the same characters as
            // ToCharArray.
            char[] cameraid = CameraID.Text.ToArray();
            for (int j = 0; j < 16; j++)
            {
                if (j < cameraid.Length)
                {
                    caminfo.m_SETUP_CAMID[index, j] = Convert.ToByte(cameraid[j]);
                }
                else
                {
                    caminfo.m_SETUP_CAMID[index, j] = Convert.ToByte(0);
                }
            }
        }

        /// <summary>
        /// Copies the grid's 110 Tags into the selected channel's 10 by 11 slice of
        /// m_SETUP_EVENTREC_AREA, true as 1 and false as 0. The casts need every Tag set, which
        /// SelectCH_Motion_SelectedIndexChanged does when the page shows a channel.
        /// </summary>
        public void ChangedValue_Motion()
        {

            int index = SelectCH_Motion.SelectedIndex;

            for (int i = 0; i < 10; i++)
            {
                for (int j = 0; j < 11; j++)
                {
                    // A cell's Tag, not its colour, is what gets stored.
                    if ((bool)grdMotionArea.Rows[i].Cells[j].Tag)
                    {
                        motinfo.m_SETUP_EVENTREC_AREA[index, i, j] = 1;
                    }
                    else
                    {
                        motinfo.m_SETUP_EVENTREC_AREA[index, i, j] = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Sends only the current page. Pages whose combos and check box already wrote into the
        /// info object are sent as they are: System, Record, Event and HDD. The others first copy
        /// text boxes or grids in through a ChangedValue method.
        /// </summary>
        private void Update_Click(object sender, EventArgs e)
        {
            // The page order is System, Display, Camera, Record, Motion Area, Event, Weekly,
            // Monthly, HDD and Sub Users.
            switch (RemoteConfigTab.SelectedIndex)
            {
                case 0:
                    Opt.CmdSetSystemInfo(sysinfo);
                    break;
                case 1:
                    ChangedValue_Disp();
                    Opt.CmdSetDisplayInfo(dispinfo);
                    break;
                case 2:
                    ChangedValue_Cam();                    
                    Opt.CmdSetCameraInfo(caminfo);
                    break;
                case 3:
                    Opt.CmdSetRecordInfo(recinfo);
                    break;
                case 4:
                    ChangedValue_Motion();
                    Opt.CmdSetMotionInfo(motinfo);
                    break;
                case 5:
                    Opt.CmdSetEventInfo(evtinfo);
                    break;
                case 6:
                    ChangedValue_WeekSchedule();
                    Opt.CmdSetWeekInfo(weekinfo);
                    break;
                case 7:
                    ChangedValue_MonthSchedule();
                    Opt.CmdSetMonthInfo(monthinfo);
                    break;
                case 8:
                    Opt.CmdSetHddInfo(hddinfo);
                    break;
                case 9:
                    ChangedValue_SubUser();
                    Opt.CmdSetSubInfo(subinfo);
                    break;
                case 10:
                    break;
                default:
                    break;
            }


            // Shown after the switch for every page index.
            MessageBox.Show("Success!");
        }

        /// <summary>
        /// Records the pressed cell, row in downX and column in downY. A press on a header gives
        /// -1.
        /// </summary>
        private void grdMotionArea_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            downX = e.RowIndex;
            downY = e.ColumnIndex;
        }

        /// <summary>
        /// Marks every cell in the rectangle between the pressed and released cells, whichever way
        /// the drag went. Pressing row 3, column 7 and releasing row 1, column 2 gives rows 1 to 3
        /// and columns 2 to 7, which is 18 cells.
        /// </summary>
        private void grdMotionArea_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            upX = e.RowIndex;
            upY = e.ColumnIndex;

            int start_X = 0, end_X = 0, start_Y = 0, end_Y = 0;

            Graphics g = Graphics.FromImage(picPreview.Image);
            
                       
            // Orders each pair so the loops always run from the smaller index to the larger.
            if (upX >= downX)
            {
                start_X = downX;
                end_X = upX;
            }
            else
            {
                start_X = upX;
                end_X = downX;
            }
            if (upY >= downY)
            {
                start_Y = downY;
                end_Y = upY;
            }
            else
            {
                start_Y = upY;
                end_Y = downY;
            }

            // As on the schedule grids, a press or release on a header (index -1) is ignored.
            if (start_X < 0 || start_Y < 0)
                return;

            for (int i = start_X; i <= end_X; i++)
            {
                for (int j = start_Y; j <= end_Y; j++)
                {
                    // Skipping marked cells keeps overlapping drags from stacking red fills.
                    if (grdMotionArea.Rows[i].Cells[j].Style.BackColor == Color.PaleGreen) 
                        continue;
                    
                    grdMotionArea.Rows[i].Cells[j].Tag = true;
                    grdMotionArea.Rows[i].Cells[j].Style.BackColor = Color.PaleGreen;

                    g.FillRectangle(new SolidBrush(Color.FromArgb(70, Color.Red)),
                            new Rectangle( j * 30, i * 30,30,30));                               
                }
            }

            picPreview.Invalidate();
        }

        /// <summary>
        /// The event page handlers take the channel from SelectCH_Event and store the index as a
        /// byte in that channel's slot.
        /// </summary>
        private void Quality_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = SelectCH_Event.SelectedIndex;
            evtinfo.m_SETUP_EVTREC_QUALITY[index] = Convert.ToByte(Quality.SelectedIndex);
        }

        private void Sensitivity_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = SelectCH_Event.SelectedIndex;
            evtinfo.m_SETUP_EVTREC_SENSITIVITY[index] = Convert.ToByte(Sensitivity.SelectedIndex);
        }

        private void FrameRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = SelectCH_Event.SelectedIndex;
            evtinfo.m_SETUP_EVTREC_FRAME[index] = Convert.ToByte(FrameRate.SelectedIndex);
        }

        private void SensorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = SelectCH_Event.SelectedIndex;
            evtinfo.m_SETUP_EVTREC_SENSOR[index] = Convert.ToByte(SensorType.SelectedIndex);
        }

        private void EventList_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = SelectCH_Event.SelectedIndex;
            evtinfo.m_SETUP_EVTREC_TYPE[index] = Convert.ToByte(EventList.SelectedIndex);
        }

        private void Input_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = SelectCH_Event.SelectedIndex;
            // Index 0 stores 0 for Disable, and index k stores input k.
            evtinfo.m_SETUP_EVTREC_ALARM_IN[index] = Convert.ToByte(Input.SelectedIndex);
        }

        private void PreRecord_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = SelectCH_Event.SelectedIndex;
            evtinfo.m_SETUP_EVTREC_PRE_REC[index] = Convert.ToByte(PreRecord.SelectedIndex);
        }

        private void TriggerOut_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = SelectCH_Event.SelectedIndex;
            evtinfo.m_SETUP_EVTREC_OUT[index] = Convert.ToByte(TriggerOut.SelectedIndex);
        }

        private void Duration_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = SelectCH_Event.SelectedIndex;
            evtinfo.m_SETUP_EVTREC_DURATION[index] = Convert.ToByte(Duration.SelectedIndex);
        }

        private void Buzzer_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = SelectCH_Event.SelectedIndex;
            evtinfo.m_SETUP_EVTREC_BUZZER[index] = Convert.ToByte(Buzzer.SelectedIndex);
        }

        /// <summary>
        /// Shows the chosen channel's event settings. Each assignment fires that combo's handler,
        /// which writes the shown index back for this channel. FrameRate must already hold its
        /// seven entries, which the tab handler ensures.
        /// </summary>
        private void SelectCH_Event_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = SelectCH_Event.SelectedIndex;

            if (evtinfo.m_SETUP_EVTREC_QUALITY[index] == 0)
                Quality.SelectedIndex = 0;
            else
                Quality.SelectedIndex = evtinfo.m_SETUP_EVTREC_QUALITY[index];

            Sensitivity.SelectedIndex = evtinfo.m_SETUP_EVTREC_SENSITIVITY[index];

            if (evtinfo.m_SETUP_EVTREC_FRAME[index] == 0)
                FrameRate.SelectedIndex = 0;
            else
                FrameRate.SelectedIndex = evtinfo.m_SETUP_EVTREC_FRAME[index];

            if (evtinfo.m_SETUP_EVTREC_TYPE[index] == 0)
                EventList.SelectedIndex = 0;
            else
                EventList.SelectedIndex = evtinfo.m_SETUP_EVTREC_TYPE[index];

            if (evtinfo.m_SETUP_EVTREC_SENSOR[index] == 0)
                SensorType.SelectedIndex = 0;
            else
                SensorType.SelectedIndex = evtinfo.m_SETUP_EVTREC_SENSOR[index];

            if (evtinfo.m_SETUP_EVTREC_PRE_REC[index] == 0)
                PreRecord.SelectedIndex = 0;
            else
                PreRecord.SelectedIndex = evtinfo.m_SETUP_EVTREC_PRE_REC[index];

            // Input and TriggerOut select the stored value directly: 0 is Disable, and k selects
            // input or output k.
            Input.SelectedIndex = evtinfo.m_SETUP_EVTREC_ALARM_IN[index];

            TriggerOut.SelectedIndex = evtinfo.m_SETUP_EVTREC_OUT[index];

            if (evtinfo.m_SETUP_EVTREC_DURATION[index] == 0)
                Duration.SelectedIndex = 0;
            else
                Duration.SelectedIndex = evtinfo.m_SETUP_EVTREC_DURATION[index];

            if (evtinfo.m_SETUP_EVTREC_BUZZER[index] == 0)
                Buzzer.SelectedIndex = 0;
            else
                Buzzer.SelectedIndex = evtinfo.m_SETUP_EVTREC_BUZZER[index];
        }

        /// <summary>
        /// Rebuilds the 7-row, 24-column week grid, with rows for Sunday to Saturday and columns
        /// for the hours 0 to 23. The schedule array is indexed by day and hour only, so the grid
        /// shows the same data whichever channel is chosen.
        /// </summary>
        private void SelectCH_Wk_SelectedIndexChanged(object sender, EventArgs e)
        {
            grdWeekSchedule.Columns.Clear();
            grdWeekSchedule.Rows.Clear();
            grdWeekSchedule.ColumnCount = 24;
            grdWeekSchedule.Rows.Add(7);

            string[] days = { "Sun", "Mon", "Tue", "Wed", "Thu", "Fri", "Sat" };
            for (int i = 0; i < 7; i++)
            {
                // Row headers show the day names and column headers show the hour numbers.
                grdWeekSchedule.Rows[i].HeaderCell.Value = days[i];
            }
            for (int i = 0; i < 24; i++)
            {
                grdWeekSchedule.Columns[i].HeaderCell.Value = i.ToString();
            }

            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    // The cell's Tag holds the stored value as an int: 1 is red for Record and 2
                    // is blue for Event. Anything else becomes 0 and white, so an unknown stored
                    // value is saved back as 0.
                    if (weekinfo.m_SETUP_REC_SCHWEEKY[i, j] == 1)
                    {
                        grdWeekSchedule.Rows[i].Cells[j].Tag = 1;
                        grdWeekSchedule.Rows[i].Cells[j].Style.BackColor = Color.Red;
                    }
                    else if (weekinfo.m_SETUP_REC_SCHWEEKY[i, j] == 2)
                    {
                        grdWeekSchedule.Rows[i].Cells[j].Tag = 2;
                        grdWeekSchedule.Rows[i].Cells[j].Style.BackColor = Color.Blue;
                    }
                    else
                    {
                        grdWeekSchedule.Rows[i].Cells[j].Tag = 0;
                        grdWeekSchedule.Rows[i].Cells[j].Style.BackColor = Color.White;
                    }
                }
            }
        }

        /// <summary>
        /// Same as the week grid, but with 31 rows, where row i is day i + 1. The vertical scroll
        /// bar reaches the later days.
        /// </summary>
        private void SelectCH_Mon_SelectedIndexChanged(object sender, EventArgs e)
        {
            grdMonthSchedule.Columns.Clear();
            grdMonthSchedule.Rows.Clear();
            grdMonthSchedule.ColumnCount = 24;
            // Rows.Add(31) always gives 31 days, so shorter months still show rows 29 to 31.
            grdMonthSchedule.Rows.Add(31);

            for (int i = 0; i < 31; i++)
            {
                grdMonthSchedule.Rows[i].HeaderCell.Value = (i + 1).ToString();
            }
            for (int i = 0; i < 24; i++)
            {
                grdMonthSchedule.Columns[i].HeaderCell.Value = i.ToString();
            }

            for (int i = 0; i < 31; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    if (monthinfo.m_SETUP_REC_SCHMONTHY[i, j] == 1)
                    {
                        grdMonthSchedule.Rows[i].Cells[j].Tag = 1;
                        grdMonthSchedule.Rows[i].Cells[j].Style.BackColor = Color.Red;
                    }
                    else if (monthinfo.m_SETUP_REC_SCHMONTHY[i, j] == 2)
                    {
                        grdMonthSchedule.Rows[i].Cells[j].Tag = 2;
                        grdMonthSchedule.Rows[i].Cells[j].Style.BackColor = Color.Blue;
                    }
                    else
                    {
                        grdMonthSchedule.Rows[i].Cells[j].Tag = 0;
                        grdMonthSchedule.Rows[i].Cells[j].Style.BackColor = Color.White;
                    }
                }
            }
            // Clears the default selection highlight so the first cell's colour shows.
            grdMonthSchedule.ClearSelection();
        }

        /// <summary>
        /// Copies each cell's int Tag back into m_SETUP_REC_SCHWEEKY. The unboxing cast needs every
        /// Tag to be an int, as the grid rebuild and the drag handlers set them.
        /// </summary>
        public void ChangedValue_WeekSchedule()
        {
            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    // A Tag of 1 or 2 stores Record or Event for that day and hour, and 0 clears
                    // it.
                    weekinfo.m_SETUP_REC_SCHWEEKY[i, j] = Convert.ToByte((int)grdWeekSchedule.Rows[i].Cells[j].Tag);
                }
            }

        }

        /// <summary>
        /// Month version: copies the 31 by 24 Tags into m_SETUP_REC_SCHMONTHY under the same
        /// int-Tag rule.
        /// </summary>
        public void ChangedValue_MonthSchedule()
        {
            for (int i = 0; i < 31; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    monthinfo.m_SETUP_REC_SCHMONTHY[i, j] = Convert.ToByte((int)grdMonthSchedule.Rows[i].Cells[j].Tag);
                }
            }

        }

        /// <summary>
        /// Stores 1 for checked and 0 for clear. Update sends it with the HDD page.
        /// </summary>
        private void OverWrite_CheckedChanged(object sender, EventArgs e)
        {
            if (OverWrite.Checked)
                hddinfo.m_SETUP_HDD_OVERWRITE = 1;
            else
                hddinfo.m_SETUP_HDD_OVERWRITE = 0;
        }

        /// <summary>
        /// Reads all ten Sub Users rows back into subinfo, finding each row's six controls by name
        /// prefix plus row number. IDs are packed like camera IDs: op1 stores three bytes and
        /// thirteen zeros. A character above 255 makes Convert.ToByte throw.
        /// </summary>
        private void ChangedValue_SubUser()
        {
            for (int i = 0; i < 10; i++)
            {
                // Find searches the pages inside the tab control because its second argument is
                // true. [0] takes the first control with that exact name.
                TextBox textbox = (this.Controls.Find("UserID" + i.ToString(), true)[0] as TextBox);
                CheckBox setup = (this.Controls.Find("Setup" + i.ToString(), true)[0] as CheckBox);
                CheckBox search = (this.Controls.Find("Search" + i.ToString(), true)[0] as CheckBox);
                CheckBox ptz = (this.Controls.Find("PTZ" + i.ToString(), true)[0] as CheckBox);
                CheckBox network = (this.Controls.Find("Network" + i.ToString(), true)[0] as CheckBox);
                ComboBox time = (this.Controls.Find("TimeOut" + i.ToString(), true)[0] as ComboBox);

                char[] userid = textbox.Text.ToCharArray();

                for (int j = 0; j < 16; j++)
                {
                    if (j < userid.Length)
                    {
                        subinfo.suid[i, j] = Convert.ToByte(userid[j]);
                    }
                    else
                    {
                        subinfo.suid[i, j] = Convert.ToByte(0);
                    }
                }
                if (setup.Checked)
                    subinfo.susetup[i] = 1;
                else
                    subinfo.susetup[i] = 0;

                if (search.Checked)
                    subinfo.susearch[i] = 1;
                else
                    subinfo.susearch[i] = 0;

                if (ptz.Checked)
                    subinfo.suptz[i] = 1;
                else
                    subinfo.suptz[i] = 0;

                if (network.Checked)
                    subinfo.sunet[i] = 1;
                else
                    subinfo.sunet[i] = 0;

                // The TimeOut index is stored, not the number shown: choosing 30 stores 4.
                subinfo.sutout[i] = Convert.ToByte(time.SelectedIndex);
            }
        }

        /// <summary>
        /// Marks every unmarked cell of all 110 and fills its square. Cells already marked are
        /// skipped so their fill is not doubled.
        /// </summary>
        private void btnAllSelect_Click(object sender, EventArgs e)
        {
            Graphics g = Graphics.FromImage(picPreview.Image);
            for (int i = 0; i < 10; i++)
            {
                for (int j = 0; j < 11; j++)
                {
                    if (!(bool)grdMotionArea.Rows[i].Cells[j].Tag)
                    {
                        grdMotionArea.Rows[i].Cells[j].Tag = true;
                        grdMotionArea.Rows[i].Cells[j].Style.BackColor = Color.PaleGreen;
                        g.FillRectangle(new SolidBrush(Color.FromArgb(70, Color.Red)),
                                new Rectangle(j * 30,
                                              i * 30,
                                              30,
                                              30));
                    }
                }
            }
            picPreview.Invalidate();
        }

        /// <summary>
        /// Clears every Tag and colour, then replaces the image with a fresh 330 by 300 copy of the
        /// stream image. The red fills were drawn into the old bitmap and cannot be taken out of
        /// it.
        /// </summary>
        private void btnAllDeselect_Click(object sender, EventArgs e)
        {
            Graphics g = Graphics.FromImage(picPreview.Image);
            for (int i = 0; i < 10; i++)
            {
                for (int j = 0; j < 11; j++)
                {
                    if ((bool)grdMotionArea.Rows[i].Cells[j].Tag)
                    {
                        grdMotionArea.Rows[i].Cells[j].Tag = false;
                        grdMotionArea.Rows[i].Cells[j].Style.BackColor = Color.White;
                    }
                }
            }
            // The fresh image comes from the motion page's channel list, the same one
            // SelectCH_Motion_SelectedIndexChanged used.
            int index = SelectCH_Motion.SelectedIndex;
            g.Dispose();
            Image old = picPreview.Image;
            // The old bitmap is disposed only after the box holds the new one.
            picPreview.Image = new Bitmap(dvr.GetStreamSurface(index), new Size(330, 300));
            old.Dispose();
            
        }

        /// <summary>
        /// Closes the form without sending anything through Opt.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();            
        }

        /// <summary>
        /// Applies the brush chosen in cmbWeekScheduleType to the rectangle between the pressed and
        /// released cells: Delete sets Tag 0 and white, Record sets 1 and red, Event sets 2 and
        /// blue. With Record chosen, pressing Monday 9 and releasing Wednesday 17 sets rows 1 to 3
        /// and columns 9 to 17, 27 cells, to 1.
        /// </summary>
        private void grdWeekSchedule_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            upX = e.RowIndex;
            upY = e.ColumnIndex;

            int start_X = 0, end_X = 0, start_Y = 0, end_Y = 0;

            if (upX >= downX)
            {
                start_X = downX;
                end_X = upX;
            }
            else
            {
                start_X = upX;
                end_X = downX;
            }
            if (upY >= downY)
            {
                start_Y = downY;
                end_Y = upY;
            }
            else
            {
                start_Y = upY;
                end_Y = downY;
            }

            // A press or release on a header gives -1, and the drag is ignored.
            if (start_X < 0 || start_Y < 0)
                return;

            for (int i = start_X; i <= end_X; i++)
            {
                for (int j = start_Y; j <= end_Y; j++)
                {
                    // The brush index equals the Tag it writes, since the list reads Delete,
                    // Record, Event.
                    if (cmbWeekScheduleType.SelectedIndex == 1)
                    {
                        grdWeekSchedule.Rows[i].Cells[j].Tag = 1;
                        grdWeekSchedule.Rows[i].Cells[j].Style.BackColor = Color.Red;
                    }
                    else if(cmbWeekScheduleType.SelectedIndex == 2)
                    {
                        grdWeekSchedule.Rows[i].Cells[j].Tag = 2;
                        grdWeekSchedule.Rows[i].Cells[j].Style.BackColor = Color.Blue;
                    }
                    else
                    {
                        grdWeekSchedule.Rows[i].Cells[j].Tag = 0;
                        grdWeekSchedule.Rows[i].Cells[j].Style.BackColor = Color.White;
                    }
                }
            }
            // Clearing the selection keeps the grid's highlight from hiding the new colours.
            grdWeekSchedule.ClearSelection();
        }

        /// <summary>
        /// Cell coordinates for the next CellMouseUp, shared with the other drag handlers.
        /// </summary>
        private void grdWeekSchedule_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            downX = e.RowIndex;
            downY = e.ColumnIndex;
        }

        private void grdMonthSchedule_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            downX = e.RowIndex;
            downY = e.ColumnIndex;
        }

        /// <summary>
        /// Month version of the drag. The brush comes from cmbMonthScheduleType and the rows are
        /// days 1 to 31.
        /// </summary>
        private void grdMonthSchedule_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            upX = e.RowIndex;
            upY = e.ColumnIndex;

            int start_X = 0, end_X = 0, start_Y = 0, end_Y = 0;

            if (upX >= downX)
            {
                start_X = downX;
                end_X = upX;
            }
            else
            {
                start_X = upX;
                end_X = downX;
            }
            if (upY >= downY)
            {
                start_Y = downY;
                end_Y = upY;
            }
            else
            {
                start_Y = upY;
                end_Y = downY;
            }

            if (start_X < 0 || start_Y < 0)
                return;

            for (int i = start_X; i <= end_X; i++)
            {
                for (int j = start_Y; j <= end_Y; j++)
                {
                    if (cmbMonthScheduleType.SelectedIndex == 1)
                    {
                        grdMonthSchedule.Rows[i].Cells[j].Tag = 1;
                        grdMonthSchedule.Rows[i].Cells[j].Style.BackColor = Color.Red;
                    }
                    else if(cmbMonthScheduleType.SelectedIndex == 2)
                    {
                        grdMonthSchedule.Rows[i].Cells[j].Tag = 2;
                        grdMonthSchedule.Rows[i].Cells[j].Style.BackColor = Color.Blue;
                    }
                    else
                    {
                        grdMonthSchedule.Rows[i].Cells[j].Tag = 0;
                        grdMonthSchedule.Rows[i].Cells[j].Style.BackColor = Color.White;
                    }
                }
            }
            grdMonthSchedule.ClearSelection();
        }

        /// <summary>
        /// Draws the cell grid over the image on each repaint, not into the bitmap, so replacing
        /// the image never erases it. It draws 110 lines each way, 30 px apart out to 3300 px. The
        /// box clips them to its 330 by 300 area, leaving 11 by 10 squares.
        /// </summary>
        private void picPreview_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // 30 px matches the size of one motion cell in the preview.
            int Lines = 110;
            int LineWidth = 30;
            //상하
            Pen aPen = new Pen(Color.Black);
            for (int i = 0; i < Lines; i++)
            {
                g.DrawLine(aPen,
                    0,
                    i * LineWidth,
                    Lines * LineWidth,
                    i * LineWidth);           
            }
            for (int h = 0; h < Lines; h++)
            {
                g.DrawLine(aPen,
                   h * LineWidth,
                   0,
                   h * LineWidth,
                   Lines * LineWidth);
            }
            aPen.Dispose();
        }

        /// <summary>
        /// Marks the cells under a pixel drag. It samples the dragged rectangle every 10 px from
        /// its top-left corner up to, but not including, the far edge. Each sample maps to row y /
        /// 30 and column x / 30, held to rows 0 to 9 and columns 0 to 10. A click without movement
        /// gives an empty rectangle here and is handled by picPreview_MouseClick.
        /// </summary>
        private void picPreview_MouseUp(object sender, MouseEventArgs e)
        {
            upX = e.X;
            upY = e.Y;

            int start_X = 0, end_X = 0, start_Y = 0, end_Y = 0;
            int start_row = 0, start_col = 0;
            
            Graphics g = Graphics.FromImage(picPreview.Image);

            if (upX >= downX)
            {
                start_X = downX;
                end_X = upX;
            }
            else
            {
                start_X = upX;
                end_X = downX;
            }
            if (upY >= downY)
            {
                start_Y = downY;
                end_Y = upY;
            }
            else
            {
                start_Y = upY;
                end_Y = downY;
            }

            // Dragging from (35, 40) to (95, 70) samples x 35 to 85 and y 40 to 60. That reaches
            // columns 1 and 2 and rows 1 and 2, four cells.
            for (int i = start_X; i < end_X; i+=10)
            {
                for (int j = start_Y; j < end_Y; j+=10)
                {
                    // The sample's y picks the row and its x picks the column, matching the square
                    // the fill below uses.
                    start_row = j/30;
                    start_col = i/30;
                    if (start_row >= 10)
                    {
                        start_row = 9;
                    }
                    if (start_row < 0)
                    {
                        start_row = 0;
                    }
                    if (start_col >= 11)
                    {
                        start_col = 10;
                    }
                    if (start_col < 0)
                    {
                        start_col = 0;
                    }
                    // Skipping marked cells also stops several samples in one cell from filling it
                    // again.
                    if ((bool)grdMotionArea.Rows[start_row].Cells[start_col].Tag)
                        continue;
                    
                    g.FillRectangle(new SolidBrush(Color.FromArgb(70, Color.Red)),
                            new Rectangle((i / 30) * 30,
                                          (j / 30) * 30,
                                          30,
                                          30));
                    grdMotionArea.Rows[start_row].Cells[start_col].Style.BackColor = Color.PaleGreen;
                    grdMotionArea.Rows[start_row].Cells[start_col].Tag = true;
                }
            }

            picPreview.Invalidate();
        }

        /// <summary>
        /// Stores pixel coordinates, not cells, in the shared drag fields.
        /// </summary>
        private void picPreview_MouseDown(object sender, MouseEventArgs e)
        {
            downX = e.X;
            downY = e.Y;
        }

        /// <summary>
        /// Marks the one cell under the click. Clicking at (95, 65) gives row 2, column 3 and fills
        /// the square at (90, 60). The limits keep a point on the far edge in row 9 or column 10.
        /// </summary>
        private void picPreview_MouseClick(object sender, MouseEventArgs e)
        {
            // e.Y picks the row and e.X picks the column.
            int start_row = e.Y / 30;
            int start_col = e.X / 30;
            if (start_row >= 10)
            {
                start_row = 9;
            }
            if (start_col >= 11)
            {
                start_col = 10;
            }

            Graphics g = Graphics.FromImage(picPreview.Image);

            // An already marked cell is left alone so its fill does not darken.
            if ((bool)grdMotionArea.Rows[start_row].Cells[start_col].Tag)
                return;

            g.FillRectangle(new SolidBrush(Color.FromArgb(70, Color.Red)),
                    new Rectangle((e.X / 30) * 30,
                                  (e.Y / 30) * 30,
                                  30,
                                  30));
            grdMotionArea.Rows[start_row].Cells[start_col].Style.BackColor = Color.PaleGreen;
            grdMotionArea.Rows[start_row].Cells[start_col].Tag = true;
            
            picPreview.Invalidate();
        }

        private void frmOption_Shown(object sender, EventArgs e)
        {
            
        }
    }
}
