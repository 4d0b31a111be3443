/*
 * Calls the native layer of IrisNetworkControllerMC directly through Module1 and NativeMethods,
 * using raw pointers. The first test builds an H.264 stream by hand: the header manager writes SPS
 * and PPS, and the test appends one IDR slice. It feeds the stream to a Decoder wired to a DDraw
 * and reads the picture back as a bitmap. The second test checks the Winsock wrappers against a
 * TcpListener on loopback.
 */
using System;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using IrisNetworkControllerMC;
using Xunit;

namespace IrisTests
{
    public unsafe class NativeTests
    {
        /// <summary>
        /// Our SPS and PPS, then an IDR slice of gray I_PCM macroblocks: libavcodec decodes it
        /// at the SPS's size and the picture reaches the DDraw.
        /// </summary>
        [Fact]
        public void ParameterSetsDecodeAtTheirSize()
        {
            const int width = 176, height = 144;
            CH264StreamHeaderManager* manager = Module1.ConstructHeaderManager(
                (CH264StreamHeaderManager*)Module1.@new((uint)sizeof(CH264StreamHeaderManager)));
            // 64 KiB holds the parameter sets plus 99 macroblocks of 384 bytes each, about 38 KB
            // in all.
            byte[] data = new byte[64 * 1024];
            int headers;
            fixed (byte* buffer = data)
                Module1.WriteParameterSets(manager, width, height, buffer, &headers);

            CH264BitStream slice = new CH264BitStream();
            // The slice is written right after the parameter sets and may use only the space left
            // after them.
            slice.capacity = data.Length - headers;
            fixed (byte* buffer = data)
            {
                slice.buffer = buffer + headers;
                CH264BitStream* s = &slice;
                // The four-byte start code 00 00 00 01.
                Module1.WriteBits(s, 32, 1u);
                Module1.WriteBits(s, 8, 0x65u);       // IDR slice NAL unit
                Module1.WriteBits(s, 1, 1u);          // first_mb_in_slice 0
                Module1.WriteBits(s, 7, 8u);          // slice_type 7 (I)
                Module1.WriteBits(s, 1, 1u);          // pic_parameter_set_id 0
                Module1.WriteBits(s, 9, 0u);          // frame_num
                Module1.WriteBits(s, 1, 1u);          // idr_pic_id 0
                Module1.WriteBits(s, 10, 0u);         // pic_order_cnt_lsb
                Module1.WriteBits(s, 2, 0u);          // dec_ref_pic_marking
                Module1.WriteBits(s, 1, 1u);          // slice_qp_delta 0
                // 176/16 × 144/16 = 11 × 9 = 99 macroblocks.
                for (int mb = 0; mb < width / 16 * (height / 16); mb++)
                {
                    Module1.WriteBits(s, 9, 26u);     // mb_type 25 (I_PCM)
                    // Pads to a byte boundary before the PCM samples. At bits 45 it writes 3
                    // zeros, and the outer % 8 makes it 0 when the stream is already aligned.
                    Module1.WriteZeroBits(s, (8 - s->bits % 8) % 8);
                    // The 256 luma and 128 chroma samples of a 4:2:0 macroblock, all 0x80, so the
                    // whole picture is mid-gray and the centre pixel's green lands near 128.
                    for (int i = 0; i < 384; i++)
                        Module1.WriteBits(s, 8, 0x80u);
                }
                Module1.AlignBitStream(s);

                Decoder* decoder = (Decoder*)Module1.@new((uint)sizeof(Decoder));
                Module1.InitializeDecoder(decoder);
                DDraw* ddraw = (DDraw*)Module1.@new((uint)sizeof(DDraw));
                Module1.CreateDirectDraw((DDrawHelper*)ddraw);
                Module1.SetDDraw(decoder, ddraw);

                // Decodes the parameter sets and the slice as one buffer. After AlignBitStream has
                // padded the slice, bits / 8 counts its bytes.
                Assert.True(Module1.DecodeVideo(decoder, buffer, headers + slice.bits / 8));
                using (Bitmap picture = (Bitmap)Image.FromHbitmap(new IntPtr(NativeMethods.GetSurfaceImage(ddraw))))
                {
                    Assert.Equal(new Size(width, height), picture.Size);
                    Assert.InRange(picture.GetPixel(width / 2, height / 2).G, 125, 135);
                }

                Module1.DestroyDecoder(decoder, 1u);
                Module1.DestroyDDraw(ddraw, 1u);
            }
        }

        [Fact]
        public void SocketConnectsToLocalListenerAndCloses()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                uint s = NativeMethods.socket(2, 1, 6);
                IntPtr address = Marshal.StringToHGlobalAnsi("127.0.0.1");
                uint addr = NativeMethods.inet_addr((sbyte*)address);
                Marshal.FreeHGlobal(address);
                // connect returns 0 on success; htons puts the listener's port in network byte
                // order.
                Assert.Equal(0, NativeMethods.connect(s, addr, NativeMethods.htons((ushort)((IPEndPoint)listener.LocalEndpoint).Port)));
                using (Socket peer = listener.AcceptSocket())
                {
                    Assert.Equal(0, NativeMethods.closesocket(s));
                    // Receive returning 0 means the peer saw an orderly close.
                    Assert.Equal(0, peer.Receive(new byte[1]));
                }
                // Closing the same handle a second time fails with -1.
                Assert.Equal(-1, NativeMethods.closesocket(s));
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
