using System;
using System.Text;
using System.Runtime.InteropServices;

namespace IrisNetworkControllerMC
{
    /// <summary>
    /// One video stream connection. It owns the native decoder, the DirectDraw surface, the
    /// playback speed cell and the unmanaged server address, and frees them all in
    /// ReleaseResources.
    /// </summary>
    public class StreamMC : IDisposable
    {

        private unsafe DDraw* ddraw;
        private unsafe Decoder* decoder;

        private uint strSocket;

        private unsafe sbyte* serverAddr;
        private int serverPort;

        private volatile int firmVer;

        private bool isReconnect;

        private volatile Boolean isThreadRunning; 
        private volatile Boolean pbMode;
        private volatile int status;
        private volatile int nCH;
        private volatile Boolean isDownLoad;

        private volatile int fps_test = 0;
        private volatile int received_bit = 0;
        private int sessionID;

        private volatile uint playing_sec = 0;
        private unsafe int* pbSpeed;
        private int DownFrame;

        public bool isRender;
        public unsafe sbyte* path;
        public unsafe _iobuf* downloadFile;

        /// <summary>
        /// The socket is closed before WSACleanup. Each native object is destroyed before its
        /// memory is deleted.
        /// </summary>
        private unsafe void ReleaseResources()
        {
            sbyte* oldAddr = serverAddr;
            if (oldAddr != null)
            {
                IntPtr oldPtr = new IntPtr((void*)oldAddr);
                Marshal.FreeHGlobal(oldPtr);
            }

            if (isThreadRunning)
            {
                isThreadRunning = false;
            }

            NativeMethods.closesocket(strSocket);
            NativeMethods.WSACleanup();
            
            Decoder* decoderPtr = decoder;
            if (decoderPtr != null)
            {
                NativeMethods.DestroyDecoder(decoderPtr);
                NativeMethods.delete(decoderPtr);
            }
            DDraw* ddrawPtr = ddraw;
            if (ddrawPtr != null)
            {
                NativeMethods.DestroyDDraw(ddrawPtr);
                NativeMethods.delete(ddrawPtr);
            }

            // Deleted without a null check.
            NativeMethods.delete(pbSpeed);

        }

        public void StreamThreadKill() {
            if(isThreadRunning) {     
                isThreadRunning = false;
            }
            
        }



        /// <summary>
        /// Frees any earlier address copy before storing the new one. CH is the channel this stream
        /// serves.
        /// </summary>
        public unsafe void setServerInfo(string address, int port, int CH)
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
            nCH = CH;
        }
        /// <summary>
        /// Requires decoder to be non-null; unlike the accessors below, there is no check here.
        /// </summary>
        public unsafe void SetIsRender(bool is_render)
        {
            decoder->isRender = is_render;
        }
        
        public int getStatus() {
            return status;
        }
        /// <summary>
        /// Returns 0 whether or not the decoder exists.
        /// </summary>
        public unsafe int setIFrameOnly(bool isit)
        {
            int ret = 0;
            if(decoder == null) return 0;
            decoder->IFrameOnly = isit;
            return ret;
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

         /// <summary>
         /// Writes into the shared native int, so pbSpeed must be allocated.
         /// </summary>
         public unsafe void setPBSpeed(int speed)
         {
            pbSpeed[0] = speed;
        }
         /// <summary>
         /// Read-and-reset: each call returns the frames rendered since the previous call, so
         /// polling once a second gives frames per second.
         /// </summary>
         public unsafe int getRendredFrame()
         {
             if (decoder == null) return 0;
             int frame = decoder->iframe;
             decoder->iframe = 0;

             return frame;
         }
         public unsafe int getDroppedFrame()
         {
             if (decoder == null) return 0;
             int frame = decoder->droppedFrame;
             decoder->droppedFrame = 0;

             return frame;
         }
         /// <summary>
         /// Read-and-reset like the frame counters: each call returns the bits received since the
         /// last call.
         /// </summary>
         public int getReceivedBits()
         {
             int ret = received_bit;
             received_bit = 0;

             return ret;
         }
         /// <summary>
         /// Reads the decoder's timestamp cast to uint, or 0 when there is no decoder.
         /// </summary>
         public unsafe uint getPlayingSec()
         {
             if (decoder == null) return 0;
             uint ret = (uint)decoder->uTimeStamp;

             return ret;
         }
         /// <summary>
         /// Wraps the native surface pointer. ddraw must already exist.
         /// </summary>
         public unsafe IntPtr getSurfaceImage() {
             return new IntPtr(NativeMethods.GetSurfaceImage(ddraw));
         }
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
