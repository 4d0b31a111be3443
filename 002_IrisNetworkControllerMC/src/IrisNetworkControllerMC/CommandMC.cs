using System;
using System.Runtime.InteropServices;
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
        private const int AF_INET = 2;
        private const int SOCK_DGRAM = 2;
        private const int IPPROTO_UDP = 17;
        /// <summary>
        /// Socket handles are kept as uint, so the all-ones failure handle is compared as
        /// uint.MaxValue.
        /// </summary>
        private const uint INVALID_SOCKET = uint.MaxValue;

        private int m_SETUP_LANG;
        private int m_SETUP_VIDEO_FMT;
        private byte[] m_SETUP_PASSWD;
        private int m_SETUP_TIME_FMT;
        private int m_SETUP_DATE_FMT;
        private byte[] m_SETUP_VERSION_INFO;

        private byte[] m_SETUP_BRIGHTNESS;
        private byte[] m_SETUP_CONTRAST;
        private int m_SETUP_SEQDWELL_TIME;
        private int m_SETUP_SPOT_TIME;
        private int m_SETUP_TIMEDATE_DISP;
        private int m_SETUP_POPUP_ENABLE;

        private int m_SETUP_REC_STOPKEY;
        private int m_SETUP_REC_WATERMARK;
        private byte[] m_SETUP_REC_RESOLUTION;
        private byte[] m_SETUP_REC_USE;
        private byte[] m_SETUP_REC_QUALITY;
        private byte[] m_SETUP_REC_FRAMERATE;
        private byte[] m_SETUP_REC_SOUNDON;
        private byte[] m_SETUP_REC_DELLOCK;
        private int m_SETUP_REC_SCHUSE;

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

        private byte[,] m_SETUP_REC_SCHWEEKY;
        private byte[,] m_SETUP_REC_SCHMONTHY;

        private float m_SETUP_HDD_TOTALSIZE;
        private float m_SETUP_HDD_FREESIZE;
        private int m_SETUP_HDD_OVERWRITE;
	
        private byte[,] suid;
        private byte[] susetup;
        private byte[] susearch;
        private byte[] suptz;
        private byte[] sunet;
        private byte[] sutout;

        private int Alarmed_Ch;
        private int Motioned_Ch;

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
        private volatile int pbstatus;
        private volatile int optstatus = 0;
        private volatile int sysver = 0;

        private volatile Boolean isThreadRunning;
        private volatile Boolean isAudioRecvRunning;
        private volatile Boolean isAudioSendRunning;

        private volatile int firmVer;
        private volatile int sessionID;

        private Boolean onceMicStart = false;

        byte[] managed_sendBuf;
        byte[] managed_VoiceEngineState;
        WaveFormat waveFormat;
        BufferedWaveProvider bufferedWaveProvider;
        WaveOut waveOutDevice;
	    WaveStream waveStream;

        WaveFormat mic_waveFormat;
        BufferedWaveProvider mic_bufferedWaveProvider;
        WaveIn waveInDevice;
        private unsafe _iobuf* fp;
        private Boolean isDown = false;
        /// <summary>
        /// Returns false when the UDP socket cannot be created, true otherwise.
        /// </summary>
        private unsafe Boolean makeConnectionAudioSend(sbyte* address, int port)
        {
            audioSendSocket = NativeMethods.socket(AF_INET, SOCK_DGRAM, IPPROTO_UDP);
            if (audioSendSocket == INVALID_SOCKET)
            {
                NativeMethods.closesocket(INVALID_SOCKET);
                return false;
            }

            uint addr;
            addr = NativeMethods.inet_addr(address);
            ushort sport = NativeMethods.htons((ushort)port);

            return true;
        }

        /// <summary>
        /// Fills the fixed packet preamble: six 0xff bytes, two 0x55 bytes, then the command and
        /// its bitwise complement. For cmd = 3, field2 holds ~3, which is -4 as an int, so field1 ^
        /// field2 is always -1. Returns the same pointer it was given.
        /// </summary>
        private unsafe cs_pkt_header_t* PrepareHeader(cs_pkt_header_t* ptrHeader, int cmd)
        {
            ptrHeader->id1 = 0xff;
            ptrHeader->id2 = 0xff;
            ptrHeader->id3 = 0xff;
            ptrHeader->id4 = 0xff;
            ptrHeader->id5 = 0xff;
            ptrHeader->id6 = 0xff;
            ptrHeader->iris1 = 0x55;
            ptrHeader->iris2 = 0x55;
            ptrHeader->field1 = cmd;
            ptrHeader->field2 = ~cmd;
            return ptrHeader;
        }



        /// <summary>
        /// The order matters. All sockets are closed before WSACleanup, because Winsock calls made
        /// after the last WSACleanup fail as not initialised.
        /// </summary>
        private unsafe void ReleaseResources()
        {
            sbyte* oldAddr = serverAddr;
            if (oldAddr != null)
            {
                IntPtr oldPtr = new IntPtr((void*)oldAddr);
                Marshal.FreeHGlobal(oldPtr);
            }

            // This only clears the flag. The command thread has to notice it and exit, and nothing
            // waits for it here.
            if (isThreadRunning)
            {
                isThreadRunning = false;
            }

            AudioRecvThreadKill();
            NativeMethods.closesocket(audioSendSocket);

            if(isAudioSendRunning) {     
                isAudioRecvRunning = false;
                waveInDevice.StopRecording();
            }

            NativeMethods.closesocket(cmdSocket);
            NativeMethods.closesocket(audioRecvSocket);
            // This comes last so the closesocket calls above still run while Winsock is
            // initialised.
            NativeMethods.WSACleanup();


        }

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
		public void setOverWrite(int idx)
		{
			m_SETUP_HDD_OVERWRITE = idx;
		}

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
            sbyte* oldAddr = serverAddr;
            if (oldAddr != null)
            {
                IntPtr oldPtr = new IntPtr((void*)oldAddr);
                Marshal.FreeHGlobal(oldPtr);
            }

            IntPtr pServerIP = Marshal.StringToHGlobalAnsi(address);
            serverAddr = (sbyte*)pServerIP.ToPointer();
            serverPort = port;
        }


        /// <summary>
        /// Signals the command thread to stop and returns at once, without waiting for it to exit.
        /// </summary>
        public void CommandThreadKill()
        {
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
            
            if(isAudioRecvRunning) {
                isAudioRecvRunning = false;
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
            NativeMethods.closesocket(audioSendSocket);
     
            if(isAudioSendRunning) {     
                isAudioRecvRunning = false;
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
            }
            isDown = false;
        }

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
            if(pbstatus == (int)CCSTAT.CCSTAT_PBHOUR || pbstatus == (int)CCSTAT.CCSTAT_PBMINUTE) {
                pbstatus = 0;
            }
            return ret;
        }

        public int getSystemVersion() {
            return sysver;
        }

        public int getFirmwareVersion() {
            return firmVer;
        }

        public int getSessionID() {
            return sessionID;
        }

        public int getOptStatus() {
            return optstatus;
        }

        public void reqSetFocus(int inout, int ch) {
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
