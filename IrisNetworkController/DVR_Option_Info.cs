/*
 * Carries recorder information from the network layer to an upper layer as event arguments:
 * DVRTypeArgs wraps a single integer, and DVROptionArgs bundles ten setting structs that group the
 * recorder's options by area. A DVROptionArgs constructor builds every struct and marks each field
 * as unset, using -1 for numbers and null for arrays. Whoever raises the event fills the fields in
 * afterwards, and a handler reads them, checking for those markers before using a value.
 */
using System;
using System.Net.Sockets;

namespace IrisNetworkController
{
    // Class for Main DVR Type : to be notified to upper layer
    public class DVRTypeArgs : EventArgs
    {
        /// <summary>
        /// Holds the system version reply, the recorder's channel count, passed to the upper layer.
        /// </summary>
        private int dvrtype;

        // Constructor
        public DVRTypeArgs(int id)
        {
            dvrtype = id;
        }

        /// <summary>
        /// Read-only; the value is fixed by the constructor and cannot change afterwards.
        /// </summary>
        public int DVRType
        {
            get { return dvrtype; }
        }
    }

    // DVR Option Event Args
    public class DVROptionArgs : EventArgs
    {
        // Each structure
        public SystemInfo sysinfo;
        /// <summary>
        /// These are public fields of struct type, so args.dispinfo.m_SETUP_SPOT_TIME = 5 changes
        /// the stored struct in place. Copying a struct into a local and changing it leaves the
        /// args untouched unless it is assigned back.
        /// </summary>
        public DisplayInfo dispinfo;
        public CameraInfo caminfo;
        public RecordInfo recinfo;
        public MotionInfo motinfo;
        public EventInfo evtinfo;
        public WeeklyInfo weekinfo;
        public MonthlyInfo monthinfo;
        public HDDInfo hddinfo;
        public SubUserInfo subinfo;

        // Constructor
        public DVROptionArgs()
        {
            // Runs on every construction, so a new instance never exposes a struct with plain
            // default values.
            InitializeOptMe();
        }

        private void InitializeOptMe()
        {
            sysinfo = new SystemInfo();
            dispinfo = new DisplayInfo();
            caminfo = new CameraInfo();
            recinfo = new RecordInfo();
            motinfo = new MotionInfo();
            evtinfo = new EventInfo();
            weekinfo = new WeeklyInfo();
            monthinfo = new MonthlyInfo();
            hddinfo = new HDDInfo();
            subinfo = new SubUserInfo();

            // Default struct fields would be 0, which could pass for a real setting; -1 lets a
            // reader tell "never filled" from an actual zero.
            sysinfo.m_SETUP_VIDEO_FMT = -1;
            sysinfo.m_SETUP_TIME_FMT = -1;
            sysinfo.m_SETUP_LANG = -1;
            sysinfo.m_SETUP_DATE_FMT = -1;
            // Array fields start null, so any reader must check for null before indexing. The
            // array sizes are set entirely by the code that fills them.
            sysinfo.m_SETUP_VERSION_INFO = null;
            sysinfo.m_SETUP_PASSWD = null;
          
            dispinfo.m_SETUP_BRIGHTNESS = null;
            dispinfo.m_SETUP_CONTRAST = null;
            dispinfo.m_SETUP_POPUP_ENABLE = -1;
            dispinfo.m_SETUP_SEQDWELL_TIME = -1;
            dispinfo.m_SETUP_SPOT_TIME = -1;
            dispinfo.m_SETUP_TIMEDATE_DISP = -1;

            // CAMID is a rectangular two-dimensional array; like the other arrays it has no size
            // until assigned.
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
            
            // A three-dimensional array; null until the sender allocates it with its own
            // dimensions.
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

            // The HDD sizes are floats but take the same -1 marker, so a disk reporting 0 free
            // space is not mistaken for an unfilled value.
            hddinfo.m_SETUP_HDD_FREESIZE = -1;
            hddinfo.m_SETUP_HDD_OVERWRITE = -1;
            hddinfo.m_SETUP_HDD_TOTALSIZE = -1;

            // Every sub-user array starts null, including the two-dimensional suid.
            subinfo.suid = null;
            subinfo.sunet = null;
            subinfo.suptz = null;
            subinfo.susearch = null;
            subinfo.susetup = null;
            subinfo.sutout = null;        
        }
    }

