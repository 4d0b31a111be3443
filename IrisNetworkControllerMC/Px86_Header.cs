namespace IrisNetworkControllerMC
{
    /// <summary>
    /// Command connection states. No member is 0; getPBStatus returns 0 after clearing an hour or
    /// minute result.
    /// </summary>
    public enum CCSTAT:short
    {
        CCSTAT_PBDAYFULL = 12,
        CCSTAT_OPT_RECV = 11,
        CCSTAT_PBFAIL =10, 
        CCSTAT_PBEND = 9,
        CCSTAT_PBMINUTE = 8,
        CCSTAT_PBHOUR = 7,
        CCSTAT_LOGINFAIL = 6,
        CCSTAT_LOGINSUCC = 5,
        CCSTAT_CONNLOST = 4,
        CCSTAT_CONNSUCC = 3,
        CCSTAT_CONNFAIL = 2,
        CCSTAT_WAIT = 1,
    };

    /// <summary>
    /// Stream states. TIMEOUT is 0, so an unset status reads as timeout.
    /// </summary>
    public enum SCSTAT:short
    {
        SCSTAT_STREAMING = 5,
        SCSTAT_CONNLOST = 4,
        SCSTAT_CONNSUCC = 3,
        SCSTAT_CONNFAIL = 2,
        SCSTAT_WAIT = 1,
        SCSTAT_TIMEOUT = 0,
    };
}

namespace IrisNetworkControllerMC
{
    /// <summary>
    /// Every packet on the command and stream links: this header as PrepareHeader fills it, the
    /// body length in bytes, then the body. All numbers are little-endian.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    public struct cs_pkt_header_t
    {
        public byte id1, id2, id3, id4, id5, id6;
        public byte iris1, iris2;
        public int command;  // CSCMD
        public int notCommand;  // ~command
        public int length;  // body bytes that follow
    }

    /// <summary>
    /// Command codes (cs_pkt_header_t.command) and their bodies. Command link: base port + 17 (TCP).
    /// Stream link of channel i (1-based): base port + i (TCP). Audio: UDP, see AUDIO_START.
    /// </summary>
    public enum CSCMD : int
    {
        LOGIN = 1,          // to DVR: id[16], password[16] (ASCII, zero padded); reply: int ok (1/0), int session id
        SYSVER = 2,         // to DVR: empty; reply: int channel count, int firmware version
        FRAMERATE = 3,      // to DVR: int session id, int I-frames only (1/0)
        OPTION = 4,         // to DVR: empty; reply: the ten OPT_* groups, then OPTION with an empty body
        OPT_SYS = 10,       // both ways, one settings group; layouts in OptionLayout
        OPT_DISP = 11,
        OPT_CAM = 12,
        OPT_REC = 13,
        OPT_MOT = 14,
        OPT_EVT = 15,
        OPT_WEEK = 16,
        OPT_MONTH = 17,
        OPT_HDD = 18,
        OPT_SUB = 19,
        PB_DAY = 20,        // to DVR: int year, month, day; reply: byte[24], 1 for each hour with recordings
        PB_HOUR = 21,       // to DVR: int year, month, day, hour; reply: byte[16 * 60], [channel, minute]
        PB_DAYFULL = 22,    // to DVR: int year, month, day; reply: byte[24 * 16 * 60], [hour, channel, minute]
        PB_START = 23,      // to DVR: int year, month, day, hour, minute, second, channel mask (bit i-1 = channel i)
        PB_STOP = 24,       // to DVR: empty
        PB_END = 25,        // from DVR: empty, the playback reached the end of its span
        PB_FAIL = 26,       // from DVR: empty, nothing recorded at the asked time
        PTZ = 30,           // to DVR: int code, int channel
        FOCUS = 31,         // to DVR: int in/out code, int channel
        MOTION = 40,        // from DVR: int channel (0-based)
        ALARM = 41,         // from DVR: int channel (0-based)
        AUDIO_START = 50,   // to DVR: int channel, int UDP port the client listens on; the DVR then sends AudioFormat datagrams there
        AUDIO_STOP = 51,    // to DVR: empty
        MIC_START = 52,     // to DVR: empty; the client then sends AudioFormat datagrams to UDP base port + 17
        MIC_STOP = 53,      // to DVR: empty
        STREAM_JOIN = 60,   // stream link, to DVR: int session id, int channel, int playback (1/0)
        FRAME = 61,         // stream link, from DVR: the frame body, see FrameLayout
    }

    /// <summary>
    /// A frame body on the stream link: uint seconds since 1970 UTC, int milliseconds, int I-frame
    /// (1/0), then the H.264 Annex B bytes. A download file is a run of records, each an int length
    /// followed by a frame body of that length, as it came from the DVR.
    /// </summary>
    public static class FrameLayout
    {
        public const int HEADER = 12;
        public const int SEC_OFFSET = 0;
        public const int MSEC_OFFSET = 4;
        public const int KEY_OFFSET = 8;
    }

    /// <summary>
    /// Audio on the wire: 8 kHz, 16-bit, mono PCM, 320 bytes (20 ms) a datagram.
    /// </summary>
    public static class AudioFormat
    {
        public const int RATE = 8000;
        public const int BITS = 16;
        public const int CHANNELS = 1;
        public const int PACKET = 320;
    }

    /// <summary>
    /// Bodies of the settings groups, field by field in this order: ints and floats take 4 bytes,
    /// arrays their bytes, multi-dimensional arrays row by row.
    /// OPT_SYS: LANG, VIDEO_FMT, PASSWD[32], TIME_FMT, DATE_FMT, VERSION_INFO[32].
    /// OPT_DISP: BRIGHTNESS[16], CONTRAST[16], SEQDWELL_TIME, SPOT_TIME, TIMEDATE_DISP, POPUP_ENABLE.
    /// OPT_CAM: CAMID[16, 16] (ASCII, zero padded), PTZTYPE[16].
    /// OPT_REC: STOPKEY, WATERMARK, RESOLUTION[16], USE[16], QUALITY[16], FRAMERATE[16], SOUNDON[16], DELLOCK[16], SCHUSE.
    /// OPT_MOT: EVENTREC_AREA[16, 10, 11].
    /// OPT_EVT: QUALITY, FRAME, ENABLE, TYPE, PRE_REC, DELETE_LOCK, SENSITIVITY, SENSOR, ALARM_IN, OUT, BUZZER, DURATION, each [16].
    /// OPT_WEEK: SCHWEEKY[7, 24]. OPT_MONTH: SCHMONTHY[31, 24].
    /// OPT_HDD: float TOTALSIZE, float FREESIZE, int OVERWRITE.
    /// OPT_SUB: suid[10, 16], setup[10], search[10], ptz[10], net[10], timeout[10].
    /// </summary>
    public static class OptionLayout
    {
        public static readonly int[] Size = { 80, 48, 272, 108, 1760, 192, 168, 744, 12, 210 };
    }
}
