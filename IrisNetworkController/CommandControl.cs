/*
 * Wraps a CommandMC object in a small WinForms control. Request and option methods are passed to
 * it, and its command and audio loops run on background threads. Two 500 ms UI timers poll it.
 * checkStat compares the connection, playback, system-version and option status codes with the
 * last values seen and raises an event only when a value has changed. tmrDetection reports alarm
 * and motion channels while isStreamConnected is true. InitializeMe creates commandMC and turns on
 * both timers, so it must run before anything that uses commandMC. Option data read back from the
 * DVR is collected into one shared DVROptionArgs that is reused for every notification.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IrisNetworkControllerMC;
using System.Threading;

namespace IrisNetworkController
{
    /// <summary>
    /// The visible size is held at 30 by 30 pixels by the two resize handlers; the control does its
    /// work through its timers and events.
    /// </summary>
    public class CommandControl : UserControl
    {
        // Event handler
        public event EventHandler ConnectionEstablished; // 연결이 성공했을 때의 이벤트 핸들러
        public event EventHandler ConnectionLost; // 연결이 끊겼을 때의 이벤트 핸들러
        public event EventHandler ConnectionFailed; // 연결 시도에 실패했을 때의 이벤트 핸들러
        public event EventHandler LoginSuccess; // 로그인에 성공했을 때의 이벤트 핸들러
        public event EventHandler LoginFailed; // 로그인에 실패했을 때의 이벤트 핸들러
        public event EventHandler PlaybackFail; // 재생 정보 읽기가 실패했을 때의 이벤트 핸들러
        public event EventHandler PlaybackEnd; // 재생이 종료되었을 때의 이벤트 핸들러
        public event EventHandler<DVROptionArgs> OptionReceived; // DVR에서 옵션이 올 때 발생되는 이벤트 핸들러
        public event EventHandler AlarmDetected; // Alarm에 대한 이벤트 핸들러
        public event EventHandler MotionDetected; // Motion에 대한 이벤트 핸들러
        public event EventHandler HourListReceived; // 시간 검색 결과에 대한 이벤트 핸들러
        public event EventHandler MinuteListReceived; // 분 검색 결과에 대한 이벤트 핸들러
        public event EventHandler DayFullReceived; // 날짜 풀 검색 결과에 대한 이벤트 핸들러
        /// <summary>
        /// Raised by checkStat_Tick with the new value whenever getSystemVersion differs from
        /// lastsysver. After Reset sets lastsysver to -1, the next tick raises it even if the
        /// version has not changed, unless the version is itself -1.
        /// </summary>
        public event EventHandler<DVRTypeArgs> DVRTypeChanged;

        /// <summary>
        /// Null until InitializeMe runs. The request, getter and option methods dereference it, so
        /// calling them earlier throws NullReferenceException.
        /// </summary>
        private CommandMC commandMC; // IrisNetworkControllerMC.dll에서 사용할 멤버변수
        /// <summary>
        /// A Thread object cannot be started twice, so each of these is replaced only when it is
        /// null or has finished. StopThread waits on the receive thread and the command thread.
        /// </summary>
        private Thread CommandThread, AudioRecvThread, AudioSendThread; // IrisNetworkControllerMC.dll에서 사용할 쓰레드입니다. 실행과 종료를 조정합니다.
        /// <summary>
        /// Controls tmrDetection: alarm and motion are checked only while this is true.
        /// InitializeMe sets it to false; otherwise only callers change it.
        /// </summary>
        public bool isStreamConnected { get; set; }

        /// <summary>
        /// getChannel also returns this value, so the "channel" callers get is the last system
        /// version the timer saw, and -1 after Reset.
        /// </summary>
        private int lastsysver; // 근거리 탐색을 했을 때 시스템 버전을 받아서 이전 것과 있으면 이벤트를 발생시키도록 하는 변수
        /// <summary>
        /// Set to -1 by Reset. The next tick then treats the current status as a change and raises
        /// its event again, for example LoginSuccess while the status stays CCSTAT_LOGINSUCC.
        /// </summary>
        private int laststat; // 로그인에 대한 상태 체크변수
        private int lastpbstat; // 재생에 대한 상태 체크변수
        /// <summary>
        /// Neither InitializeMe nor Reset sets this. It starts at 0, and SendReqRemoteOption sets
        /// it back to 0 so a repeated CCSTAT_OPT_RECV can count as a change again.
        /// </summary>
        private int lastoptstat; // 옵션에 대한 상태 체크변수

        /// <summary>
        /// Created on first use and then reused. Every OptionReceived handler gets the same object,
        /// and each read replaces its section fields. The public Set*Info methods throw if they are
        /// called before it exists.
        /// </summary>
        private DVROptionArgs opt;

        private IContainer components;
        /// <summary>
        /// Both timers are created disabled with a 500 ms interval in InitializeComponent; only
        /// InitializeMe enables them.
        /// </summary>
        private System.Windows.Forms.Timer checkStat;
        private System.Windows.Forms.Timer tmrDetection;

        /// <summary>
        /// tmrDetection_Tick sets AlarmCh and MotionCh just before raising AlarmDetected or
        /// MotionDetected, so handlers read the channel from them.
        /// </summary>
        public int AlarmCh { get; set; }
        public int MotionCh { get; set; }

        /// <summary>
        /// Only builds the timers; InitializeMe is still needed before the control can talk to a
        /// DVR.
        /// </summary>
        public CommandControl()
        {
            InitializeComponent();
        }

        private void CommandControl_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// These getters return CommandMC's arrays as they are; nothing here copies or checks them.
        /// </summary>
        public byte[, ,] getm_DAYFULL()
        {
            return commandMC.getm_DAYFULL();
        }

        public byte[] getm_DAYTIME()
        {
            return commandMC.getm_DAYTIME();
        }

        public byte[,] getm_PBDATA()
        {
            return commandMC.getm_PBDATA();
        }

        public bool isLogined()
        {
            // CCSTAT_LOGINSUCC is the status that raises LoginSuccess. It reads false after Reset until
            // the next tick restores laststat.
            return laststat == (int)CCSTAT.CCSTAT_LOGINSUCC;
        }

        /// <summary>
        /// Returns the stored system version rather than asking commandMC, so the value can be up
        /// to one tick (500 ms) behind.
        /// </summary>
        public int getChannel()
        {
            return lastsysver;
        }

        public long getSessionID()
        {
            return commandMC.getSessionID();
        }

        // 맨 처음 시작할 때 기본 정보를 넣어주기 위한 함수
        public void InitializeMe()
        {
            // Calling this again replaces commandMC and clears the thread fields without stopping
            // threads that were started on the previous instance.
            commandMC = new CommandMC();
            CommandThread = null;
            AudioRecvThread = null;
            // When this runs on the UI thread, no tick can run before the method returns, so the
            // fields below are filled in before the first comparison.
            checkStat.Enabled = true;
            tmrDetection.Enabled = true;
            isStreamConnected = false;

            // The current values are read in first, so the first tick raises no event for states
            // that already exist. lastoptstat is not read here and stays at its earlier value.
            lastsysver = commandMC.getSystemVersion();
            laststat = commandMC.getStatus();
            lastpbstat = commandMC.getPBStatus();
        }

        // DVR에 연결되어 있는 것을 Disconnected로 만들아줌
        public void Reset()
        {
            // -1 is used as a value the real status should not have, so the next checkStat tick
            // re-raises the event for each current state.
            laststat = -1;
            lastsysver = -1;
            lastpbstat = -1;
        }

        // Thread를 시작하는 것
        public void StartThread()
        {
            // A fresh Thread is made when the old one is missing or finished, for example after
            // StopThread has joined it. The second check starts it only if it is not already
            // running.
            if (CommandThread == null || !(CommandThread.IsAlive))
                CommandThread = new Thread(commandMC.CommandThread);
            if (!(CommandThread.IsAlive))
                CommandThread.Start();
        }

        // Thread를 종료하는 것
        public void StopThread()
        {
            // Each loop is told to end with its Kill call before the matching Join, which then
            // blocks the caller until that thread exits. When this runs on the UI thread, both
            // timers stay paused during the wait.
            commandMC.AudioRecvThreadKill();
            if (AudioRecvThread != null && AudioRecvThread.IsAlive)
                AudioRecvThread.Join(); // 예정된 쓰레드가 끝날 때까지 대기
            // The send loop is told to end but is not joined, so it may still be running when this
            // method returns.
            commandMC.AudioSendThreadKill();
            commandMC.CommandThreadKill();
            if (CommandThread != null && CommandThread.IsAlive)
                CommandThread.Join(); // 예정된 쓰레드가 끝날 때까지 대기
        }

        // 스트림과 관련된 것
        public void SendFramerate(bool IFRameOnly)
        {
            commandMC.reqFramerate(IFRameOnly);
        }

        // ID, PW 요청
        public void SendReqLogin(string ID, string PW)
        {
            commandMC.reqLogin(ID, PW);
        }

        // 시스템 버전 요청
        public void SendReqSysver()
        {
            commandMC.reqSystemVersion();
        }

        // 재생 중지 요청
        public void SendReqPlaybackStop()
        {
            commandMC.reqPBStop();
        }

        // DayInfo 요청
        public void SendReqPlaybackDayInfo(DateTime time)
        {
            // Only the date part of time is sent; the hour, minute and second are dropped.
            commandMC.reqPBDAYInfo(time.Year, time.Month, time.Day);
        }

        // DayFull 요청
        public void SendReqPlaybackDayFullInfo(DateTime time)
        {
            commandMC.reqPBDAyFullInfo(time.Year, time.Month, time.Day);
        }

        // HourInfo 요청
        public void SendReqPlaybackHourInfo(DateTime time)
        {
            // Minutes and seconds are dropped; only the year through the hour is sent.
            commandMC.reqPBHOURInfo(time.Year, time.Month, time.Day, time.Hour);
        }

        // 채널, 시간을 가지고 재생 요청시 쓰는 함수
        public void SendReqPlaybackStart(DateTime time, int channel)
        {
            // The start time has one-second resolution; milliseconds are dropped.
            commandMC.reqPBStart(time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second, channel);
        }

        // 오디오 스트림과 관련된 함수
        public void SendReqAudioStop()
        {
            commandMC.reqAudioStop();
        }

        public void SendReqAudioStart(int ch)
        {
            // The start request goes out before the receive thread is started or reused, using the
            // same restart rule as StartThread.
            commandMC.reqAudioStart(ch);

            // 확인용
            Console.WriteLine("sess: {0}", commandMC.getSessionID());

            if (AudioRecvThread == null || !(AudioRecvThread.IsAlive))
                AudioRecvThread = new Thread(commandMC.AudioRecvThread);
            if (!(AudioRecvThread.IsAlive))
                AudioRecvThread.Start();
        }

        public void SendReqMicStart()
        {
            commandMC.reqMicStart();

            // Same rule as StartThread: a finished or missing send thread is replaced, and a
            // running one is left alone.
            if (AudioSendThread == null || !(AudioSendThread.IsAlive))
                AudioSendThread = new Thread(commandMC.AudioSendThread);
            if (!(AudioSendThread.IsAlive))
                AudioSendThread.Start();
        }

        public void SendReqMicStop()
        {
            // Only sends the stop request. The send thread is told to end only through
            // AudioSendThreadKill in StopThread.
            commandMC.reqMicStop();
        }

        // 팬/틸트/줌 제어
        public void SetPTZ(int pos, int ch)
        {
            commandMC.reqSetPTZ(pos, ch);
        }

        // 초점 제어
        public void SetFocus(int inout, int ch)
        {
            commandMC.reqSetFocus(inout, ch);
        }

        // 옵션 불러오기 요청
        public void SendReqRemoteOption()
        {
            commandMC.reqRemoteOptionInfo();
            // Setting 0 here lets the next CCSTAT_OPT_RECV from getOptStatus count as a change,
            // even if the previous reply left that status in place.
            lastoptstat = 0;
        }

        // 이하는 옵션들을 받아서 DVR로 보내주는 함수
        public void SendSysinfo(SystemInfo sys)
        {
           
            commandMC.setLANG(0); // 임시 대응인데 우선은 영어로 Hard Coding
            commandMC.setTimeFMT(sys.m_SETUP_TIME_FMT);
            commandMC.setDateFMT(sys.m_SETUP_DATE_FMT);
            // In this method and each Send*info method below, the setters first stage values on
            // commandMC, and the final set*info call comes last. Here only the time and date
            // formats of sys are used; language is fixed to 0.
            commandMC.setSysinfo();
        }

        /// <summary>
        /// Only these six display fields are sent; any other DisplayInfo fields are ignored.
        /// </summary>
        public void SendDispinfo(DisplayInfo dis)
        {
            
            commandMC.setTimeDateDisp(dis.m_SETUP_TIMEDATE_DISP);
            commandMC.setPopupEnable(dis.m_SETUP_POPUP_ENABLE);
            commandMC.setBrightness(dis.m_SETUP_BRIGHTNESS);
            commandMC.setContrast(dis.m_SETUP_CONTRAST);
            commandMC.setSEQDWellTime(dis.m_SETUP_SEQDWELL_TIME);
            commandMC.setSpotTime(dis.m_SETUP_SPOT_TIME);
            commandMC.setDispinfo();
        }

        public void SendCaminfo(CameraInfo cam)
        {

            commandMC.setCAMID(cam.m_SETUP_CAMID);
            commandMC.setPTZType(cam.m_SETUP_PTZTYPE);
            commandMC.setCaminfo();

        }

        /// <summary>
        /// Nine record fields are staged in this order before setRecinfo.
        /// </summary>
        public void SendRecordinfo(RecordInfo rec)
        {
            commandMC.setStopKey(rec.m_SETUP_REC_STOPKEY);
            commandMC.setWaterMark(rec.m_SETUP_REC_WATERMARK);
            commandMC.setResolution(rec.m_SETUP_REC_RESOLUTION);
            commandMC.setUse(rec.m_SETUP_REC_USE);
            commandMC.setQuality(rec.m_SETUP_REC_QUALITY);
            commandMC.setFrameRate(rec.m_SETUP_REC_FRAMERATE);
            commandMC.setSoundOn(rec.m_SETUP_REC_SOUNDON);
            commandMC.setDelLock(rec.m_SETUP_REC_DELLOCK);
            commandMC.setSCHUse(rec.m_SETUP_REC_SCHUSE);
            commandMC.setRecinfo();
        }

        public void SendMotioninfo(MotionInfo mot)
        {

            commandMC.setEventArea(mot.m_SETUP_EVENTREC_AREA);
            commandMC.setMotinfo();
        }

        /// <summary>
        /// All twelve event-record fields are staged before setEvtinfo.
        /// </summary>
        public void SendEvtinfo(EventInfo evt)
        {
            commandMC.setRecQuality(evt.m_SETUP_EVTREC_QUALITY);
            commandMC.setFrame(evt.m_SETUP_EVTREC_FRAME);
            commandMC.setEnable(evt.m_SETUP_EVTREC_ENABLE);
            commandMC.setType(evt.m_SETUP_EVTREC_TYPE);
            commandMC.setPreRec(evt.m_SETUP_EVTREC_PRE_REC);
            commandMC.setRecDelLock(evt.m_SETUP_EVTREC_DELETE_LOCK);
            commandMC.setSensitivity(evt.m_SETUP_EVTREC_SENSITIVITY);
            commandMC.setSensor(evt.m_SETUP_EVTREC_SENSOR);
            commandMC.setAlarmIn(evt.m_SETUP_EVTREC_ALARM_IN);
            commandMC.setOut(evt.m_SETUP_EVTREC_OUT);
            commandMC.setBuzzer(evt.m_SETUP_EVTREC_BUZZER);
            commandMC.setDuration(evt.m_SETUP_EVTREC_DURATION);
            commandMC.setEvtinfo();
        }

        public void SendWeekinfo(WeeklyInfo week)
        {
            commandMC.setSCHWeeky(week.m_SETUP_REC_SCHWEEKY);
            commandMC.setWkinfo();
        }

        public void SendMonthinfo(MonthlyInfo mon)
        {
            commandMC.setSCHMonthy(mon.m_SETUP_REC_SCHMONTHY);
            commandMC.setMoninfo();
        }

        /// <summary>
        /// Only the overwrite flag is sent. The free and total sizes read in SetHddInfo are
        /// read-only here.
        /// </summary>
        public void SendHddinfo(HDDInfo hdd)
        {
            commandMC.setOverWrite(hdd.m_SETUP_HDD_OVERWRITE);
            commandMC.setHDDinfo();
        }

        public void Sendsubinfo(SubUserInfo sub)
        {
            commandMC.setsuid(sub.suid);
            commandMC.setsetup(sub.susetup);
            commandMC.setsearch(sub.susearch);
            commandMC.setptz(sub.suptz);
            commandMC.setnet(sub.sunet);
            commandMC.settimeout(sub.sutout);
            commandMC.setSubinfo();
        }

        public void SetServer(string ServerAddress, int port)
        {
            commandMC.setServerInfo(ServerAddress, port);

        }

        // 근거리 내부에서 로그인 성공, 실패 여부, 연결 끊김 여부를 이벤트로 날려주기 위한 함수
        private void checkStat_Tick(object sender, EventArgs e)
        {
            // Four statuses are checked one after another on each tick, and each one raises at
            // most one event. A code that matches none of the branches still updates laststat but
            // raises nothing.
            int currentstat = commandMC.getStatus();
            if (laststat != currentstat)
            {
                // laststat is stored before the event is raised, so whatever a handler changes,
                // for example Reset setting it to -1, is what the next tick compares against.
                laststat = currentstat;
                if (currentstat == (int)CCSTAT.CCSTAT_CONNFAIL)
                {
                    if (ConnectionFailed != null)
                        ConnectionFailed(this, new EventArgs());
                }
                else if (currentstat == (int)CCSTAT.CCSTAT_CONNSUCC)
                {
                    if (ConnectionEstablished != null)
                        ConnectionEstablished(this, new EventArgs());
                }
                else if (currentstat == (int)CCSTAT.CCSTAT_CONNLOST)
                {
                    if (ConnectionLost != null)
                        ConnectionLost(this, new EventArgs());
                }
                else if (currentstat == (int)CCSTAT.CCSTAT_LOGINFAIL)
                {
                    if (LoginFailed != null)
                        LoginFailed(this, new EventArgs());
                }
                else if (currentstat == (int)CCSTAT.CCSTAT_LOGINSUCC)
                {
                    if (LoginSuccess != null)
                        LoginSuccess(this, new EventArgs());
                }
            }
            currentstat = commandMC.getPBStatus();
            if (lastpbstat != currentstat)
            {
                // Works the same way as the connection status, but uses lastpbstat and the
                // playback and search-result events.
                lastpbstat = currentstat;
                if (currentstat == (int)CCSTAT.CCSTAT_PBEND)
                {
                    if (PlaybackEnd != null)
                        PlaybackEnd(this, new EventArgs());
                }
                else if (currentstat == (int)CCSTAT.CCSTAT_PBFAIL)
                {
                    if (PlaybackFail != null)
                        PlaybackFail(this, new EventArgs());
                }
                else if (currentstat == (int)CCSTAT.CCSTAT_PBHOUR)
                {
                    if (HourListReceived != null)
                        HourListReceived(this, new EventArgs());
                }
                else if (currentstat == (int)CCSTAT.CCSTAT_PBMINUTE)
                {
                    if (MinuteListReceived != null)
                        MinuteListReceived(this, new EventArgs());
                }
                else if (currentstat == (int)CCSTAT.CCSTAT_PBDAYFULL)
                {
                    if (DayFullReceived != null)
                        DayFullReceived(this, new EventArgs());
                }

            }
            // Unlike the other checks, the event fires before lastsysver is updated, so a handler
            // that calls getChannel during DVRTypeChanged gets the old version.
            int tempsysver = commandMC.getSystemVersion();
            if (lastsysver != tempsysver)
            {
                if (DVRTypeChanged != null)
                    DVRTypeChanged(this, new DVRTypeArgs(tempsysver));
                lastsysver = tempsysver;
            }

            currentstat = commandMC.getOptStatus();
            if (lastoptstat != currentstat)
            {
                lastoptstat = currentstat;
                if (currentstat == (int)CCSTAT.CCSTAT_OPT_RECV)
                {
                    // opt is created even when no one is subscribed. Its sections are filled only
                    // when OptionReceived has a handler, otherwise they keep their earlier values
                    // or stay null.
                    if (opt == null)
                        opt = new DVROptionArgs();
                    if (OptionReceived != null)
                    {
                        SetSysInfo();
                        SetDispInfo();
                        SetCamInfo();
                        SetRecInfo();
                        SetMotInfo();
                        SetEvtInfo();
                        SetWeekInfo();
                        SetMonthInfo();
                        SetHddInfo();
                        SetSubInfo();
                        OptionReceived(this, opt);
                    }
                    Console.WriteLine(currentstat);
                }
            }
        }

        /// <summary>
        /// Reads whatever option values commandMC holds right now, without waiting for
        /// CCSTAT_OPT_RECV. It fills opt even when no handler is subscribed.
        /// </summary>
        public void GetDirectOption()
        {
            if (opt == null)
                opt = new DVROptionArgs();
            SetSysInfo();
            SetDispInfo();
            SetCamInfo();
            SetRecInfo();
            SetMotInfo();
            SetEvtInfo();
            SetWeekInfo();
            SetMonthInfo();
            SetHddInfo();
            SetSubInfo();
            if (OptionReceived != null)
                OptionReceived(this, opt);
        }

        // 받은 옵션을 이벤트 핸들러로 보내기 위한 함수들
        public void SetSysInfo()
        {
            // A new SystemInfo is built on each call, so a handler that kept the previous
            // opt.sysinfo keeps the old values. The same holds for every Set*Info below.
            SystemInfo tempsys = new SystemInfo();

            tempsys.m_SETUP_LANG = this.commandMC.getLANG();
            tempsys.m_SETUP_PASSWD = this.commandMC.getPassWord();
            tempsys.m_SETUP_VIDEO_FMT = this.commandMC.getVideoFMT();
            tempsys.m_SETUP_TIME_FMT = this.commandMC.getTimeFMT();
            tempsys.m_SETUP_DATE_FMT = this.commandMC.getDateFMT();
            tempsys.m_SETUP_VERSION_INFO = this.commandMC.getVersionInfo();

            opt.sysinfo = tempsys;
        }

        public void SetDispInfo()
        {
            DisplayInfo tempdisp = new DisplayInfo();

            tempdisp.m_SETUP_BRIGHTNESS = this.commandMC.getBrightness();
            tempdisp.m_SETUP_CONTRAST = this.commandMC.getContrast();
            tempdisp.m_SETUP_POPUP_ENABLE = this.commandMC.getPopupEnable();

            tempdisp.m_SETUP_SEQDWELL_TIME = this.commandMC.getSEQDWellTime();
            tempdisp.m_SETUP_SPOT_TIME = this.commandMC.getSpotTime();
            tempdisp.m_SETUP_TIMEDATE_DISP = this.commandMC.getTimeDateDisp();

            opt.dispinfo = tempdisp;
        }

        public void SetCamInfo()
        {
            CameraInfo tempcam = new CameraInfo();

            tempcam.m_SETUP_CAMID = this.commandMC.getCAMID();
            tempcam.m_SETUP_PTZTYPE = this.commandMC.getPTZType();

            opt.caminfo = tempcam;
        }

        public void SetRecInfo()
        {
            RecordInfo temprec = new RecordInfo();

            temprec.m_SETUP_REC_DELLOCK = this.commandMC.getDelLock();
            temprec.m_SETUP_REC_FRAMERATE = this.commandMC.getFrameRate();
            temprec.m_SETUP_REC_QUALITY = this.commandMC.getQuality();
            temprec.m_SETUP_REC_RESOLUTION = this.commandMC.getResolution();
            temprec.m_SETUP_REC_SOUNDON = this.commandMC.getSoundOn();
            temprec.m_SETUP_REC_USE = this.commandMC.getUse();
            temprec.m_SETUP_REC_STOPKEY = this.commandMC.getStopKey();
            temprec.m_SETUP_REC_SCHUSE = this.commandMC.getSCHUse();
            temprec.m_SETUP_REC_WATERMARK = this.commandMC.getWaterMark();

            opt.recinfo = temprec;
        }

        public void SetMotInfo()
        {
            MotionInfo tempmot = new MotionInfo();

            tempmot.m_SETUP_EVENTREC_AREA = this.commandMC.getEventArea();

            opt.motinfo = tempmot;
        }

        public void SetEvtInfo()
        {
            EventInfo tempevt = new EventInfo();
            tempevt.m_SETUP_EVTREC_ALARM_IN = this.commandMC.getAlarmIn();
            tempevt.m_SETUP_EVTREC_BUZZER = this.commandMC.getBuzzer();
            tempevt.m_SETUP_EVTREC_DELETE_LOCK = this.commandMC.getRecDelLock();
            tempevt.m_SETUP_EVTREC_DURATION = this.commandMC.getDuration();
            tempevt.m_SETUP_EVTREC_ENABLE = this.commandMC.getEnable();
            tempevt.m_SETUP_EVTREC_FRAME = this.commandMC.getFrame();
            tempevt.m_SETUP_EVTREC_OUT = this.commandMC.getOut();
            tempevt.m_SETUP_EVTREC_PRE_REC = this.commandMC.getPreRec();
            tempevt.m_SETUP_EVTREC_QUALITY = this.commandMC.getRecQuality();
            tempevt.m_SETUP_EVTREC_SENSITIVITY = this.commandMC.getSensitivity();
            tempevt.m_SETUP_EVTREC_SENSOR = this.commandMC.getSensor();
            tempevt.m_SETUP_EVTREC_TYPE = this.commandMC.getType();

            opt.evtinfo = tempevt;
        }

        public void SetWeekInfo()
        {
            WeeklyInfo tempweek = new WeeklyInfo();

            tempweek.m_SETUP_REC_SCHWEEKY = this.commandMC.getSCHWeeky();

            opt.weekinfo = tempweek;
        }

        public void SetMonthInfo()
        {
            MonthlyInfo tempmonth = new MonthlyInfo();

            tempmonth.m_SETUP_REC_SCHMONTHY = this.commandMC.getSCHMonthy();

            opt.monthinfo = tempmonth;
        }

        public void SetHddInfo()
        {
            HDDInfo temphdd = new HDDInfo();

            // Free and total size are read back here, but SendHddinfo sends only the overwrite
            // flag.
            temphdd.m_SETUP_HDD_FREESIZE = this.commandMC.getHDDFree();
            temphdd.m_SETUP_HDD_OVERWRITE = this.commandMC.getOverWrite();
            temphdd.m_SETUP_HDD_TOTALSIZE = this.commandMC.getHDDTotal();

            opt.hddinfo = temphdd;
        }

        public void SetSubInfo()
        {
            // Reads back the same six sub-user fields that Sendsubinfo stages.
            SubUserInfo tempsub = new SubUserInfo();

            tempsub.suid = this.commandMC.getsuid();
            tempsub.sunet = this.commandMC.getnet();
            tempsub.suptz = this.commandMC.getptz();
            tempsub.susearch = this.commandMC.getsearch();
            tempsub.susetup = this.commandMC.getsetup();
            tempsub.sutout = this.commandMC.gettimeout();

            opt.subinfo = tempsub;
        }

        public void setMotioned_Ch(int idx)
        {
            // Passes idx to commandMC, whose getMotioned_Ch result is what tmrDetection_Tick
            // checks against -1.
            commandMC.setMotioned_Ch(idx);
        }

        public void setAlarmed_Ch(int idx)
        {
            commandMC.setAlarmed_Ch(idx);
        }

        private void CommandControl_Resize(object sender, EventArgs e)
        {
            // Resize and SizeChanged both pin the size. Setting it again inside the handler gives
            // the same 30 by 30, so the size does not change further.
            this.Width = 30;
            this.Height = 30;
        }

        private void CommandControl_SizeChanged(object sender, EventArgs e)
        {
            this.Width = 30;
            this.Height = 30;
        }

        // 알람과 모션에 대한 이벤트 핸들러를 보내주기 위해 모니터링을 하는 부분
        private void tmrDetection_Tick(object sender, EventArgs e)
        {
            // While the stream is connected, each 500 ms tick raises AlarmDetected or
            // MotionDetected whenever the getter returns anything other than -1. Nothing here
            // clears the value, so the event keeps firing on every tick until commandMC reports
            // -1.
            if (isStreamConnected)
            {
                if (commandMC.getAlarmed_Ch() != -1)
                {
                    // The getter is called a second time here, and that second result is the one
                    // stored in AlarmCh.
                    AlarmCh = commandMC.getAlarmed_Ch();
                    if (AlarmDetected != null)
                        AlarmDetected(this, new EventArgs());
                }
                if (commandMC.getMotioned_Ch() != -1)
                {
                    MotionCh = commandMC.getMotioned_Ch();
                    if (MotionDetected != null)
                        MotionDetected(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Disposing frees the timers through components. It does not stop the threads or
        /// commandMC; StopThread does that.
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
        /// Both timers are set to 500 ms but left disabled. The control's size is fixed at 30 by
        /// 30, and the resize handlers keep it there.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.checkStat = new System.Windows.Forms.Timer(this.components);
            this.tmrDetection = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // checkStat
            // 
            this.checkStat.Interval = 500;
            this.checkStat.Tick += new EventHandler(this.checkStat_Tick);
            // 
            // tmrDetection
            // 
            this.tmrDetection.Interval = 500;
            this.tmrDetection.Tick += new EventHandler(this.tmrDetection_Tick);
            // 
            // CommandControl
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "CommandControl";
            this.Size = new Size(30, 30);
            this.Load += new EventHandler(this.CommandControl_Load);
            this.SizeChanged += new EventHandler(this.CommandControl_SizeChanged);
            this.Resize += new EventHandler(this.CommandControl_Resize);
            this.ResumeLayout(false);
        }
    }
}
