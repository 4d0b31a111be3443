/*
 * Talks to a DVR over a TCP command link and over UDP for audio in both directions. SendPacket
 * frames each request as a 20-byte header plus a body, and most bodies are built from the cached
 * settings fields. CommandThread runs on its own thread, reads the DVR's replies and events, and
 * hands them to HandlePacket, which stores them in the fields and status values that callers poll
 * through the getters. setServerInfo must be called first, because CommandThread and
 * AudioSendThread both read the stored address. reqAudioStart binds the socket that
 * AudioRecvThread reads and plays through NAudio, while AudioSendThread captures the microphone
 * and sends 320-byte datagrams.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using NAudio.Wave;

namespace IrisNetworkControllerMC
{
    /// <summary>
    /// Caches the recorder's settings as plain fields and owns the command and audio sockets, the
    /// unmanaged server address and the NAudio devices. Array getters return the stored array
    /// itself, not a copy, and array setters keep the caller's array, so a change made to it later
    /// alters the cached settings.
    /// </summary>
    public class CommandMC : IDisposable
    {
        /// <summary>
        /// Winsock values for an IPv4 UDP socket: address family 2, datagram type 2, protocol 17.
        /// </summary>
        internal const int AF_INET = 2;
        private const int SOCK_DGRAM = 2;
        private const int IPPROTO_UDP = 17;
        /// <summary>
        /// TCP values (stream type 1, protocol 6) for the command link. They are internal, like
        /// AF_INET, so StreamMC opens its stream links with the same constants.
        /// </summary>
        internal const int SOCK_STREAM = 1;
        internal const int IPPROTO_TCP = 6;
        /// <summary>
        /// Socket handles are kept as uint, so the all-ones failure handle is compared as
        /// uint.MaxValue.
        /// </summary>
        private const uint INVALID_SOCKET = uint.MaxValue;

        /// <summary>
        /// The OPT_SYS group. HandlePacket fills these from the reply in layout order, and
        /// setSysinfo writes them back in that same order. The two arrays stay null until the first
        /// reply or a setter assigns them.
        /// </summary>
        private int m_SETUP_LANG;
        private int m_SETUP_VIDEO_FMT;
        private byte[] m_SETUP_PASSWD;
        private int m_SETUP_TIME_FMT;
        private int m_SETUP_DATE_FMT;
        private byte[] m_SETUP_VERSION_INFO;

        /// <summary>
        /// The OPT_DISP group, read by HandlePacket and sent back by setDispinfo.
        /// </summary>
        private byte[] m_SETUP_BRIGHTNESS;
        private byte[] m_SETUP_CONTRAST;
        private int m_SETUP_SEQDWELL_TIME;
        private int m_SETUP_SPOT_TIME;
        private int m_SETUP_TIMEDATE_DISP;
        private int m_SETUP_POPUP_ENABLE;

        /// <summary>
        /// The OPT_REC group. The six byte arrays lie between the two leading ints and SCHUSE,
        /// which is the order both HandlePacket and setRecinfo follow.
        /// </summary>
        private int m_SETUP_REC_STOPKEY;
        private int m_SETUP_REC_WATERMARK;
        private byte[] m_SETUP_REC_RESOLUTION;
        private byte[] m_SETUP_REC_USE;
        private byte[] m_SETUP_REC_QUALITY;
        private byte[] m_SETUP_REC_FRAMERATE;
        private byte[] m_SETUP_REC_SOUNDON;
        private byte[] m_SETUP_REC_DELLOCK;
        private int m_SETUP_REC_SCHUSE;

        /// <summary>
        /// OPT_MOT holds only the [16, 10, 11] area array. The EVTREC arrays after it make up the
        /// OPT_EVT group, twelve 16-byte arrays in this order.
        /// </summary>
        private byte[,,] m_SETUP_EVENTREC_AREA;
        private byte[] m_SETUP_EVTREC_QUALITY;
        private byte[] m_SETUP_EVTREC_FRAME;
        private byte[] m_SETUP_EVTREC_ENABLE;
        private byte[] m_SETUP_EVTREC_TYPE;
        private byte[] m_SETUP_EVTREC_PRE_REC;
        private byte[] m_SETUP_EVTREC_DELETE_LOCK;
        private byte[] m_SETUP_EVTREC_SENSITIVITY;
        private byte[] m_SETUP_EVTREC_SENSOR;
        private byte[] m_SETUP_EVTREC_ALARM_IN;
        private byte[] m_SETUP_EVTREC_OUT;
        private byte[] m_SETUP_EVTREC_BUZZER;
        private byte[] m_SETUP_EVTREC_DURATION;

        /// <summary>
        /// Weekly ([7, 24]) and monthly ([31, 24]) schedules, each sent as its own group, OPT_WEEK
        /// or OPT_MONTH.
        /// </summary>
        private byte[,] m_SETUP_REC_SCHWEEKY;
        private byte[,] m_SETUP_REC_SCHMONTHY;

        /// <summary>
        /// The OPT_HDD group. The two sizes have no setters, so setHDDinfo returns whatever the
        /// last reply held.
        /// </summary>
        private float m_SETUP_HDD_TOTALSIZE;
        private float m_SETUP_HDD_FREESIZE;
        private int m_SETUP_HDD_OVERWRITE;
	
        /// <summary>
        /// The OPT_SUB group: a [10, 16] array and five 10-byte arrays.
        /// </summary>
        private byte[,] suid;
        private byte[] susetup;
        private byte[] susearch;
        private byte[] suptz;
        private byte[] sunet;
        private byte[] sutout;

        /// <summary>
        /// Both are -1 until the first ALARM or MOTION event, and each later event overwrites the
        /// value with the newest channel.
        /// </summary>
        private int Alarmed_Ch = -1;
        private int Motioned_Ch = -1;

        /// <summary>
        /// Playback query results. Each reply replaces the array with a newly allocated one, so an
        /// array a caller already holds keeps the older data.
        /// </summary>
        private byte[] m_DAYTIME;
        private byte[,] m_PBDATA;
        private byte[,,] m_DAYFULL;
        private byte[,] m_SETUP_CAMID;
        private byte[] m_SETUP_PTZTYPE;

        /// <summary>
        /// Handles returned by the native socket call. Each is closed in ReleaseResources or by the
        /// matching ...ThreadKill method.
        /// </summary>
        private unsafe uint cmdSocket;
        private unsafe uint audioRecvSocket;
        private unsafe uint audioSendSocket;

        /// <summary>
        /// ANSI copy of the host string in the unmanaged heap, owned by this instance. It is freed
        /// before being replaced in setServerInfo, and in ReleaseResources.
        /// </summary>
        private unsafe sbyte* serverAddr;
        private int serverPort;

        /// <summary>
        /// Volatile because worker threads write these and callers poll them from other threads.
        /// </summary>
        private volatile int status;
        /// <summary>
        /// pbstatus holds a playback CCSTAT value (7, 8, 9, 10 or 12), or 0 after a request or a
        /// read-once clears it. optstatus becomes 11 when the OPTION reply ends. sysver holds the
        /// channel count from SYSVER and is 0 before that reply.
        /// </summary>
        private volatile int pbstatus;
        private volatile int optstatus = 0;
        private volatile int sysver = 0;

        /// <summary>
        /// Each worker loop runs only while its flag is true. The matching kill method, or
        /// ReleaseResources, clears the flag.
        /// </summary>
        private volatile Boolean isThreadRunning;
        private volatile Boolean isAudioRecvRunning;
        private volatile Boolean isAudioSendRunning;

        /// <summary>
        /// sessionID is 0 until a LOGIN reply arrives. reqFramerate sends whatever value it holds
        /// at that moment.
        /// </summary>
        private volatile int firmVer;
        private volatile int sessionID;

        private Boolean onceMicStart = false;

        /// <summary>
        /// One PACKET of microphone audio, refilled for every datagram AudioSendThread sends.
        /// </summary>
        byte[] managed_sendBuf;
        byte[] managed_VoiceEngineState;
        /// <summary>
        /// The playback chain AudioRecvThread builds: received datagrams go into
        /// bufferedWaveProvider, and waveOutDevice pulls from it.
        /// </summary>
        WaveFormat waveFormat;
        BufferedWaveProvider bufferedWaveProvider;
        WaveOut waveOutDevice;
	    WaveStream waveStream;

        /// <summary>
        /// The capture chain AudioSendThread builds: waveInDevice pushes captured audio into
        /// mic_bufferedWaveProvider, and the send loop drains it one PACKET at a time.
        /// </summary>
        WaveFormat mic_waveFormat;
        BufferedWaveProvider mic_bufferedWaveProvider;
        WaveIn waveInDevice;
        /// <summary>
        /// Null when no download file is open. FinishDownload closes the file and sets this back to
        /// null.
        /// </summary>
        private unsafe _iobuf* fp;
        private Boolean isDown = false;
        /// <summary>
        /// Returns false when the UDP socket cannot be created, true otherwise.
        /// </summary>
        private unsafe Boolean makeConnectionAudioSend(sbyte* address, int port)
        {
            // The socket is a UDP one, so connect sends nothing. It only fixes the default peer,
            // which lets the send calls in AudioSendThread go out without an address.
            audioSendSocket = NativeMethods.socket(AF_INET, SOCK_DGRAM, IPPROTO_UDP);
            if (audioSendSocket == INVALID_SOCKET)
            {
                NativeMethods.closesocket(INVALID_SOCKET);
                return false;
            }

            // inet_addr parses the dotted ANSI text into a network-order address, and htons turns
            // the host-order port into network order.
            uint addr = NativeMethods.inet_addr(address);
            ushort sport = NativeMethods.htons((ushort)port);
            NativeMethods.connect(audioSendSocket, addr, sport);

            return true;
        }

        /// <summary>
        /// Fills the fixed packet preamble: six 0xff bytes, two 0x55 bytes, then the command and
        /// its bitwise complement. For cmd = 3, notCommand holds ~3, which is -4 as an int, so
        /// command ^ notCommand is always -1. Returns the same pointer it was given.
        /// </summary>
        internal static unsafe cs_pkt_header_t* PrepareHeader(cs_pkt_header_t* ptrHeader, int cmd)
        {
            ptrHeader->id1 = 0xff;
            ptrHeader->id2 = 0xff;
            ptrHeader->id3 = 0xff;
            ptrHeader->id4 = 0xff;
            ptrHeader->id5 = 0xff;
            ptrHeader->id6 = 0xff;
            ptrHeader->iris1 = 0x55;
            ptrHeader->iris2 = 0x55;
            // With six 0xff bytes and two 0x55 bytes in front, command sits at byte 8, notCommand
            // at byte 12 and length at byte 16. Those are the offsets CommandThread reads.
            ptrHeader->command = cmd;
            ptrHeader->notCommand = ~cmd;
            return ptrHeader;
        }

        /// <summary>
        /// Sends one packet on the command link. A send on a link that is not up is dropped, as a
        /// failed Winsock send was.
        /// </summary>
        private unsafe void SendPacket(CSCMD cmd, byte[] body)
        {
            // PrepareHeader does not touch length, so it is set here. A 32-byte LOGIN body gives a
            // 20 + 32 = 52-byte packet. Pack = 1 means the struct copied by Marshal.Copy has no
            // padding bytes.
            cs_pkt_header_t header;
            PrepareHeader(&header, (int)cmd);
            header.length = body.Length;
            byte[] packet = new byte[sizeof(cs_pkt_header_t) + body.Length];
            Marshal.Copy(new IntPtr(&header), packet, 0, sizeof(cs_pkt_header_t));
            Buffer.BlockCopy(body, 0, packet, sizeof(cs_pkt_header_t), body.Length);
            // fixed pins the managed array, so the native send receives an address that cannot
            // move while it runs.
            fixed (byte* p = packet)
            {
                NativeMethods.send(cmdSocket, p, packet.Length, 0);
            }
        }

        /// <summary>
        /// Buffer.BlockCopy copies the ints in machine byte order, which is little-endian on x86
        /// and x64, as the header layout expects. For example, Ints(5, 1) gives the 8 bytes 05 00
        /// 00 00 01 00 00 00.
        /// </summary>
        private static byte[] Ints(params int[] values)
        {
            byte[] body = new byte[values.Length * 4];
            Buffer.BlockCopy(values, 0, body, 0, body.Length);
            return body;
        }

        /// <summary>
        /// Writes an array of a settings group at its layout size: zeros where the array is
        /// missing or short.
        /// </summary>
        private static void PutArray(BinaryWriter w, Array a, int size)
        {
            // Buffer.ByteLength counts every element of an array of any rank, so a [16, 16] array
            // counts as 256 bytes. With size 16, a 10-byte array leaves 6 trailing zeros and a
            // 20-byte array loses its last 4 bytes.
            byte[] bytes = new byte[size];
            if (a != null)
                Buffer.BlockCopy(a, 0, bytes, 0, Math.Min(size, Buffer.ByteLength(a)));
            w.Write(bytes);
        }

        /// <summary>
        /// off is advanced first and the read uses the old value. From off = 0 this returns bytes 0
        /// to 3 and leaves off at 4. The body must hold 4 bytes at that point, or BitConverter
        /// throws.
        /// </summary>
        private static int GetInt(byte[] b, ref int off)
        {
            off += 4;
            return BitConverter.ToInt32(b, off - 4);
        }

        private static float GetFloat(byte[] b, ref int off)
        {
            off += 4;
            return BitConverter.ToSingle(b, off - 4);
        }

        /// <summary>
        /// The size of the freshly allocated array decides how many bytes are consumed, so new
        /// byte[7, 24] takes 168 bytes and fills the array row by row. A body shorter than off + n
        /// makes Buffer.BlockCopy throw.
        /// </summary>
        private static T GetArray<T>(byte[] b, ref int off, T a) where T : class
        {
            Array arr = (Array)(object)a;
            int n = Buffer.ByteLength(arr);
            Buffer.BlockCopy(b, off, arr, 0, n);
            off += n;
            return a;
        }

        /// <summary>
        /// Connects to serverAddr:serverPort and reads the DVR's packets until CommandThreadKill
        /// clears isThreadRunning (the link is then closed quietly) or the DVR drops the link
        /// (CONNLOST).
        /// </summary>
        public unsafe void CommandThread()
        {
            // serverAddr must already be set by setServerInfo. status moves from WAIT (1) to
            // CONNFAIL (2) or CONNSUCC (3). sock is used only for Poll; the reads go through
            // NativeMethods.Receive on the same handle.
            isThreadRunning = true;
            status = (int)CCSTAT.CCSTAT_WAIT;
            cmdSocket = NativeMethods.socket(AF_INET, SOCK_STREAM, IPPROTO_TCP);
            Socket sock = NativeMethods.GetSocket(cmdSocket);
            if (NativeMethods.connect(cmdSocket, NativeMethods.inet_addr(serverAddr), NativeMethods.htons((ushort)serverPort)) != 0)
            {
                status = (int)CCSTAT.CCSTAT_CONNFAIL;
                NativeMethods.closesocket(cmdSocket);
                isThreadRunning = false;
                return;
            }
            status = (int)CCSTAT.CCSTAT_CONNSUCC;

            // The header holds 20 bytes. Poll waits at most 100 000 microseconds (0.1 s), so the
            // flag is checked again even when no data arrives. The length at byte 16 sizes the
            // body, and the command at byte 8 selects the handler. A failed Receive is treated as
            // the link dropping.
            byte[] head = new byte[sizeof(cs_pkt_header_t)];
            while (isThreadRunning)
            {
                byte[] body;
                try
                {
                    if (!sock.Poll(100000, SelectMode.SelectRead))
                        continue;
                    if (!NativeMethods.Receive(cmdSocket, head, head.Length))
                        break;
                    body = new byte[BitConverter.ToInt32(head, 16)];
                    if (!NativeMethods.Receive(cmdSocket, body, body.Length))
                        break;
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
                {
                    break;
                }
                HandlePacket(BitConverter.ToInt32(head, 8), body);
            }
            // If the flag is still set, the loop ended because of the link, so the status becomes
            // CONNLOST (4). After a kill, status keeps its last value.
            if (isThreadRunning)
                status = (int)CCSTAT.CCSTAT_CONNLOST;
            isThreadRunning = false;
            NativeMethods.closesocket(cmdSocket);
        }

        /// <summary>
        /// Takes one reply or event of the DVR into the fields the callers poll.
        /// </summary>
        private void HandlePacket(int cmd, byte[] b)
        {
            // off walks the body in OptionLayout field order. A command code with no case is
            // ignored, and so is any body tail that the case does not read.
            int off = 0;
            switch ((CSCMD)cmd)
            {
                case CSCMD.LOGIN:
                    // ok == 1 gives LOGINSUCC (5) and any other value gives LOGINFAIL (6).
                    // sessionID is stored in both cases.
                    int ok = GetInt(b, ref off);
                    sessionID = GetInt(b, ref off);
                    status = (int)(ok == 1 ? CCSTAT.CCSTAT_LOGINSUCC : CCSTAT.CCSTAT_LOGINFAIL);
                    break;
                case CSCMD.SYSVER:
                    // firmVer is stored before sysver. Both are volatile, so a caller that sees
                    // the new sysver also sees the firmVer from the same reply.
                    int channels = GetInt(b, ref off);
                    firmVer = GetInt(b, ref off);
                    sysver = channels;
                    break;
                case CSCMD.OPT_SYS:
                    m_SETUP_LANG = GetInt(b, ref off);
                    m_SETUP_VIDEO_FMT = GetInt(b, ref off);
                    m_SETUP_PASSWD = GetArray(b, ref off, new byte[32]);
                    m_SETUP_TIME_FMT = GetInt(b, ref off);
                    m_SETUP_DATE_FMT = GetInt(b, ref off);
                    m_SETUP_VERSION_INFO = GetArray(b, ref off, new byte[32]);
                    break;
                case CSCMD.OPT_DISP:
                    m_SETUP_BRIGHTNESS = GetArray(b, ref off, new byte[16]);
                    m_SETUP_CONTRAST = GetArray(b, ref off, new byte[16]);
                    m_SETUP_SEQDWELL_TIME = GetInt(b, ref off);
                    m_SETUP_SPOT_TIME = GetInt(b, ref off);
                    m_SETUP_TIMEDATE_DISP = GetInt(b, ref off);
                    m_SETUP_POPUP_ENABLE = GetInt(b, ref off);
                    break;
                case CSCMD.OPT_CAM:
                    m_SETUP_CAMID = GetArray(b, ref off, new byte[16, 16]);
                    m_SETUP_PTZTYPE = GetArray(b, ref off, new byte[16]);
                    break;
                case CSCMD.OPT_REC:
                    m_SETUP_REC_STOPKEY = GetInt(b, ref off);
                    m_SETUP_REC_WATERMARK = GetInt(b, ref off);
                    m_SETUP_REC_RESOLUTION = GetArray(b, ref off, new byte[16]);
                    m_SETUP_REC_USE = GetArray(b, ref off, new byte[16]);
                    m_SETUP_REC_QUALITY = GetArray(b, ref off, new byte[16]);
                    m_SETUP_REC_FRAMERATE = GetArray(b, ref off, new byte[16]);
                    m_SETUP_REC_SOUNDON = GetArray(b, ref off, new byte[16]);
                    m_SETUP_REC_DELLOCK = GetArray(b, ref off, new byte[16]);
                    m_SETUP_REC_SCHUSE = GetInt(b, ref off);
                    break;
                case CSCMD.OPT_MOT:
                    m_SETUP_EVENTREC_AREA = GetArray(b, ref off, new byte[16, 10, 11]);
                    break;
                case CSCMD.OPT_EVT:
                    m_SETUP_EVTREC_QUALITY = GetArray(b, ref off, new byte[16]);
                    m_SETUP_EVTREC_FRAME = GetArray(b, ref off, new byte[16]);
                    m_SETUP_EVTREC_ENABLE = GetArray(b, ref off, new byte[16]);
                    m_SETUP_EVTREC_TYPE = GetArray(b, ref off, new byte[16]);
                    m_SETUP_EVTREC_PRE_REC = GetArray(b, ref off, new byte[16]);
                    m_SETUP_EVTREC_DELETE_LOCK = GetArray(b, ref off, new byte[16]);
                    m_SETUP_EVTREC_SENSITIVITY = GetArray(b, ref off, new byte[16]);
                    m_SETUP_EVTREC_SENSOR = GetArray(b, ref off, new byte[16]);
                    m_SETUP_EVTREC_ALARM_IN = GetArray(b, ref off, new byte[16]);
                    m_SETUP_EVTREC_OUT = GetArray(b, ref off, new byte[16]);
                    m_SETUP_EVTREC_BUZZER = GetArray(b, ref off, new byte[16]);
                    m_SETUP_EVTREC_DURATION = GetArray(b, ref off, new byte[16]);
                    break;
                case CSCMD.OPT_WEEK:
                    m_SETUP_REC_SCHWEEKY = GetArray(b, ref off, new byte[7, 24]);
                    break;
                case CSCMD.OPT_MONTH:
                    m_SETUP_REC_SCHMONTHY = GetArray(b, ref off, new byte[31, 24]);
                    break;
                case CSCMD.OPT_HDD:
                    m_SETUP_HDD_TOTALSIZE = GetFloat(b, ref off);
                    m_SETUP_HDD_FREESIZE = GetFloat(b, ref off);
                    m_SETUP_HDD_OVERWRITE = GetInt(b, ref off);
                    break;
                case CSCMD.OPT_SUB:
                    suid = GetArray(b, ref off, new byte[10, 16]);
                    susetup = GetArray(b, ref off, new byte[10]);
                    susearch = GetArray(b, ref off, new byte[10]);
                    suptz = GetArray(b, ref off, new byte[10]);
                    sunet = GetArray(b, ref off, new byte[10]);
                    sutout = GetArray(b, ref off, new byte[10]);
                    break;
                // Per CSCMD, the DVR sends this empty OPTION packet after all ten groups, so
                // optstatus 11 means every group field has been stored.
                case CSCMD.OPTION:
                    optstatus = (int)CCSTAT.CCSTAT_OPT_RECV;
                    break;
                // Each playback reply sets a matching pbstatus: PB_DAY gives 7, PB_HOUR gives 8
                // and PB_DAYFULL gives 12. getPBStatus clears 7 and 8 once they are read.
                case CSCMD.PB_DAY:
                    m_DAYTIME = GetArray(b, ref off, new byte[24]);
                    pbstatus = (int)CCSTAT.CCSTAT_PBHOUR;
                    break;
                case CSCMD.PB_HOUR:
                    m_PBDATA = GetArray(b, ref off, new byte[16, 60]);
                    pbstatus = (int)CCSTAT.CCSTAT_PBMINUTE;
                    break;
                case CSCMD.PB_DAYFULL:
                    m_DAYFULL = GetArray(b, ref off, new byte[24, 16, 60]);
                    pbstatus = (int)CCSTAT.CCSTAT_PBDAYFULL;
                    break;
                case CSCMD.PB_END:
                    pbstatus = (int)CCSTAT.CCSTAT_PBEND;
                    break;
                case CSCMD.PB_FAIL:
                    pbstatus = (int)CCSTAT.CCSTAT_PBFAIL;
                    break;
                // Only the newest channel is kept, so a second event before the caller reads
                // replaces the first.
                case CSCMD.MOTION:
                    Motioned_Ch = GetInt(b, ref off);
                    break;
                case CSCMD.ALARM:
                    Alarmed_Ch = GetInt(b, ref off);
                    break;
            }
        }

        /// <summary>
        /// Each string is cut to 16 characters and zero-padded into its own half of the 32-byte
        /// body, so "admin" gives 5 bytes followed by 11 zeros. ASCII encoding turns characters
        /// outside ASCII into '?', and a null ID or PW throws at .Length.
        /// </summary>
        public void reqLogin(string ID, string PW)
        {
            byte[] body = new byte[32];
            System.Text.Encoding.ASCII.GetBytes(ID, 0, Math.Min(ID.Length, 16), body, 0);
            System.Text.Encoding.ASCII.GetBytes(PW, 0, Math.Min(PW.Length, 16), body, 16);
            SendPacket(CSCMD.LOGIN, body);
        }

        /// <summary>
        /// An empty body gives a 20-byte packet that is only the header. The reply sets firmVer and
        /// sysver.
        /// </summary>
        public void reqSystemVersion()
        {
            SendPacket(CSCMD.SYSVER, new byte[0]);
        }

        /// <summary>
        /// Asks for I-frames only (or all frames) on this session's streams.
        /// </summary>
        public void reqFramerate(bool IFrameOnly)
        {
            SendPacket(CSCMD.FRAMERATE, Ints(sessionID, IFrameOnly ? 1 : 0));
        }

        /// <summary>
        /// optstatus is cleared first, so the next OPTION reply reads as a new 11.
        /// </summary>
        public void reqRemoteOptionInfo()
        {
            optstatus = 0;
            SendPacket(CSCMD.OPTION, new byte[0]);
        }

        /// <summary>
        /// Sends the cached OPT_SYS fields: 4 + 4 + 32 + 4 + 4 + 32 = 80 bytes, which is
        /// OptionLayout.Size[0]. Fields that no reply or setter has filled go out as zeros.
        /// </summary>
        public void setSysinfo()
        {
            MemoryStream body = new MemoryStream();
            BinaryWriter w = new BinaryWriter(body);
            w.Write(m_SETUP_LANG);
            w.Write(m_SETUP_VIDEO_FMT);
            PutArray(w, m_SETUP_PASSWD, 32);
            w.Write(m_SETUP_TIME_FMT);
            w.Write(m_SETUP_DATE_FMT);
            PutArray(w, m_SETUP_VERSION_INFO, 32);
            SendPacket(CSCMD.OPT_SYS, body.ToArray());
        }

        /// <summary>
        /// Body of 16 + 16 + 4 × 4 = 48 bytes, matching the OPT_DISP size.
        /// </summary>
        public void setDispinfo()
        {
            MemoryStream body = new MemoryStream();
            BinaryWriter w = new BinaryWriter(body);
            PutArray(w, m_SETUP_BRIGHTNESS, 16);
            PutArray(w, m_SETUP_CONTRAST, 16);
            w.Write(m_SETUP_SEQDWELL_TIME);
            w.Write(m_SETUP_SPOT_TIME);
            w.Write(m_SETUP_TIMEDATE_DISP);
            w.Write(m_SETUP_POPUP_ENABLE);
            SendPacket(CSCMD.OPT_DISP, body.ToArray());
        }

        /// <summary>
        /// CAMID is written as 16 × 16 = 256 bytes row by row, followed by 16 PTZ bytes, 272 in
        /// all.
        /// </summary>
        public void setCaminfo()
        {
            MemoryStream body = new MemoryStream();
            BinaryWriter w = new BinaryWriter(body);
            PutArray(w, m_SETUP_CAMID, 256);
            PutArray(w, m_SETUP_PTZTYPE, 16);
            SendPacket(CSCMD.OPT_CAM, body.ToArray());
        }

        /// <summary>
        /// 4 + 4 + 6 × 16 + 4 = 108 bytes, in the same field order HandlePacket reads.
        /// </summary>
        public void setRecinfo()
        {
            MemoryStream body = new MemoryStream();
            BinaryWriter w = new BinaryWriter(body);
            w.Write(m_SETUP_REC_STOPKEY);
            w.Write(m_SETUP_REC_WATERMARK);
            PutArray(w, m_SETUP_REC_RESOLUTION, 16);
            PutArray(w, m_SETUP_REC_USE, 16);
            PutArray(w, m_SETUP_REC_QUALITY, 16);
            PutArray(w, m_SETUP_REC_FRAMERATE, 16);
            PutArray(w, m_SETUP_REC_SOUNDON, 16);
            PutArray(w, m_SETUP_REC_DELLOCK, 16);
            w.Write(m_SETUP_REC_SCHUSE);
            SendPacket(CSCMD.OPT_REC, body.ToArray());
        }

        /// <summary>
        /// 16 × 10 × 11 = 1760 bytes, the whole motion area in one group.
        /// </summary>
        public void setMotinfo()
        {
            MemoryStream body = new MemoryStream();
            BinaryWriter w = new BinaryWriter(body);
            PutArray(w, m_SETUP_EVENTREC_AREA, 1760);
            SendPacket(CSCMD.OPT_MOT, body.ToArray());
        }

        /// <summary>
        /// Twelve 16-byte arrays, 192 bytes.
        /// </summary>
        public void setEvtinfo()
        {
            MemoryStream body = new MemoryStream();
            BinaryWriter w = new BinaryWriter(body);
            PutArray(w, m_SETUP_EVTREC_QUALITY, 16);
            PutArray(w, m_SETUP_EVTREC_FRAME, 16);
            PutArray(w, m_SETUP_EVTREC_ENABLE, 16);
            PutArray(w, m_SETUP_EVTREC_TYPE, 16);
            PutArray(w, m_SETUP_EVTREC_PRE_REC, 16);
            PutArray(w, m_SETUP_EVTREC_DELETE_LOCK, 16);
            PutArray(w, m_SETUP_EVTREC_SENSITIVITY, 16);
            PutArray(w, m_SETUP_EVTREC_SENSOR, 16);
            PutArray(w, m_SETUP_EVTREC_ALARM_IN, 16);
            PutArray(w, m_SETUP_EVTREC_OUT, 16);
            PutArray(w, m_SETUP_EVTREC_BUZZER, 16);
            PutArray(w, m_SETUP_EVTREC_DURATION, 16);
            SendPacket(CSCMD.OPT_EVT, body.ToArray());
        }

        /// <summary>
        /// 7 × 24 = 168 bytes.
        /// </summary>
        public void setWkinfo()
        {
            MemoryStream body = new MemoryStream();
            BinaryWriter w = new BinaryWriter(body);
            PutArray(w, m_SETUP_REC_SCHWEEKY, 168);
            SendPacket(CSCMD.OPT_WEEK, body.ToArray());
        }

        /// <summary>
        /// 31 × 24 = 744 bytes.
        /// </summary>
        public void setMoninfo()
        {
            MemoryStream body = new MemoryStream();
            BinaryWriter w = new BinaryWriter(body);
            PutArray(w, m_SETUP_REC_SCHMONTHY, 744);
            SendPacket(CSCMD.OPT_MONTH, body.ToArray());
        }

        /// <summary>
        /// BinaryWriter writes each float as 4 little-endian IEEE bytes, so the body is 4 + 4 + 4 =
        /// 12 bytes.
        /// </summary>
        public void setHDDinfo()
        {
            MemoryStream body = new MemoryStream();
            BinaryWriter w = new BinaryWriter(body);
            w.Write(m_SETUP_HDD_TOTALSIZE);
            w.Write(m_SETUP_HDD_FREESIZE);
            w.Write(m_SETUP_HDD_OVERWRITE);
            SendPacket(CSCMD.OPT_HDD, body.ToArray());
        }

        /// <summary>
        /// 10 × 16 = 160 bytes of suid, then five 10-byte arrays, 210 bytes in all.
        /// </summary>
        public void setSubinfo()
        {
            MemoryStream body = new MemoryStream();
            BinaryWriter w = new BinaryWriter(body);
            PutArray(w, suid, 160);
            PutArray(w, susetup, 10);
            PutArray(w, susearch, 10);
            PutArray(w, suptz, 10);
            PutArray(w, sunet, 10);
            PutArray(w, sutout, 10);
            SendPacket(CSCMD.OPT_SUB, body.ToArray());
        }

        /// <summary>
        /// Each playback request clears pbstatus first, so a repeated reply reads as new.
        /// </summary>
        public void reqPBDAYInfo(int year, int month, int day)
        {
            pbstatus = 0;
            SendPacket(CSCMD.PB_DAY, Ints(year, month, day));
        }

        /// <summary>
        /// The body is 16 bytes. The PB_HOUR reply sets pbstatus to 8 and stores a [16, 60] array.
        /// </summary>
        public void reqPBHOURInfo(int year, int month, int day, int hour)
        {
            pbstatus = 0;
            SendPacket(CSCMD.PB_HOUR, Ints(year, month, day, hour));
        }

        /// <summary>
        /// The reply is 24 × 16 × 60 = 23 040 bytes and sets pbstatus to 12.
        /// </summary>
        public void reqPBDAyFullInfo(int year, int month, int day)
        {
            pbstatus = 0;
            SendPacket(CSCMD.PB_DAYFULL, Ints(year, month, day));
        }

        /// <summary>
        /// Plays the channels of the mask (bit i-1 for channel i) from the given second.
        /// </summary>
        public void reqPBStart(int year, int month, int day, int hour, int minute, int second, int channel)
        {
            // For example, channels 1 and 3 give the mask 0b101 = 5. The DVR answers with PB_END
            // (9) or PB_FAIL (10), which land in pbstatus.
            pbstatus = 0;
            SendPacket(CSCMD.PB_START, Ints(year, month, day, hour, minute, second, channel));
        }

        /// <summary>
        /// pbstatus is left as it is.
        /// </summary>
        public void reqPBStop()
        {
            SendPacket(CSCMD.PB_STOP, new byte[0]);
        }

        /// <summary>
        /// No reply is handled for PTZ or FOCUS.
        /// </summary>
        public void reqSetPTZ(int pos, int ch)
        {
            SendPacket(CSCMD.PTZ, Ints(pos, ch));
        }

        /// <summary>
        /// Binds the receive socket to a free local port and asks the DVR to send the channel's
        /// audio there. AudioRecvThread then plays it.
        /// </summary>
        public void reqAudioStart(int ch)
        {
            // Binding to port 0 lets the OS choose a free port, and LocalEndPoint then reports it
            // so it can be sent as the second int. AudioRecvThread must start after this call,
            // because it reads audioRecvSocket.
            audioRecvSocket = NativeMethods.socket(AF_INET, SOCK_DGRAM, IPPROTO_UDP);
            Socket sock = NativeMethods.GetSocket(audioRecvSocket);
            sock.Bind(new IPEndPoint(IPAddress.Any, 0));
            SendPacket(CSCMD.AUDIO_START, Ints(ch, ((IPEndPoint)sock.LocalEndPoint).Port));
        }

        /// <summary>
        /// AUDIO_STOP goes out before the socket is closed. Closing it then ends the receive loop.
        /// </summary>
        public void reqAudioStop()
        {
            SendPacket(CSCMD.AUDIO_STOP, new byte[0]);
            AudioRecvThreadKill();
        }

        /// <summary>
        /// This only tells the DVR. AudioSendThread has to be started separately to capture and
        /// send.
        /// </summary>
        public void reqMicStart()
        {
            SendPacket(CSCMD.MIC_START, new byte[0]);
        }

        /// <summary>
        /// Closing the send socket makes the next send fail, which ends AudioSendThread.
        /// </summary>
        public void reqMicStop()
        {
            SendPacket(CSCMD.MIC_STOP, new byte[0]);
            AudioSendThreadKill();
        }

        /// <summary>
        /// Buffers the DVR's audio datagrams and plays them through waveOutDevice until
        /// AudioRecvThreadKill. Without a sound device the audio is still buffered.
        /// </summary>
        public void AudioRecvThread()
        {
            // The format is 8000 Hz, 16-bit, mono. With DiscardOnBufferOverflow set, AddSamples
            // drops what does not fit instead of throwing when playback falls behind.
            // FunctionCallback lets WaveOut work on a thread that has no window message loop.
            Socket sock = NativeMethods.GetSocket(audioRecvSocket);
            waveFormat = new WaveFormat(AudioFormat.RATE, AudioFormat.BITS, AudioFormat.CHANNELS);
            bufferedWaveProvider = new BufferedWaveProvider(waveFormat);
            bufferedWaveProvider.DiscardOnBufferOverflow = true;
            waveOutDevice = new WaveOut(WaveCallbackInfo.FunctionCallback());
            // The flag is set before the device is opened, so AudioRecvThreadKill can stop the
            // loop from here on; waveOutDevice exists by this point.
            isAudioRecvRunning = true;
            try
            {
                waveOutDevice.Init(bufferedWaveProvider);
                waveOutDevice.Play();
            }
            catch (Exception e) when (e is DllNotFoundException || e is NAudio.MmException)
            {
                Console.WriteLine("Audio output device can't be opened: " + e.Message);
                // Its finalizer would close the unopened device through winmm again.
                GC.SuppressFinalize(waveOutDevice);
            }

            // Room for four 320-byte datagrams.
            byte[] buf = new byte[AudioFormat.PACKET * 4];
            while (isAudioRecvRunning)
            {
                try
                {
                    // Closing the socket from AudioRecvThreadKill makes Poll or Receive throw
                    // SocketException or ObjectDisposedException, and either one ends the loop.
                    if (!sock.Poll(100000, SelectMode.SelectRead))
                        continue;
                    int n = sock.Receive(buf);
                    bufferedWaveProvider.AddSamples(buf, 0, n);
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Captures the microphone with waveInDevice and sends it in AudioFormat datagrams to the
        /// DVR's talk port until AudioSendThreadKill.
        /// </summary>
        public unsafe void AudioSendThread()
        {
            // The datagrams go to serverAddr:serverPort, the same pair the command link uses. Per
            // CSCMD, the talk port has that number on UDP.
            if (!makeConnectionAudioSend(serverAddr, serverPort))
                return;
            mic_waveFormat = new WaveFormat(AudioFormat.RATE, AudioFormat.BITS, AudioFormat.CHANNELS);
            mic_bufferedWaveProvider = new BufferedWaveProvider(mic_waveFormat);
            mic_bufferedWaveProvider.DiscardOnBufferOverflow = true;
            waveInDevice = new WaveIn(WaveCallbackInfo.FunctionCallback());
            waveInDevice.WaveFormat = mic_waveFormat;
            // DataAvailable runs on the device callback and only appends to the buffer. All sends
            // happen on this thread.
            waveInDevice.DataAvailable += (s, e) => mic_bufferedWaveProvider.AddSamples(e.Buffer, 0, e.BytesRecorded);
            isAudioSendRunning = true;
            try
            {
                waveInDevice.StartRecording();
            }
            catch (Exception e) when (e is DllNotFoundException || e is NAudio.MmException)
            {
                Console.WriteLine("Audio input device can't be opened: " + e.Message);
            }

            managed_sendBuf = new byte[AudioFormat.PACKET];
            while (isAudioSendRunning)
            {
                // The thread naps 10 ms at a time until a full 320-byte (20 ms) packet is
                // buffered, so every datagram is exactly PACKET bytes. A negative send result,
                // such as after AudioSendThreadKill closes the socket, ends the loop.
                if (mic_bufferedWaveProvider.BufferedBytes < AudioFormat.PACKET)
                {
                    Thread.Sleep(10);
                    continue;
                }
                mic_bufferedWaveProvider.Read(managed_sendBuf, 0, AudioFormat.PACKET);
                fixed (byte* p = managed_sendBuf)
                {
                    if (NativeMethods.send(audioSendSocket, p, AudioFormat.PACKET, 0) < 0)
                        break;
                }
            }
        }



        /// <summary>
        /// The order matters. All sockets are closed before WSACleanup, because Winsock calls made
        /// after the last WSACleanup fail as not initialised.
        /// </summary>
        private unsafe void ReleaseResources()
        {
            if (serverAddr != null)
            {
                Marshal.FreeHGlobal((IntPtr)serverAddr);
                serverAddr = null;
            }

            // This only clears the flag. The command thread has to notice it and exit, and nothing
            // waits for it here.
            if (isThreadRunning)
            {
                isThreadRunning = false;
            }

            // The receive kill closes its own socket and stops playback. The send socket is closed
            // here, and microphone capture is stopped only if sending was running.
            AudioRecvThreadKill();
            NativeMethods.closesocket(audioSendSocket);

            if(isAudioSendRunning) {     
                isAudioSendRunning = false;
                waveInDevice.StopRecording();
            }

            // FinishDownload closes fp. Closing cmdSocket next makes a pending Poll or Receive in
            // CommandThread fail.
            FinishDownload();
            NativeMethods.closesocket(cmdSocket);
            NativeMethods.closesocket(audioRecvSocket);
            // This comes last so the closesocket calls above still run while Winsock is
            // initialised.
            NativeMethods.WSACleanup();


        }

        /// <summary>
        /// Null until the matching playback reply arrives.
        /// </summary>
        public byte[] getm_DAYTIME()
        {
            return m_DAYTIME;
        }
        public byte[,] getm_PBDATA()
        {
            return m_PBDATA;
        }
        public byte[,,] getm_DAYFULL()
        {
            return m_DAYFULL;
        }
        /// <summary>
        /// 0 until the OPT_SYS reply arrives or setLANG is called.
        /// </summary>
        public int getLANG()
        {
            return m_SETUP_LANG;
        }
        public int getVideoFMT()
        {
            return m_SETUP_VIDEO_FMT;
        }
        /// <summary>
        /// Returns the stored password array itself.
        /// </summary>
        public byte[] getPassWord()
        {
            return m_SETUP_PASSWD;
        }
        public int getTimeFMT()
        {
            return m_SETUP_TIME_FMT;
        }
        public int getDateFMT()
        {
            return m_SETUP_DATE_FMT;
        }
        public byte[] getVersionInfo()
        {
            return m_SETUP_VERSION_INFO;
        }
        /// <summary>
        /// Scalar setters store the index as given, with no range check.
        /// </summary>
        public void setLANG(int idx)
        {
            m_SETUP_LANG = idx;
        }
        public void setTimeFMT(int idx)
        {
            m_SETUP_TIME_FMT = idx;
        }
        public void setDateFMT(int idx)
        {
            m_SETUP_DATE_FMT = idx;
        }
		/// <summary>
		/// The 16-byte array from the last OPT_DISP reply, or whatever setBrightness stored.
		/// </summary>
		public byte[] getBrightness()
		{
			return m_SETUP_BRIGHTNESS;
		}
		public byte[] getContrast()
		{
			return m_SETUP_CONTRAST;
		}
		public int getSEQDWellTime()
		{
			return m_SETUP_SEQDWELL_TIME;
		}
		public int getSpotTime()
		{
			return m_SETUP_SPOT_TIME;
		}
		public int getTimeDateDisp()
		{
			return m_SETUP_TIMEDATE_DISP;
		}
		public int getPopupEnable()
		{
			return m_SETUP_POPUP_ENABLE;
		}
		/// <summary>
		/// Any length is accepted. setDispinfo pads or cuts it to 16, so a 10-byte array is sent
		/// with 6 trailing zeros.
		/// </summary>
		public void setBrightness(byte[] idx)
		{
			m_SETUP_BRIGHTNESS = idx;
		}
		public void setContrast(byte[] idx)
		{
			m_SETUP_CONTRAST = idx;
		}
		public void setSEQDWellTime(int idx)
		{
			m_SETUP_SEQDWELL_TIME = idx;
		}
		public void setSpotTime(int idx)
		{
			m_SETUP_SPOT_TIME = idx;
		}
		public void setTimeDateDisp(int idx)
		{
			m_SETUP_TIMEDATE_DISP = idx;
		}
		public void setPopupEnable(int idx)
		{
			m_SETUP_POPUP_ENABLE = idx;
		}
		public byte[,] getCAMID()
		{
			return m_SETUP_CAMID;
		}
		public byte[] getPTZType()
		{
			return m_SETUP_PTZTYPE;
		}
		/// <summary>
		/// PutArray takes the array row by row, so a [8, 16] array fills the first 128 of the 256
		/// bytes and the rest go out as zeros.
		/// </summary>
		public void setCAMID(byte[,] idx)
		{
			m_SETUP_CAMID = idx;
		}
		public void setPTZType(byte[] idx)
		{
			m_SETUP_PTZTYPE = idx;
		}

		public int getStopKey()
		{
			return m_SETUP_REC_STOPKEY;
		}
		public int getWaterMark()
		{
			return m_SETUP_REC_WATERMARK;
		}
		public byte[] getResolution()
		{
			return m_SETUP_REC_RESOLUTION;
		}
		public byte[] getUse()
		{
			return m_SETUP_REC_USE;
		}
		public byte[] getQuality()
		{
			return m_SETUP_REC_QUALITY;
		}
		public byte[] getFrameRate()
		{
			return m_SETUP_REC_FRAMERATE;
		}
		public byte[] getSoundOn()
		{
			return m_SETUP_REC_SOUNDON;
		}
		public byte[] getDelLock()
		{
			return m_SETUP_REC_DELLOCK;
		}
		public int getSCHUse()
		{
			return m_SETUP_REC_SCHUSE;
		}
		public void setStopKey(int idx)
		{
			m_SETUP_REC_STOPKEY = idx;
		}
		public void setWaterMark(int idx)
		{
			m_SETUP_REC_WATERMARK = idx;
		}
		public void setResolution(byte[] idx)
		{
			m_SETUP_REC_RESOLUTION = idx;
		}
		public void setUse(byte[] idx)
		{
			m_SETUP_REC_USE = idx;
		}
		public void setQuality(byte[] idx)
		{
			m_SETUP_REC_QUALITY = idx;
		}
		public void setFrameRate(byte[] idx)
		{
			m_SETUP_REC_FRAMERATE = idx;
		}
		public void setSoundOn(byte[] idx)
		{
			m_SETUP_REC_SOUNDON = idx;
		}
		public void setDelLock(byte[] idx)
		{
			m_SETUP_REC_DELLOCK = idx;
		}
		public void setSCHUse(int idx)
		{
			m_SETUP_REC_SCHUSE = idx;
		}

		public byte[,,] getEventArea()
		{
			return m_SETUP_EVENTREC_AREA;
		}
		/// <summary>
		/// A differently shaped array still goes out as its first 1760 bytes, taken row by row,
		/// padded with zeros if shorter.
		/// </summary>
		public void setEventArea(byte[,,] idx)
		{
			m_SETUP_EVENTREC_AREA = idx;
		}
		public byte[] getRecQuality()
		{
			return m_SETUP_EVTREC_QUALITY;
		}
		public byte[] getFrame()
		{
			return m_SETUP_EVTREC_FRAME;
		}
		public byte[] getEnable()
		{
			return m_SETUP_EVTREC_ENABLE;
		}
		public byte[] getType()
		{
			return m_SETUP_EVTREC_TYPE;
		}
		public byte[] getPreRec()
		{
			return m_SETUP_EVTREC_PRE_REC;
		}
		public byte[] getRecDelLock()
		{
			return m_SETUP_EVTREC_DELETE_LOCK;
		}
		public byte[] getSensitivity()
		{
			return m_SETUP_EVTREC_SENSITIVITY;
		}
		public byte[] getSensor()
		{
			return m_SETUP_EVTREC_SENSOR;
		}
		public byte[] getAlarmIn()
		{
			return m_SETUP_EVTREC_ALARM_IN;
		}
		public byte[] getOut()
		{
			return m_SETUP_EVTREC_OUT;
		}
		public byte[] getBuzzer()
		{
			return m_SETUP_EVTREC_BUZZER;
		}
		public byte[] getDuration()
		{
			return m_SETUP_EVTREC_DURATION;
		}
		public void setRecQuality(byte[] idx)
		{
            m_SETUP_EVTREC_QUALITY = idx;
		}
		public void setFrame(byte[] idx)
		{
            m_SETUP_EVTREC_FRAME = idx;
		}
		public void setEnable(byte[] idx)
		{
            m_SETUP_EVTREC_ENABLE = idx;
		}
		public void setType(byte[] idx)
		{
            m_SETUP_EVTREC_TYPE = idx;
		}
		public void setPreRec(byte[] idx)
		{
            m_SETUP_EVTREC_PRE_REC = idx;
		}
		public void setRecDelLock(byte[] idx)
		{
            m_SETUP_EVTREC_DELETE_LOCK = idx;
		}
		public void setSensitivity(byte[] idx)
		{
            m_SETUP_EVTREC_SENSITIVITY = idx;
		}
		public void setSensor(byte[] idx)
		{
            m_SETUP_EVTREC_SENSOR = idx;
		}
		public void setAlarmIn(byte[] idx)
		{
            m_SETUP_EVTREC_ALARM_IN = idx;
		}
		public void setOut(byte[] idx)
		{
            m_SETUP_EVTREC_OUT = idx;
		}
		public void setBuzzer(byte[] idx)
		{
            m_SETUP_EVTREC_BUZZER = idx;
		}
		public void setDuration(byte[] idx)
		{
            m_SETUP_EVTREC_DURATION = idx;
		}

		public byte[,] getSCHWeeky()
		{
			return m_SETUP_REC_SCHWEEKY;
		}
		/// <summary>
		/// A [7, 24] array maps exactly onto the 168-byte group.
		/// </summary>
		public void setSCHWeeky(byte[,] idx)
		{
			m_SETUP_REC_SCHWEEKY = idx;
		}
		public byte[,] getSCHMonthy()
		{
			return m_SETUP_REC_SCHMONTHY;
		}
		public void setSCHMonthy(byte[,] idx)
		{
			m_SETUP_REC_SCHMONTHY = idx;
		}

		public float getHDDTotal()
		{
			return m_SETUP_HDD_TOTALSIZE;
		}
		public float getHDDFree()
		{
			return m_SETUP_HDD_FREESIZE;
		}
		public int getOverWrite()
		{
			return m_SETUP_HDD_OVERWRITE;
		}
		/// <summary>
		/// This is the only OPT_HDD setter. The two sizes are sent back as they were last received.
		/// </summary>
		public void setOverWrite(int idx)
		{
			m_SETUP_HDD_OVERWRITE = idx;
		}

		/// <summary>
		/// Null until the OPT_SUB reply or setsuid.
		/// </summary>
		public byte[,] getsuid()
		{
			return suid;
		}
		public byte[] getsetup()
		{
			return susetup;
		}
		public byte[] getsearch()
		{
			return susearch;
		}
		public byte[] getptz()
		{
			return suptz;
		}
		public byte[] getnet()
		{
			return sunet;
		}
		public byte[] gettimeout()
		{
			return sutout;
		}
        
		public void setsuid(byte[,] idx)
		{
			suid = idx;
		}
		public void setsetup(byte[] idx)
		{
			susetup = idx;
		}
		public void setsearch(byte[] idx)
		{
			susearch = idx;
		}
		public void setptz(byte[] idx)
		{
			suptz = idx;
		}
		public void setnet(byte[] idx)
		{
			sunet = idx;
		}
		public void settimeout(byte[] idx)
		{
			sutout = idx;
		}
		/// <summary>
		/// Setting -1 restores the value held before any event, so a later ALARM for any channel,
		/// including 0, shows as a change.
		/// </summary>
		public void setAlarmed_Ch(int idx)
		{
			Alarmed_Ch = idx;
		}
		public void setMotioned_Ch(int idx)
		{
			Motioned_Ch = idx;
		}
		public int getAlarmed_Ch()
		{
			return Alarmed_Ch;
		}
		public int getMotioned_Ch()
		{
			return Motioned_Ch;
		}

        /// <summary>
        /// Frees any earlier unmanaged copy before allocating the new one, so calling this
        /// repeatedly does not leak. The port is stored in host order; htons is applied when a
        /// socket is set up.
        /// </summary>
        public unsafe void setServerInfo(String address, int port)
        {
            if (serverAddr != null)
            {
                Marshal.FreeHGlobal((IntPtr)serverAddr);
            }

            // StringToHGlobalAnsi allocates a zero-terminated ANSI copy, which inet_addr reads
            // through the pointer.
            serverAddr = (sbyte*)Marshal.StringToHGlobalAnsi(address);
            serverPort = port;
        }


        /// <summary>
        /// Signals the command thread to stop and returns at once, without waiting for it to exit.
        /// </summary>
        public void CommandThreadKill()
        {
            // CommandThread notices within one Poll timeout (0.1 s), closes cmdSocket itself and
            // leaves status as it was, without CONNLOST.
            if (isThreadRunning)
            {
                isThreadRunning = false;
            }
        }

        /// <summary>
        /// The socket is closed first, so a receive thread blocked on it returns with an error.
        /// Playback is stopped only if it is currently playing. When isAudioRecvRunning is set,
        /// waveOutDevice must already exist.
        /// </summary>
        public void AudioRecvThreadKill() {
            NativeMethods.closesocket(audioRecvSocket);
            // After closing, the field holds the all-ones value, so a later close passes that
            // value instead of the old handle number.
            audioRecvSocket = INVALID_SOCKET;
            
            if(isAudioRecvRunning) {
                isAudioRecvRunning = false;
                // If the device failed to open, Play was never called, PlaybackState stays Stopped
                // and Stop is skipped.
                if(waveOutDevice.PlaybackState == PlaybackState.Playing) {
                    waveOutDevice.Stop();
                }
            }    
            
        }

        /// <summary>
        /// Closes the send socket, then stops microphone capture if sending was running. When
        /// isAudioSendRunning is set, waveInDevice must already exist.
        /// </summary>
        public void AudioSendThreadKill() {
            // A send on the closed socket returns a negative value, which ends the AudioSendThread
            // loop.
            NativeMethods.closesocket(audioSendSocket);
            audioSendSocket = INVALID_SOCKET;
     
            if(isAudioSendRunning) {     
                isAudioSendRunning = false;
                waveInDevice.StopRecording();
            }
            
        }

        /// <summary>
        /// Closes the download file if one is open. isDown is cleared whether or not a file was
        /// open.
        /// </summary>
        public unsafe void FinishDownload() {
            if(fp != null) {
                NativeMethods.fclose(fp);
                fp = null;
            }
            isDown = false;
        }

        /// <summary>
        /// A typical run reads 1, then 3 once connected, then 5 after a successful login; 2 and 4
        /// report connection failure and loss.
        /// </summary>
        public int getStatus() {
            return status;
        }

        /// <summary>
        /// Hour and minute results are read-once. If pbstatus is CCSTAT_PBHOUR (7), this call
        /// returns 7 and the next returns 0. Every other state stays until something else
        /// overwrites it.
        /// </summary>
        public int getPBStatus() {
            int ret = pbstatus;
            if(ret == (int)CCSTAT.CCSTAT_PBHOUR || ret == (int)CCSTAT.CCSTAT_PBMINUTE) {
                // Only this value is reset; a status the command thread wrote since stays.
                Interlocked.CompareExchange(ref pbstatus, 0, ret);
            }
            return ret;
        }

        /// <summary>
        /// Returns the channel count from the SYSVER reply, or 0 before that reply.
        /// </summary>
        public int getSystemVersion() {
            return sysver;
        }

        public int getFirmwareVersion() {
            return firmVer;
        }

        public int getSessionID() {
            return sessionID;
        }

        /// <summary>
        /// 0 after reqRemoteOptionInfo, and 11 once the full OPTION reply has been stored.
        /// </summary>
        public int getOptStatus() {
            return optstatus;
        }

        /// <summary>
        /// The body is two ints: the in/out code, then the channel.
        /// </summary>
        public void reqSetFocus(int inout, int ch) {
            SendPacket(CSCMD.FOCUS, Ints(inout, ch));
        }
         /// <summary>
         /// When disposing is false, nothing is released. Sockets and unmanaged memory are freed
         /// only through Dispose().
         /// </summary>
         protected virtual void Dispose(bool disposing)
         {
             if(disposing)  // 명시적인 호출
             {
                 ReleaseResources();
             }
         }
 
         // A Client will call this to release resources
         public void Dispose()
         {
		    Dispose(true);
		    // The resources are already released, so finalization is suppressed.
		    GC.SuppressFinalize(this); 
	     }

    }
}
