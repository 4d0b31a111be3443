/*
 * Builds and tears down a decoder block read and written at fixed byte offsets: InitializeDecoder
 * opens libavcodec's H.264 decoder and attaches a header manager and download index, the setters
 * change its flags, DDraw and file, and DestroyDecoder frees it through FinalizeDecoder.
 * WriteParameterSets composes a sequence and a picture parameter set from Exp-Golomb and
 * fixed-width bits and copies out whole bytes. @new and delete pair every unmanaged allocation.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using IrisNetworkControllerMC;

internal partial class Module1
{
    /// <summary>
    /// Byte offsets of Decoder fields, shared with FinalizeDecoder and DecodeVideo; all must match
    /// the layout InitializeDecoder fills.
    /// </summary>
    const int DECODER_FILE_OFFSET = 0;
    const int DECODER_CONTEXT_OFFSET = 8;
    const int DECODER_CODEC_OFFSET = 16;
    const int DECODER_DDRAW_OFFSET = 24;
    const int DECODER_HEADER_MANAGER_OFFSET = 120;
    const int DECODER_INDEX_OFFSET = 128;
    const int DECODER_DOWNLOAD_OFFSET = 136;
    const int DECODER_ITIS_OFFSET = 138;
    /// <summary>
    /// Header managers and file indexes both hold their owned pointer at offset 8.
    /// </summary>
    const int HEADER_BITSTREAM_OFFSET = 8;
    const int INDEX_BUFFER_OFFSET = 8;

    [DllImport("avcodec")]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe AVCodec* avcodec_find_decoder(CodecID id);

    [DllImport("avcodec", EntryPoint = "avcodec_alloc_context3")]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe AVCodecContext* avcodec_alloc_context(AVCodec* codec);

    [DllImport("avcodec", EntryPoint = "avcodec_open2")]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int avcodec_open(AVCodecContext* context, AVCodec* codec, void* options);

    [DllImport("msvcrt.dll")]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fclose(_iobuf* file);

    /// <summary>
    /// Zeroed memory from the unmanaged heap.
    /// </summary>
    public static unsafe void* @new(uint size)
    {
        // AllocHGlobal leaves memory uncleared, so each byte is zeroed; a new bit stream relies on
        // starting at 0 bits.
        byte* memory = (byte*)Marshal.AllocHGlobal((int)size);
        for (uint i = 0; i < size; i++)
            memory[i] = 0;
        return memory;
    }

    public static unsafe void delete(void* pointer)
    {
        if (pointer != null)
            Marshal.FreeHGlobal((IntPtr)pointer);
    }

    public static unsafe void WriteZeroBits(CH264BitStream* stream, int count)
    {
        WriteBits(stream, count, 0u);
    }

    /// <summary>
    /// Copies bits / 8 whole bytes, so 100 bits give 12 and the last 4 stay behind; buffer needs
    /// room for up to 256 bytes.
    /// </summary>
    public static unsafe void CopyBitStreamBuffer(CH264BitStream* stream, byte* buffer, int* length)
    {
        *length = stream->bits / 8;
        for (int i = 0; i < *length; i++)
            buffer[i] = stream->buffer[i];
    }

    /// <summary>
    /// These accessors read raw DDraw fields at fixed byte offsets.
    /// </summary>
    internal static unsafe void* GetDDrawPointer(DDraw* ddraw)
    {
        return *(void**)((byte*)ddraw + 56);
    }

    internal static unsafe int GetDDrawField32(DDraw* ddraw)
    {
        return *(int*)((byte*)ddraw + 32);
    }

    internal static unsafe int GetDDrawField28(DDraw* ddraw)
    {
        return *(int*)((byte*)ddraw + 28);
    }

    internal static unsafe int GetDDrawField24(DDraw* ddraw)
    {
        return *(int*)((byte*)ddraw + 24);
    }

    /// <summary>
    /// DirectDrawCreate writes the interface pointer through helper's own address, that is into its
    /// first field.
    /// </summary>
    internal static unsafe DDrawHelper* CreateDirectDraw(DDrawHelper* helper)
    {
        DirectDrawCreate(null, (IDirectDraw**)helper, null);
        return helper;
    }

    /// <summary>
    /// The int at offset 16, which ResetIndex sets to 0.
    /// </summary>
    internal static unsafe uint GetIndexSize(CMPEG4FileIdx* index)
    {
        return (uint)*(int*)((byte*)index + 16);
    }

    internal static unsafe Decoder* InitializeDecoder(Decoder* decoder)
    {
        // The codec pointer is stored before the context is allocated from it, and the context
        // before it is opened with that codec.
        byte* fields = (byte*)decoder;
        *(AVCodec**)(fields + DECODER_CODEC_OFFSET) = null;
        *(AVCodecContext**)(fields + DECODER_CONTEXT_OFFSET) = null;
        *(AVCodec**)(fields + DECODER_CODEC_OFFSET) = avcodec_find_decoder(CodecID.CODEC_ID_H264);
        AVCodecContext* context = avcodec_alloc_context(*(AVCodec**)(fields + DECODER_CODEC_OFFSET));
        *(AVCodecContext**)(fields + DECODER_CONTEXT_OFFSET) = context;
        avcodec_open(context, *(AVCodec**)(fields + DECODER_CODEC_OFFSET), null);

        // Each construction is guarded so the raw block is freed only if its constructor throws; a
        // null block leaves the field null.
        CH264StreamHeaderManager* headerMemory = (CH264StreamHeaderManager*)@new(16u);
        CH264StreamHeaderManager* headerManager = null;
        bool headerConstructed = false;
        try
        {
            if (headerMemory != null)
                headerManager = ConstructHeaderManager(headerMemory);
            headerConstructed = true;
        }
        finally
        {
            if (!headerConstructed)
                delete(headerMemory);
        }
        *(CH264StreamHeaderManager**)(fields + DECODER_HEADER_MANAGER_OFFSET) = headerManager;

        // Same pattern for the 64-byte download index, whose buffer pointer and counters start at
        // zero.
        CMPEG4FileIdx* indexMemory = (CMPEG4FileIdx*)@new(64u);
        CMPEG4FileIdx* index = null;
        bool indexConstructed = false;
        try
        {
            if (indexMemory != null)
                index = ConstructFileIndex(indexMemory);
            indexConstructed = true;
        }
        finally
        {
            if (!indexConstructed)
                delete(indexMemory);
        }
        *(CMPEG4FileIdx**)(fields + DECODER_INDEX_OFFSET) = index;

        *(fields + DECODER_ITIS_OFFSET) = 1;
        *(int*)(fields + 140) = 0;
        *(long*)(fields + 96) = 0L;
        *(int*)(fields + 144) = 0;
        *(fields + DECODER_DOWNLOAD_OFFSET) = 0;
        *(fields + 137) = 1;
        return decoder;
    }

    /// <summary>
    /// Writes the flag byte at offset 136, which InitializeDecoder and ReleaseDecoderFile both set
    /// to 0.
    /// </summary>
    internal static unsafe void SetDownloadFlag(Decoder* decoder, bool isDown)
    {
        *(bool*)((byte*)decoder + DECODER_DOWNLOAD_OFFSET) = isDown;
    }

    /// <summary>
    /// Turns downloading off, then closes the decoder's file when one is set.
    /// </summary>
    internal static unsafe void ReleaseDecoderFile(Decoder* decoder)
    {
        byte* fields = (byte*)decoder;
        *(fields + DECODER_DOWNLOAD_OFFSET) = 0;
        _iobuf* file = *(_iobuf**)(fields + DECODER_FILE_OFFSET);
        if (file != null)
            fclose(file);
    }

    internal static unsafe void SetDDraw(Decoder* decoder, DDraw* ddraw)
    {
        *(DDraw**)((byte*)decoder + DECODER_DDRAW_OFFSET) = ddraw;
    }

    /// <summary>
    /// Appends one length-prefixed record to the decoder's file, or nothing when there is none, and
    /// logs the size.
    /// </summary>
    internal static unsafe void WriteDownloadFrame(Decoder* decoder, sbyte* data, int size)
    {
        byte* fields = (byte*)decoder;
        WriteIndexData(*(CMPEG4FileIdx**)(fields + DECODER_INDEX_OFFSET), (byte*)data, size, true, *(_iobuf**)(fields + DECODER_FILE_OFFSET));
        Console.WriteLine("size: {0}", size);
    }

    /// <summary>
    /// Chooses a table by resolution and returns interval's 1-to-6 position in it, or 0: above 700
    /// wide and 400 high, 1, 2, 4, 9, 14, 29; above 700 wide only, 2, 3, 5, 10, 15, 30; otherwise
    /// 2, 4, 5, 10, 15, 30. So 704x480 with 9 gives 4, 704x240 with 4 gives 0.
    /// </summary>
    internal static unsafe int MapIntervalToCode(Decoder* decoder, int width, int height, int interval)
    {
        if (width > 700)
        {
            if (height > 400)
            {
                switch (interval)
                {
                    case 1: return 1;
                    case 2: return 2;
                    case 4: return 3;
                    case 9: return 4;
                    case 14: return 5;
                    case 29: return 6;
                    default: return 0;
                }
            }
            switch (interval)
            {
                case 2: return 1;
                case 3: return 2;
                case 5: return 3;
                case 10: return 4;
                case 15: return 5;
                case 30: return 6;
                default: return 0;
            }
        }
        switch (interval)
        {
            case 2: return 1;
            case 4: return 2;
            case 5: return 3;
            case 10: return 4;
            case 15: return 5;
            case 30: return 6;
            default: return 0;
        }
    }

    /// <summary>
    /// Writes the stop bit 1, then zeros to the next byte boundary: at 45 bits the 1 makes 46 and
    /// two zeros make 48; at 47 the 1 alone reaches 48.
    /// </summary>
    internal static unsafe void AlignBitStream(CH264BitStream* stream)
    {
        WriteBits(stream, 1, 1u);
        int usedBits = stream->bits % 8;
        if (usedBits != 0)
            WriteZeroBits(stream, 8 - usedBits);
    }

    /// <summary>
    /// Each call restarts at bit 0 and returns both sets back to back, each with its own start
    /// code, with their byte count in szStrH.
    /// </summary>
    internal static unsafe void WriteParameterSets(CH264StreamHeaderManager* manager, int szH, int szV, byte* bufStrH, int* szStrH)
    {
        CH264BitStream* stream = *(CH264BitStream**)((byte*)manager + HEADER_BITSTREAM_OFFSET);
        ResetBitStream(stream);
        WriteSequenceParameterSet(manager, szH, szV);
        WritePictureParameterSet(manager);
        CopyBitStreamBuffer(stream, bufStrH, szStrH);
    }

    internal static unsafe void WriteSequenceParameterSet(CH264StreamHeaderManager* manager, int szH, int szV)
    {
        CH264BitStream* stream = *(CH264BitStream**)((byte*)manager + HEADER_BITSTREAM_OFFSET);
        WriteBits(stream, 32, 1u);   // start code
        WriteBits(stream, 8, 103u);  // sequence parameter set NAL unit
        WriteBits(stream, 8, 66u);   // baseline profile
        WriteBits(stream, 1, 0u);
        WriteBits(stream, 1, 0u);
        WriteBits(stream, 1, 0u);
        WriteBits(stream, 1, 0u);
        WriteBits(stream, 4, 0u);
        WriteBits(stream, 8, 30u);   // level 3.0
        WriteUnsignedExpGolomb(manager, 0);
        WriteUnsignedExpGolomb(manager, 5);
        WriteUnsignedExpGolomb(manager, 0);
        WriteUnsignedExpGolomb(manager, 6);
        WriteUnsignedExpGolomb(manager, 1);
        WriteBits(stream, 1, 0u);
        // Integer division drops any remainder, so 704 and 712 both give 43.
        WriteUnsignedExpGolomb(manager, szH / 16 - 1); // width in macroblocks
        WriteUnsignedExpGolomb(manager, szV / 16 - 1); // height in macroblocks
        WriteBits(stream, 1, 1u);
        WriteBits(stream, 1, 1u);
        WriteBits(stream, 1, 0u);
        WriteBits(stream, 1, 0u);
        // Ending on a byte boundary lets the next start code begin a fresh byte.
        AlignBitStream(stream);
    }

    internal static unsafe void WritePictureParameterSet(CH264StreamHeaderManager* manager)
    {
        CH264BitStream* stream = *(CH264BitStream**)((byte*)manager + HEADER_BITSTREAM_OFFSET);
        WriteBits(stream, 32, 1u);   // start code
        WriteBits(stream, 8, 104u);  // picture parameter set NAL unit
        WriteUnsignedExpGolomb(manager, 0);
        WriteUnsignedExpGolomb(manager, 0);
        WriteBits(stream, 1, 0u);
        WriteBits(stream, 1, 0u);
        WriteUnsignedExpGolomb(manager, 0);
        WriteUnsignedExpGolomb(manager, 0);
        WriteUnsignedExpGolomb(manager, 0);
        WriteBits(stream, 1, 0u);
        WriteBits(stream, 2, 0u);
        WriteSignedExpGolomb(manager, 0);
        WriteSignedExpGolomb(manager, 0);
        WriteSignedExpGolomb(manager, 2);
        WriteBits(stream, 1, 0u);
        WriteBits(stream, 1, 1u);
        WriteBits(stream, 1, 0u);
        AlignBitStream(stream);
    }

    internal static unsafe void WriteSignedExpGolomb(CH264StreamHeaderManager* manager, int nIn)
    {
        int length, code;
        GetSignedExpGolombCode(manager, nIn, &length, &code);
        // Writes the low length bits of code; code has only prefix + 1 significant bits, so the
        // rest come out as the zero prefix.
        WriteBits(*(CH264BitStream**)((byte*)manager + HEADER_BITSTREAM_OFFSET), length, (uint)code);
    }

    internal static unsafe void WriteUnsignedExpGolomb(CH264StreamHeaderManager* manager, int nIn)
    {
        int length, code;
        GetUnsignedExpGolombCode(manager, nIn, &length, &code);
        WriteBits(*(CH264BitStream**)((byte*)manager + HEADER_BITSTREAM_OFFSET), length, (uint)code);
    }

    /// <summary>
    /// Positive n gets code 2n, other n get 2|n| + 1; the prefix counts halvings of |n| to zero,
    /// capped at 16. So 2 gives 00100, -1 gives 011, and 0 gives the single bit 1.
    /// </summary>
    internal static unsafe void GetSignedExpGolombCode(CH264StreamHeaderManager* manager, int nIn, int* nOutLen, int* nOutCode)
    {
        int sign = nIn > 0 ? 0 : 1;
        int magnitude = nIn > 0 ? nIn : -nIn;
        int doubled = magnitude << 1;
        int prefix = 0;
        for (int rest = doubled / 2; rest != 0 && prefix < 16; rest /= 2)
            prefix++;
        *nOutLen = prefix * 2 + 1;
        *nOutCode = doubled + sign;
    }

    /// <summary>
    /// Code is n + 1 and the prefix counts halvings of it down to one, capped at 16: 5 gives code
    /// 6, prefix 2, length 5, bits 00110.
    /// </summary>
    internal static unsafe void GetUnsignedExpGolombCode(CH264StreamHeaderManager* manager, int nIn, int* nOutLen, int* nOutCode)
    {
        int code = nIn + 1;
        int prefix = 0;
        for (int rest = code / 2; rest != 0 && prefix < 16; rest /= 2)
            prefix++;
        *nOutLen = prefix * 2 + 1;
        *nOutCode = code;
    }

    /// <summary>
    /// Drops the buffer pointer without freeing it; ReleaseIndexBuffer must come first when a
    /// buffer is held.
    /// </summary>
    internal static unsafe void ResetIndex(CMPEG4FileIdx* index)
    {
        byte* fields = (byte*)index;
        *(void**)(fields + INDEX_BUFFER_OFFSET) = null;
        *(int*)(fields + 16) = 0;
        *(int*)(fields + 20) = 0;
        *(int*)(fields + 24) = 0;
    }

    internal static unsafe void ReleaseIndexBuffer(CMPEG4FileIdx* index)
    {
        void** bufferField = (void**)((byte*)index + INDEX_BUFFER_OFFSET);
        if (*bufferField != null)
        {
            delete(*bufferField);
            *bufferField = null;
        }
    }

    internal static unsafe void SetItIsFlag(Decoder* decoder, bool itIs)
    {
        *(bool*)((byte*)decoder + DECODER_ITIS_OFFSET) = itIs;
    }

    /// <summary>
    /// Bit 0 of flags also frees the block; the same address comes back either way and must not be
    /// used after a freeing call.
    /// </summary>
    internal static unsafe void* DestroyDecoder(Decoder* decoder, uint flags)
    {
        FinalizeDecoder(decoder);
        if ((flags & 1u) != 0u)
            delete(decoder);
        return decoder;
    }

    internal static unsafe void* DestroyDDraw(DDraw* ddraw, uint flags)
    {
        FinalizeDDraw(ddraw);
        if ((flags & 1u) != 0u)
            delete(ddraw);
        return ddraw;
    }

    /// <summary>
    /// Both wrappers take input block, output block, then 8-byte key.
    /// </summary>
    internal static unsafe void des_encipher(byte* plaintext, byte* ciphertext, byte* key)
    {
        DesMain(plaintext, ciphertext, key, DesEorD_.Encipher);
    }

    internal static unsafe void des_decipher(byte* ciphertext, byte* plaintext, byte* key)
    {
        DesMain(ciphertext, plaintext, key, DesEorD_.Decipher);
    }

    /// <summary>
    /// Positions count from the top bit of byte 0: pos 10 is byte 1, mask 128 &gt;&gt; 2 = 32.
    /// </summary>
    internal static unsafe int bit_get(byte* bits, int pos)
    {
        byte mask = 128;
        int shift = pos % 8;
        if (shift > 0)
            mask = (byte)(mask >> shift);
        return (bits[pos / 8] & mask) == mask ? 1 : 0;
    }

    /// <summary>
    /// Same addressing as bit_get; nonzero state sets the bit, zero clears it.
    /// </summary>
    internal static unsafe void bit_set(byte* bits, int pos, int state)
    {
        byte mask = 128;
        int shift = pos % 8;
        if (shift > 0)
            mask = (byte)(mask >> shift);
        if (state != 0)
            bits[pos / 8] = (byte)(bits[pos / 8] | mask);
        else
            bits[pos / 8] = (byte)(bits[pos / 8] & ~mask);
    }

    /// <summary>
    /// size counts bits; bitsx may alias an input since each bit is read before it is written.
    /// </summary>
    internal static unsafe void bit_xor(byte* bits1, byte* bits2, byte* bitsx, int size)
    {
        for (int i = 0; i < size; i++)
        {
            if (bit_get(bits1, i) != bit_get(bits2, i))
                bit_set(bitsx, i, 1);
            else
                bit_set(bitsx, i, 0);
        }
    }

    /// <summary>
    /// Rotates the first size bits left count times, one bit per pass: each byte shifts left, its
    /// top bit enters the byte before, and the old first bit lands at size - 1; byte 0x80 with size
    /// 8 becomes 0x01.
    /// </summary>
    internal static unsafe void bit_rot_left(byte* bits, int size, int count)
    {
        if (size <= 0)
            return;

        int lastByte = (size - 1) / 8;
        for (int j = 0; j < count; j++)
        {
            int firstBit = 0;
            for (int i = 0; i <= lastByte; i++)
            {
                int leftBit = (bits[i] & 128) == 128 ? 1 : 0;
                if (i == 0)
                    firstBit = leftBit;
                else if (leftBit != 0)
                    bits[i - 1] = (byte)(bits[i - 1] | 1);
                else
                    bits[i - 1] = (byte)(bits[i - 1] & 254);
                bits[i] = (byte)(bits[i] << 1);
            }
            // When size is not a multiple of 8, bits past it in the last byte shift too, and this
            // overwrites the bit moved into size - 1.
            bit_set(bits, size - 1, firstBit);
        }
    }
}
