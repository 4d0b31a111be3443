/*
 * Supplies the work behind Module1's decoder block, whose fields sit at fixed byte offsets.
 * ConstructHeaderManager gives a header manager its bit stream, which WriteBits fills most
 * significant bit first. FinalizeDecoder frees the codec context, packet, frame, header manager
 * and index in inner-to-outer order. DecodeVideo pushes one access unit into libavcodec, drains
 * every decoded picture, turns each into an RGB Bitmap through ToBitmap and passes it to the
 * block's DDraw.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using IrisNetworkControllerMC;

/// <summary>
/// Module1's callees: the header manager's bit stream, the download index, teardown, DES, and
/// H.264 decoding through libavcodec's send/receive calls.
/// </summary>
internal partial class Module1
{
    const int DECODER_PACKET_OFFSET = 48;
    const int DECODER_FRAME_OFFSET = 56;
    /// <summary>
    /// Bytes per header bit buffer, so one stream holds at most 2048 bits.
    /// </summary>
    const int BITSTREAM_CAPACITY = 256;

    [DllImport("avcodec")]
    [SuppressUnmanagedCodeSecurity]
    static extern unsafe void* av_packet_alloc();

    /// <summary>
    /// The free calls take the field's address so the library can free the object and null the
    /// field.
    /// </summary>
    [DllImport("avcodec")]
    [SuppressUnmanagedCodeSecurity]
    static extern unsafe void av_packet_free(void** packet);

    [DllImport("avutil")]
    [SuppressUnmanagedCodeSecurity]
    static extern unsafe void* av_frame_alloc();

    [DllImport("avutil")]
    [SuppressUnmanagedCodeSecurity]
    static extern unsafe void av_frame_free(void** frame);

    [DllImport("avcodec")]
    [SuppressUnmanagedCodeSecurity]
    static extern unsafe void avcodec_free_context(AVCodecContext** context);

    [DllImport("avcodec")]
    [SuppressUnmanagedCodeSecurity]
    static extern unsafe int avcodec_send_packet(AVCodecContext* context, void* packet);

    [DllImport("avcodec")]
    [SuppressUnmanagedCodeSecurity]
    static extern unsafe int avcodec_receive_frame(AVCodecContext* context, void* frame);

    [DllImport("msvcrt.dll")]
    [SuppressUnmanagedCodeSecurity]
    static extern unsafe IntPtr fwrite(void* buffer, IntPtr size, IntPtr count, _iobuf* file);

    /// <summary>
    /// Allocates a zeroed stream (0 bits) and its 256-byte buffer and stores the stream at offset 8
    /// of the manager.
    /// </summary>
    internal static unsafe CH264StreamHeaderManager* ConstructHeaderManager(CH264StreamHeaderManager* manager)
    {
        CH264BitStream* stream = (CH264BitStream*)@new((uint)sizeof(CH264BitStream));
        stream->buffer = (byte*)@new(BITSTREAM_CAPACITY);
        stream->capacity = BITSTREAM_CAPACITY;
        *(CH264BitStream**)((byte*)manager + HEADER_BITSTREAM_OFFSET) = stream;
        return manager;
    }

    internal static unsafe CMPEG4FileIdx* ConstructFileIndex(CMPEG4FileIdx* index)
    {
        ResetIndex(index);
        return index;
    }

    /// <summary>
    /// Appends one download record to the file, when there is one: int length, then the frame body.
    /// </summary>
    internal static unsafe void WriteIndexData(CMPEG4FileIdx* index, byte* data, int size, bool isFrame, _iobuf* file)
    {
        if (file == null)
            return;
        // Record: the 4-byte size in machine byte order, then size bytes; a 1200-byte frame takes
        // 1204 bytes.
        fwrite(&size, (IntPtr)4, (IntPtr)1, file);
        fwrite(data, (IntPtr)1, (IntPtr)size, file);
    }

    /// <summary>
    /// Appends the low count bits of value, most significant first; bits past the buffer are dropped.
    /// </summary>
    internal static unsafe void WriteBits(CH264BitStream* stream, int count, uint value)
    {
        // Counts down so bit count-1 goes first: count 3, value 6 appends 1, 1, 0.
        for (int i = count - 1; i >= 0; i--)
        {
            int pos = stream->bits;
            // A bit that would fall past capacity ends the call; no error is reported.
            if (pos / 8 >= stream->capacity)
                return;
            // Zeros are written too, so a rewound buffer needs no clearing.
            bit_set(stream->buffer, pos, (int)((value >> i) & 1u));
            stream->bits = pos + 1;
        }
    }

    internal static unsafe void ResetBitStream(CH264BitStream* stream)
    {
        stream->bits = 0;
    }

    /// <summary>
    /// Frees what InitializeDecoder attached, not the block itself, and nulls each pointer so a
    /// repeat call frees nothing twice.
    /// </summary>
    internal static unsafe void FinalizeDecoder(Decoder* decoder)
    {
        byte* fields = (byte*)decoder;
        avcodec_free_context((AVCodecContext**)(fields + DECODER_CONTEXT_OFFSET));
        av_packet_free((void**)(fields + DECODER_PACKET_OFFSET));
        av_frame_free((void**)(fields + DECODER_FRAME_OFFSET));

        CH264StreamHeaderManager** manager = (CH264StreamHeaderManager**)(fields + DECODER_HEADER_MANAGER_OFFSET);
        if (*manager != null)
        {
            // The stream pointer is read before the manager goes, and the buffer before the stream
            // that holds it.
            CH264BitStream* stream = *(CH264BitStream**)((byte*)*manager + HEADER_BITSTREAM_OFFSET);
            delete(stream->buffer);
            delete(stream);
            delete(*manager);
            *manager = null;
        }
        CMPEG4FileIdx** index = (CMPEG4FileIdx**)(fields + DECODER_INDEX_OFFSET);
        if (*index != null)
        {
            ReleaseIndexBuffer(*index);
            delete(*index);
            *index = null;
        }
    }

    internal static unsafe void FinalizeDDraw(DDraw* ddraw)
    {
        if (ddraw->helper.directDraw != null)
            DirectDrawStandIn.Release(ddraw->helper.directDraw);
        ddraw->helper.directDraw = null;
    }

    /// <summary>
    /// Enciphers or deciphers one 8-byte block with an 8-byte key (DES, ECB, no padding).
    /// </summary>
    internal static unsafe void DesMain(byte* source, byte* target, byte* key, DesEorD_ direction)
    {
        // Works on managed copies, so source and target may be the same 8 bytes.
        byte[] block = new byte[8];
        byte[] keyBytes = new byte[8];
        Marshal.Copy((IntPtr)source, block, 0, 8);
        Marshal.Copy((IntPtr)key, keyBytes, 0, 8);
        using (DES des = DES.Create())
        {
            des.Mode = CipherMode.ECB;
            des.Padding = PaddingMode.None;
            using (ICryptoTransform transform = direction == DesEorD_.Encipher
                ? des.CreateEncryptor(keyBytes, null) : des.CreateDecryptor(keyBytes, null))
                transform.TransformBlock(block, 0, 8, block, 0);
        }
        Marshal.Copy(block, 0, (IntPtr)target, 8);
    }

    /// <summary>
    /// Decodes one H.264 Annex B access unit. Each picture that comes out goes to the decoder's
    /// DDraw as a 24bpp Bitmap; returns whether one came out.
    /// </summary>
    internal static unsafe bool DecodeVideo(Decoder* decoder, byte* data, int size)
    {
        byte* fields = (byte*)decoder;
        AVCodecContext* context = *(AVCodecContext**)(fields + DECODER_CONTEXT_OFFSET);
        byte** packet = (byte**)(fields + DECODER_PACKET_OFFSET);
        byte** frame = (byte**)(fields + DECODER_FRAME_OFFSET);
        // Packet and frame are made on first use and kept for later calls; the packet then points
        // at the caller's bytes, uncopied.
        if (*packet == null)
            *packet = (byte*)av_packet_alloc();
        if (*frame == null)
            *frame = (byte*)av_frame_alloc();

        *(byte**)(*packet + 24) = data;
        *(int*)(*packet + 32) = size;
        bool shown = false;
        if (avcodec_send_packet(context, *packet) < 0)
            return false;
        // One unit can yield zero or several pictures, so frames are drained until receive stops
        // returning 0.
        while (avcodec_receive_frame(context, *frame) == 0)
        {
            Bitmap picture = ToBitmap(*frame);
            DDraw* ddraw = *(DDraw**)(fields + DECODER_DDRAW_OFFSET);
            // Without a DDraw and its interface the picture is disposed at once, yet still counts
            // as shown.
            if (ddraw != null && ddraw->helper.directDraw != null)
                DirectDrawStandIn.From(ddraw->helper.directDraw).Show(picture, ddraw->hwnd);
            else
                picture.Dispose();
            shown = true;
        }
        return shown;
    }

    /// <summary>
    /// YUV 4:2:0 planes (BT.601) to a 24bpp Bitmap.
    /// </summary>
    static unsafe Bitmap ToBitmap(byte* frame)
    {
        // Plane pointers start the frame, strides sit at byte 64 and size at 104 and 108; the
        // planes must be 4:2:0.
        byte** planes = (byte**)frame;
        int* linesize = (int*)(frame + 64);
        int width = *(int*)(frame + 104);
        int height = *(int*)(frame + 108);
        Bitmap picture = new Bitmap(width, height, PixelFormat.Format24bppRgb);
        BitmapData bits = picture.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
        for (int y = 0; y < height; y++)
        {
            // Stride can exceed 3 * width since rows pad to 4 bytes: width 35 needs 105 bytes but
            // gets 108.
            byte* row = (byte*)bits.Scan0 + y * bits.Stride;
            byte* yRow = planes[0] + y * linesize[0];
            byte* uRow = planes[1] + (y / 2) * linesize[1];
            byte* vRow = planes[2] + (y / 2) * linesize[2];
            for (int x = 0; x < width; x++)
            {
                // Scaled by 256 with 128 for rounding: Y 16 with U and V at 128 gives black, and Y
                // 235 gives (298 * 219 + 128) >> 8 = 255.
                int c = 298 * (yRow[x] - 16);
                int d = uRow[x / 2] - 128;
                int e = vRow[x / 2] - 128;
                // Format24bppRgb stores blue, green, red, so the U term goes to byte 0.
                row[3 * x] = Clip((c + 516 * d + 128) >> 8);
                row[3 * x + 1] = Clip((c - 100 * d - 208 * e + 128) >> 8);
                row[3 * x + 2] = Clip((c + 409 * e + 128) >> 8);
            }
        }
        picture.UnlockBits(bits);
        return picture;
    }

    static byte Clip(int value)
    {
        return (byte)(value < 0 ? 0 : value > 255 ? 255 : value);
    }
}
