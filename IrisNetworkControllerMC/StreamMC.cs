/*
 * Receives one DVR channel over its stream link, decodes each video frame into a window and can
 * also copy the raw frames to a download file. The caller sets the address, port, channel, session
 * id, mode and speed through the setters, then runs StreamThread, which loops until another thread
 * calls StreamThreadKill or the link fails. The loop shares state with the caller through volatile
 * fields, the decoder's isRender and IFrameOnly flags, the unmanaged speed cell, and the download
 * file guarded by downLock. The statistics getters return what has built up since their last call
 * and reset it.
 */
using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;

namespace IrisNetworkControllerMC
{
    public class StreamMC : IDisposable
    {

        /// <summary>
        /// Native decoder and renderer, made in the constructor and destroyed in ReleaseResources.
        /// </summary>
        private unsafe DDraw* ddraw;
        private unsafe Decoder* decoder;

        /// <summary>
        /// Raw socket handle from NativeMethods.socket, closed at the end of StreamThread and again
        /// in ReleaseResources.
        /// </summary>
        private uint strSocket;

        /// <summary>
        /// ANSI copy of the address in unmanaged memory, for inet_addr; setServerInfo replaces it
        /// and ReleaseResources frees it.
        /// </summary>
        private unsafe sbyte* serverAddr;
        private int serverPort;

        private volatile int firmVer;

        private bool isReconnect;

        /// <summary>
        /// Cleared from another thread to stop StreamThread; StreamThread clears it itself when the
        /// connection fails or drops.
        /// </summary>
        private volatile Boolean isThreadRunning; 
        private volatile Boolean pbMode;
        /// <summary>
        /// Holds SCSTAT values: WAIT, then CONNFAIL or CONNSUCC, STREAMING after the first decoded
        /// frame, and CONNLOST if the link drops while running.
        /// </summary>
        private volatile int status;
        private volatile int nCH;
        private volatile Boolean isDownLoad;

        private volatile int fps_test = 0;
        /// <summary>
        /// Counts the header and body bits of every packet, FRAME or not, since the last
        /// getReceivedBits.
        /// </summary>
        private volatile int received_bit = 0;
        private int sessionID;

        private volatile uint playing_sec = 0;
        /// <summary>
        /// Unmanaged cell read once per playback frame; values below 1 are treated as 1.
        /// </summary>
        private unsafe int* pbSpeed;
        private int DownFrame;

        public bool isRender;
        public unsafe sbyte* path;
        public unsafe _iobuf* downloadFile;
        /// <summary>
        /// Makes opening and closing the file exclusive with writing a frame, so no frame is
        /// written while the file changes.
        /// </summary>
        private readonly object downLock = new object();

        /// <summary>
        /// Makes the decoder, the renderer bound to the window hwnd and the speed cell at 1.
        /// </summary>
        public unsafe StreamMC(IntPtr hwnd)
        {
            decoder = (Decoder*)Module1.@new((uint)sizeof(Decoder));
            Module1.InitializeDecoder(decoder);
            ddraw = (DDraw*)Module1.@new((uint)sizeof(DDraw));
            Module1.CreateDirectDraw((DDrawHelper*)ddraw);
            ddraw->hwnd = hwnd;
            Module1.SetDDraw(decoder, ddraw);
            pbSpeed = (int*)Module1.@new(4);
            *pbSpeed = 1;
        }