    /// <summary>
    /// A value type: copying a SystemInfo copies its int fields, but both copies share the same
    /// m_SETUP_PASSWD and m_SETUP_VERSION_INFO arrays. Writing an element through one copy is
    /// therefore seen through the other.
    /// </summary>
    public struct SystemInfo
    {
        public int m_SETUP_LANG;
        public int m_SETUP_VIDEO_FMT;
        public byte[] m_SETUP_PASSWD;
        public int m_SETUP_TIME_FMT;
        public int m_SETUP_DATE_FMT;
        public byte[] m_SETUP_VERSION_INFO;
    }

    public struct DisplayInfo
    {
        public byte[] m_SETUP_BRIGHTNESS;
        public byte[] m_SETUP_CONTRAST;
        public int m_SETUP_SEQDWELL_TIME;
        public int m_SETUP_SPOT_TIME;
        public int m_SETUP_TIMEDATE_DISP;
        public int m_SETUP_POPUP_ENABLE;
    }

    public struct CameraInfo
    {
        public byte[,] m_SETUP_CAMID;   
        public byte[] m_SETUP_PTZTYPE;
    }

    public struct RecordInfo
    {
        public int m_SETUP_REC_STOPKEY;
        public int m_SETUP_REC_WATERMARK;
        public byte[] m_SETUP_REC_RESOLUTION;
        public byte[] m_SETUP_REC_USE;
        public byte[] m_SETUP_REC_QUALITY;
        public byte[] m_SETUP_REC_FRAMERATE;
        public byte[] m_SETUP_REC_SOUNDON;
        public byte[] m_SETUP_REC_DELLOCK;
        public int m_SETUP_REC_SCHUSE;
    }

    public struct MotionInfo
    {
        /// <summary>
        /// Indexed with three subscripts, for example area[i, j, k]; the bounds depend on how the
        /// array was allocated.
        /// </summary>
        public byte[,,] m_SETUP_EVENTREC_AREA;
    }

    public struct EventInfo
    {
        public byte[] m_SETUP_EVTREC_QUALITY;
        public byte[] m_SETUP_EVTREC_FRAME;
        public byte[] m_SETUP_EVTREC_ENABLE;
        public byte[] m_SETUP_EVTREC_TYPE;
        public byte[] m_SETUP_EVTREC_PRE_REC;
        public byte[] m_SETUP_EVTREC_DELETE_LOCK;
        public byte[] m_SETUP_EVTREC_SENSITIVITY;
        public byte[] m_SETUP_EVTREC_SENSOR;
        public byte[] m_SETUP_EVTREC_ALARM_IN;
        public byte[] m_SETUP_EVTREC_OUT;
        public byte[] m_SETUP_EVTREC_BUZZER;
        public byte[] m_SETUP_EVTREC_DURATION;
    }

    public struct WeeklyInfo
    {
        public byte[,] m_SETUP_REC_SCHWEEKY;
    }

    public struct MonthlyInfo
    {
        public byte[,] m_SETUP_REC_SCHMONTHY;
    }

    /// <summary>
    /// Sizes are held as floats, so fractional values survive; no unit is fixed here.
    /// </summary>
    public struct HDDInfo
    {
        public float m_SETUP_HDD_TOTALSIZE;
        public float m_SETUP_HDD_FREESIZE;
        public int m_SETUP_HDD_OVERWRITE;              
    }

    /// <summary>
    /// Groups one two-dimensional array with five one-dimensional arrays; all six start out null.
    /// </summary>
    public struct SubUserInfo
    {
        public byte[,] suid;
        public byte[] susetup;
        public byte[] susearch;
        public byte[] suptz;
        public byte[] sunet;
        public byte[] sutout;    
    }
}