        /// <summary>
        /// Connects to the channel's port, joins with the session, channel and mode, then shows
        /// each FRAME (see FrameLayout) until StreamThreadKill or the DVR drops the link. Playback
        /// frames are paced by their DVR times at pbSpeed; live frames show as they come.
        /// </summary>
        public unsafe void StreamThread()
        {
            isThreadRunning = true;
            status = (int)SCSTAT.SCSTAT_WAIT;
            strSocket = NativeMethods.socket(CommandMC.AF_INET, CommandMC.SOCK_STREAM, CommandMC.IPPROTO_TCP);
            // The STREAM_JOIN body is three ints: session id, channel and playback flag, 12 bytes.
            byte[] join = new byte[sizeof(cs_pkt_header_t) + 12];
            int sent = -1;
            fixed (byte* p = join)
            {
                cs_pkt_header_t* header = (cs_pkt_header_t*)p;
                CommandMC.PrepareHeader(header, (int)CSCMD.STREAM_JOIN);
                header->length = 12;
                int* body = (int*)(header + 1);
                body[0] = sessionID;
                body[1] = nCH;
                body[2] = pbMode ? 1 : 0;
                // The join is sent only if connect returns 0; otherwise sent stays -1 and the
                // failure branch below runs.
                if (NativeMethods.connect(strSocket, NativeMethods.inet_addr(serverAddr), NativeMethods.htons((ushort)serverPort)) == 0)
                    sent = NativeMethods.send(strSocket, p, join.Length, 0);
            }
            // A short send counts as a failure, just as a failed connect does.
            if (sent != join.Length)
            {
                status = (int)SCSTAT.SCSTAT_CONNFAIL;
                NativeMethods.closesocket(strSocket);
                isThreadRunning = false;
                return;
            }
            status = (int)SCSTAT.SCSTAT_CONNSUCC;

            Socket sock = NativeMethods.GetSocket(strSocket);
            byte[] head = new byte[sizeof(cs_pkt_header_t)];
            // Starts at 64 KiB and grows to the largest body seen; it never shrinks.
            byte[] frame = new byte[1 << 16];
            bool needKey = true;    // after a skipped frame, decoding resumes at a key frame
            long baseMs = 0;
            int baseSpeed = 0;
            Stopwatch clock = new Stopwatch();
            while (isThreadRunning)
            {
                // Polls so that StreamThreadKill is seen within a tenth of a second.
                if (!sock.Poll(100000, SelectMode.SelectRead))
                    continue;
                if (!NativeMethods.Receive(strSocket, head, head.Length))
                    break;
                // Offset 16 is the length field: six id bytes and two iris bytes come first,
                // command sits at 8 and notCommand at 12.
                int length = BitConverter.ToInt32(head, 16);
                if (length > frame.Length)
                    frame = new byte[length];
                if (!NativeMethods.Receive(strSocket, frame, length))
                    break;
                // Counted before the command check, so packets that are not FRAME are included in
                // the bit rate.
                received_bit += (head.Length + length) * 8;
                if (BitConverter.ToInt32(head, 8) != (int)CSCMD.FRAME)
                    continue;

                fixed (byte* p = frame)
                {
                    lock (downLock)
                    {
                        // The write comes before pacing and the drop checks, so the file gets
                        // every frame, even those that are never shown.
                        if (isDownLoad)
                        {
                            Module1.WriteDownloadFrame(decoder, (sbyte*)p, length);
                            DownFrame++;
                        }
                    }
                    // For example, 100 seconds and 250 milliseconds give 100250 ms.
                    long ms = *(uint*)(p + FrameLayout.SEC_OFFSET) * 1000L + *(int*)(p + FrameLayout.MSEC_OFFSET);
                    bool key = *(int*)(p + FrameLayout.KEY_OFFSET) != 0;
                    if (pbMode)
                    {
                        // Waits until the frame's DVR time, counted from a base frame, has come at
                        // pbSpeed; a new speed or a jump in time makes this frame the base.
                        while (decoder->isRender && isThreadRunning)
                        {
                            // A paused playback holds its place and resumes from this frame.
                            Thread.Sleep(50);
                            // Speed is never 0 after Math.Max, so this forces the next frame to
                            // become the new base.
                            baseSpeed = 0;
                        }
                        int speed = Math.Max(*pbSpeed, 1);
                        // Example: base at 10000 ms, frame at 12000 ms, speed 2, 400 ms elapsed:
                        // 2000 / 2 - 400 = 600 ms of sleep. A backward jump or a wait over 2000 ms
                        // rebases instead, so the frame shows at once.
                        long wait = (ms - baseMs) / speed - clock.ElapsedMilliseconds;
                        if (speed != baseSpeed || ms < baseMs || wait > 2000)
                        {
                            baseMs = ms;
                            baseSpeed = speed;
                            clock.Restart();
                        }
                        else if (wait > 0)
                            Thread.Sleep((int)wait);
                    }
                    // Dropped while isRender is set, for a non-key frame in I-frame-only mode, and
                    // for non-key frames after a drop; setting needKey makes decoding resume at
                    // the next key frame.
                    if (decoder->isRender || (decoder->IFrameOnly && !key) || (needKey && !key))
                    {
                        needKey = true;
                        decoder->droppedFrame++;
                        continue;
                    }
                    if (Module1.DecodeVideo(decoder, p + FrameLayout.HEADER, length - FrameLayout.HEADER))
                    {
                        needKey = false;
                        decoder->renderedFrame++;
                        // Whole seconds since 1970 UTC of the last decoded frame, returned by
                        // getPlayingSec.
                        decoder->uTimeStamp = ms / 1000;
                        if (status == (int)SCSTAT.SCSTAT_CONNSUCC)
                            status = (int)SCSTAT.SCSTAT_STREAMING;
                    }
                    else
                        decoder->droppedFrame++;
                }
            }
            // If the flag is still set, the loop ended on a failed receive rather than a kill, so
            // the status becomes CONNLOST; after a kill the status is left as it was.
            if (isThreadRunning)
            {
                status = (int)SCSTAT.SCSTAT_CONNLOST;
                isThreadRunning = false;
            }
            NativeMethods.closesocket(strSocket);
        }

        /// <summary>
        /// Opens the download file at filePath; from then on StreamThread appends each received
        /// frame to it (Module1.WriteDownloadFrame). setDownLoad(false, ...) is FinishDownload.
        /// </summary>
        public unsafe void setDownLoad(bool isDown, string filePath)
        {
            if (!isDown)
            {
                FinishDownload();
                return;
            }
            lock (downLock)
            {
                // Frames are written through the decoder's file, so it is set before the flag that
                // lets StreamThread write.
                decoder->file = NativeMethods.fopen(filePath, "wb");
                Module1.SetDownloadFlag(decoder, true);
                isDownLoad = true;
            }
        }

        /// <summary>
        /// Closes the download file.
        /// </summary>
        public unsafe void FinishDownload()
        {
            lock (downLock)
            {
                // Cleared first, under the lock, so StreamThread cannot write while the file is
                // released.
                isDownLoad = false;
                Module1.ReleaseDecoderFile(decoder);
                decoder->file = null;
            }
        }

        /// <summary>
        /// Frees the address, clears the running flag, closes the socket, calls WSACleanup, then
        /// finishes any download and destroys the decoder, the renderer and the speed cell.
        /// </summary>
        private unsafe void ReleaseResources()
        {
            if (serverAddr != null)
            {
                Marshal.FreeHGlobal((IntPtr)serverAddr);
                serverAddr = null;
            }

            if (isThreadRunning)
            {
                isThreadRunning = false;
            }

            NativeMethods.closesocket(strSocket);
            NativeMethods.WSACleanup();
            
            if (decoder != null)
            {
                FinishDownload();
                NativeMethods.DestroyDecoder(decoder);
                NativeMethods.delete(decoder);
                decoder = null;
            }
            if (ddraw != null)
            {
                NativeMethods.DestroyDDraw(ddraw);
                NativeMethods.delete(ddraw);
                ddraw = null;
            }

            NativeMethods.delete(pbSpeed);
            pbSpeed = null;

        }

        public void StreamThreadKill() {
            if(isThreadRunning) {     
                isThreadRunning = false;
            }
            
        }



        public unsafe void setServerInfo(string address, int port, int CH)
        {
            if (serverAddr != null)
            {
                Marshal.FreeHGlobal((IntPtr)serverAddr);
            }

            // The previous copy has been freed above, so only one copy is ever held.
            serverAddr = (sbyte*)Marshal.StringToHGlobalAnsi(address);

            serverPort = port;
            nCH = CH;
        }
        public unsafe void SetIsRender(bool is_render)
        {
            // StreamThread treats this flag as a pause: playback waits in place and frames are
            // dropped while it is set.
            decoder->isRender = is_render;
        }
        
        public int getStatus() {
            return status;
        }
        public unsafe int setIFrameOnly(bool isit)
        {
            if(decoder == null) return 0;
            decoder->IFrameOnly = isit;
            return 0;
        }

         public void setFirmVerion(int ver) {
	        firmVer = ver;
        }

         public void setPBMode(bool mode) {
	        pbMode = mode;
        }

         public void setSessionID(int session)
         {
            sessionID = session;
        }

         public unsafe void setPBSpeed(int speed)
         {
            pbSpeed[0] = speed;
        }
         /// <summary>
         /// Returns the frames decoded since the last call and resets the count; getDroppedFrame
         /// and getReceivedBits do the same for their own counts.
         /// </summary>
         public unsafe int getRendredFrame()
         {
             if (decoder == null) return 0;
             int frame = decoder->renderedFrame;
             decoder->renderedFrame = 0;

             return frame;
         }
         public unsafe int getDroppedFrame()
         {
             if (decoder == null) return 0;
             int frame = decoder->droppedFrame;
             decoder->droppedFrame = 0;

             return frame;
         }
         public int getReceivedBits()
         {
             int ret = received_bit;
             received_bit = 0;

             return ret;
         }
         public unsafe uint getPlayingSec()
         {
             if (decoder == null) return 0;
             return (uint)decoder->uTimeStamp;
         }
         public unsafe IntPtr getSurfaceImage() {
             return new IntPtr(NativeMethods.GetSurfaceImage(ddraw));
         }
         /// <summary>
         /// Native resources are released only when disposing is true, the path Dispose() takes.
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
		    GC.SuppressFinalize(this); 
	     }
    }


}
